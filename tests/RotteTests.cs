/*
 * Exercises the route search on the main form. Rotte enters a cargo size, clicks the search
 * button, waits for the status label to report a result and returns the route grid as text rows.
 * The tests check which commodities qualify for a given load, the empty and non-numeric cases, and
 * the error shown when the service can't be reached.
 */
namespace NexusTradeManager.Tests
{
    public class RotteTests
    {
        private static List<string[]> Rotte(Aiuto aiuto, string scu)
        {
            aiuto.Trova<TextBox>("txtScuRotte").Text = scu;
            var stato = aiuto.Trova<Label>("lblStatoRotte");
            // Clearing the status first keeps the wait from matching text left by an earlier
            // search.
            stato.Text = "";
            aiuto.Clic("btnRotte");
            Aiuto.Attendi(() => stato.Text.StartsWith("Trovate") || stato.Text.StartsWith("Nessuna"));
            return aiuto.Trova<DataGridView>("dgvRotte").Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value?.ToString()).ToArray()).ToList();
        }

        [Fact]
        public void TrovaRotte_MiglioriPerIlCarico_SenzaTerminalEsclusiNeStockCorti()
        {
            using var aiuto = new Aiuto();
            var rotte = Rotte(aiuto, "96");

            // Six commodities qualify for 96 SCU, with Gold first.
            Assert.Equal(new[] { "Gold", "Audio-Visual Equipment", "Laranite", "Titanium", "Distilled Spirits", "Ice" }, rotte.Select(r => r[0]));
            // Gold: Endgame, the Admin city, ARC-L3 and Orison (50 SCU) are left out; Lorville has only 40 SCU to buy.
            Assert.Equal(new[] { "Gold", "96", "Area18", 6000m.ToString("N0"), (6000m * 96).ToString("N0"), "GrimHEX", (600m * 96).ToString("N0") }, rotte[0]);
            // Medical Supplies has only 80 SCU to buy.
            Assert.DoesNotContain(rotte, r => r[0] == "Medical Supplies");
            Assert.StartsWith("Trovate 6 rotte", aiuto.Trova<Label>("lblStatoRotte").Text);
        }

        [Fact]
        public void TrovaRotte_NessunaRottaEScuNonNumerico()
        {
            using var aiuto = new Aiuto();
            Assert.Empty(Rotte(aiuto, "100000"));
            Assert.StartsWith("Nessuna rotta trovata con disponibilità reale per 100000 SCU", aiuto.Trova<Label>("lblStatoRotte").Text);

            // A non-numeric load does not fail; the search runs on 96 SCU, as the capacity label
            // states.
            Assert.Equal(6, Rotte(aiuto, "tanti").Count);
            Assert.Contains("calcolata su 96 SCU", aiuto.Trova<Label>("lblCapacitaNave").Text);
            // With no network the status line shows the error, and the program goes on.
            var stato = aiuto.Trova<Label>("lblStatoRotte");
            // The click runs inside Aiuto.SenzaRete for NEXUS_URL_UEX, and the wait ends once the
            // status begins with the error prefix.
            Aiuto.SenzaRete("NEXUS_URL_UEX", () => { aiuto.Clic("btnRotte"); Aiuto.Attendi(() => stato.Text.StartsWith("Errore: ")); });
        }
    }
}
