namespace NexusTradeManager
{
    /// <summary>
    /// Refining estimate for the Raffinazione tab: btnCalcolaRaffinazione_Click fills the raw SCU,
    /// the base yield and the bonus rule, then maps every refinery through Calcola.
    /// </summary>
    internal class StimaResa
    {
        public decimal scuGrezzi;
        public decimal fattoreBase;
        // true: base 80% + bonus della raffineria (sommato, non moltiplicato).
        // false: base reale misurata, col bonus applicato sopra (moltiplicato).
        public bool usaBonusAdditivo;

        public class RigaResa
        {
            public string Terminal { get; set; } = "";
            public string Sistema { get; set; } = "";
            public decimal Bonus { get; set; }
            public bool BonusConosciuto { get; set; }
            public decimal Capacita { get; set; }
            public decimal ResaStimata { get; set; }
        }

        public RigaResa Calcola((string Terminal, string Sistema, decimal Bonus, decimal Capacita, int IdTerminal, bool BonusConosciuto) raffineria)
        {
            decimal resa = usaBonusAdditivo
                ? scuGrezzi * (fattoreBase + raffineria.Bonus / 100m)
                : scuGrezzi * fattoreBase * (1m + raffineria.Bonus / 100m);

            return new RigaResa
            {
                Terminal = raffineria.Terminal,
                Sistema = raffineria.Sistema,
                Bonus = raffineria.Bonus,
                BonusConosciuto = raffineria.BonusConosciuto,
                Capacita = raffineria.Capacita,
                ResaStimata = resa
            };
        }
    }
}
