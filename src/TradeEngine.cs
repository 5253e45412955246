/*
 * Declares TradeRoute, a plain holder of one route's prices, stock, demand, usable SCU,
 * investment, profit, ROI and score, and CalcolaRotte, which takes a ship capacity and
 * asynchronously returns a list of TradeRoute objects.
 */
namespace NexusTradeManager
{
    internal class TradeEngine
    {
        public class TradeRoute
        {
            public string Materiale { get; set; } = "";

            public string CompraDa { get; set; } = "";
            public string VendiA { get; set; } = "";

            public decimal PrezzoBuy { get; set; }
            public decimal PrezzoSell { get; set; }

            public decimal ProfittoSCU { get; set; }

            public decimal Stock { get; set; }
            public decimal Domanda { get; set; }

            public decimal SCUUtilizzabili { get; set; }

            public decimal Investimento { get; set; }
            public decimal ProfittoTotale { get; set; }
            public decimal ROI { get; set; }

            public int Score { get; set; }
        }

        /// <summary>
        /// Each call builds a fresh list.
        /// </summary>
        public async Task<List<TradeRoute>> CalcolaRotte(int capacitaNave)
        {
            var rotte = new List<TradeRoute>();

            return rotte;
        }
    }
}
