/*
 * Builds the text of the mining detail window from one MiningMaterial and passes it to FrmTesto.
 * Descrivi is static because it runs inside the base-constructor call, where no instance members
 * are usable yet.
 */
using System.Text;

namespace NexusTradeManager
{
    /// <summary>
    /// Mining tab detail of one material: its data from mining.json, the full location and the
    /// community spawn estimates.
    /// </summary>
    internal class FrmDettaglioMateriale : FrmTesto
    {
        public FrmDettaglioMateriale(MiningMaterial material)
            : base("Dettaglio - " + material.Materiale, material.Materiale, Descrivi(material))
        {
        }

        /// <summary>
        /// Sections are separated by blank AppendLine calls. The text ends with the disclaimer and
        /// no trailing newline. FrmTesto later turns every line break into Environment.NewLine.
        /// </summary>
        private static string Descrivi(MiningMaterial m)
        {
            var testo = new StringBuilder();
            testo.AppendLine("Tier: " + m.Tier);
            testo.AppendLine("Signature: " + m.Signature);
            testo.AppendLine("Crafting Use: " + m.CraftingUse);
            testo.AppendLine();
            testo.AppendLine("Dove trovarlo: " + m.LocationCompleta);
            testo.AppendLine();
            // Refining yields share one line, for example "Resa raffinazione: x2 28   x3 20   x4
            // 12   x5 6" for Ice.
            testo.AppendLine($"Resa raffinazione: x2 {m.X2}   x3 {m.X3}   x4 {m.X4}   x5 {m.X5}");
            testo.AppendLine();
            testo.AppendLine("Stime di spawn della community:");

            var stime = MiningPercentualiComunita.PerMateriale(m.Materiale);
            // With no estimates, this message is the only line before the disclaimer, because the
            // loop then adds nothing. Percentages use one decimal in the current culture, so the
            // separator can be a comma.
            if (stime.Count == 0)
                testo.AppendLine("Nessuna stima disponibile per questo materiale.");
            foreach (var (corpo, percentuale) in stime)
                testo.AppendLine($"  {corpo}: {percentuale:0.0}%");

            testo.AppendLine();
            testo.Append(MiningPercentualiComunita.Disclaimer);
            return testo.ToString();
        }
    }
}
