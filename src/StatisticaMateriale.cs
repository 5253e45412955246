/*
 * Buy and sell figures for one material, with derived margins.
 */
namespace NexusTradeManager
{
    public class StatisticaMateriale
    {
        public string Nome { get; set; } = "";
        public double Buy { get; set; }
        public double Sell { get; set; }

        public string BuyLocation { get; set; } = "";

        public string SellLocation { get; set; } = "";

        /// <summary>
        /// Buy 100 and Sell 130 give 30. Buy 0 or less gives 0 instead of dividing by zero.
        /// </summary>
        public double Profitto =>
            Buy > 0 ? ((Sell - Buy) / Buy) * 100 : 0;

        public double ProfittoAssoluto => Sell - Buy;
    }
}
