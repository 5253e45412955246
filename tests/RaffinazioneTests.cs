/*
 * Drives the refining tab of the main form through Aiuto and checks the grid, labels and dialogs
 * it produces, and also tests the StimaResa calculation on its own. Calcola fills the material,
 * method, SCU and optional quality fields, clicks the calculate button and waits for fresh rows.
 * The form tests share that one path from inputs to the refinery grid. Each test builds its own
 * Aiuto in a using block, so no form state carries over between tests.
 */
namespace NexusTradeManager.Tests
{
    public class RaffinazioneTests
    {
        private static List<string[]> Calcola(Aiuto aiuto, string materiale, string metodo, string scu = "100", string qualita = null)
        {
            var dgv = aiuto.Trova<DataGridView>("dgvRaffinerie");
            // A placeholder row goes in before the click so the wait below can tell a finished
            // calculation from the grid as it was. Without it, a grid not yet rewritten would pass
            // the wait.
            dgv.Rows.Add("vecchia riga");
            aiuto.Trova<ComboBox>("cmbMaterialeRaffinazione").Text = materiale;
            aiuto.Trova<ComboBox>("cmbMetodoRaffinazione").Text = metodo;
            aiuto.Trova<TextBox>("txtScuGrezziRaffinazione").Text = scu;
            if (qualita != null) aiuto.Trova<TextBox>("txtPurezzaRaffinazione").Text = qualita;
            aiuto.Clic("btnCalcolaRaffinazione");
            // The wait ends once row 0 holds something other than the placeholder, which means the
            // form cleared the grid and wrote new results.
            Aiuto.Attendi(() => dgv.Rows.Count > 0 && (string)dgv.Rows[0].Cells[0].Value != "vecchia riga");
            // Each row becomes a string array of its cell values, with null for empty cells, so
            // tests compare against formatted text.
            return dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value?.ToString()).ToArray()).ToList();
        }

        [Fact]
        public void Liste_MaterialiEMetodiConRating()
        {
            using var aiuto = new Aiuto(mostra: true);
            var materiali = aiuto.Trova<ComboBox>("cmbMaterialeRaffinazione").Items.Cast<string>().ToList();
            // The material list must already be in alphabetical order.
            Assert.Equal(materiali.OrderBy(n => n), materiali);
            Assert.Contains("Construction Material Rubble", materiali);
            Assert.Contains("Stileron", materiali);
            Assert.Equal(9, aiuto.Trova<ComboBox>("cmbMetodoRaffinazione").Items.Count);

            // Cormack Method: 1, 2, 3.
            Assert.StartsWith("Resa: ★☆☆   Costo: ★★☆   Velocità: ★★★\nFonte: SC Wiki", aiuto.Trova<Label>("lblInfoMetodoRaffinazione").Text);
        }

        [Fact]
        public void CalcolaResa_MineraleBase80PiuBonus()
        {
            using var aiuto = new Aiuto(mostra: true);
            // Quality 800 on an ore gives the estimated base of 80% that the info label reports.
            var righe = Calcola(aiuto, "Quantanium", "Dinyx Solventation", qualita: "800");

            Assert.Equal(new[] { "ARC-L1 Wide Forest Station", "HUR-L2 Faithful Dream Station", "Checkmate Station", "CRU-L1 Ambitious Dream Station" }, righe.Select(r => r[0]));
            // The first station adds its +3% to the base: 100 SCU x (80% + 3%) = 83, formatted
            // with one decimal like the grid.
            Assert.Equal(new[] { "ARC-L1 Wide Forest Station", "Stanton", "+3%", 120.ToString("N0"), 83m.ToString("N1") }, righe[0]);
            // Skip(2) drops the first two cells and the Where drops the next one, leaving bonus
            // and yield. A station with an unknown bonus gets the plain 80.
            Assert.Equal(new[] { "N/D", 80m.ToString("N1") }, righe[1].Skip(2).Where((c, i) => i != 1));
            // A negative bonus is subtracted the same way: 100 x (80% - 2%) = 78, and that station
            // is listed last.
            Assert.Equal(new[] { "-2%", 78m.ToString("N1") }, righe[3].Skip(2).Where((c, i) => i != 1));
            Assert.StartsWith("Resa base stimata: 80", aiuto.Trova<Label>("lblMetodiInfo").Text);
        }

        [Fact]
        public void CalcolaResa_ConstructionMaterialBaseRealeEPurezza1000()
        {
            using var aiuto = new Aiuto(mostra: true);
            var cmb = aiuto.Trova<ComboBox>("cmbMaterialeRaffinazione");
            cmb.SelectedItem = "Construction Material Rubble";
            var purezza = aiuto.Trova<TextBox>("txtPurezzaRaffinazione");
            // Picking this material forces quality to 1000 and locks the box, so Calcola passes no
            // quality.
            Assert.Equal("1000", purezza.Text);
            Assert.True(purezza.ReadOnly);

            var righe = Calcola(aiuto, "Construction Material Rubble", "Dinyx Solventation");
            // 100 SCU x 20% x (1 + 10%) at Checkmate, 20 elsewhere.
            Assert.Equal(new[] { "Checkmate Station", "+10%", 22m.ToString("N1") }, righe[0].Where((c, i) => i == 0 || i == 2 || i == 4));
            Assert.Equal(20m.ToString("N1"), righe[1][4]);
            Assert.StartsWith("Resa base per 'Dinyx Solventation' su Construction Material: 20", aiuto.Trova<Label>("lblMetodiInfo").Text);

            cmb.SelectedItem = "Ice";
            // Switching to another material unlocks the quality box again.
            Assert.False(purezza.ReadOnly);
        }

        [Fact]
        public void CalcolaResa_ControlliSuMaterialeScuEQualita()
        {
            using var aiuto = new Aiuto(mostra: true);
            var cmb = aiuto.Trova<ComboBox>("cmbMaterialeRaffinazione");
            var scu = aiuto.Trova<TextBox>("txtScuGrezziRaffinazione");
            var qualita = aiuto.Trova<TextBox>("txtPurezzaRaffinazione");
            void Prova(string materiale, string quantita, string q, string messaggio)
            {
                // Counting dialogs before the click lets the wait detect the new message whatever
                // came before.
                int prima = aiuto.Dialoghi.Count;
                cmb.Text = materiale; scu.Text = quantita; qualita.Text = q;
                aiuto.Clic("btnCalcolaRaffinazione");
                Aiuto.Attendi(() => aiuto.Dialoghi.Count > prima);
                Assert.Contains(messaggio, aiuto.Dialoghi.Last());
                // Each rejected input must leave the grid empty, so validation stops before any
                // rows are written.
                Assert.Equal(0, aiuto.Trova<DataGridView>("dgvRaffinerie").Rows.Count);
            }

            Prova("", "100", "800", "Seleziona un materiale grezzo.");
            Prova("Ice", "0", "800", "Inserisci una quantità di SCU grezzi valida.");
            Prova("Ice", "100", "1001", "Inserisci una qualità valida (1-1000)");
            // Quality 244 is rejected with the message naming the 245 floor.
            Prova("Quantainium", "100", "244", "non scende mai sotto una qualità di 245");
        }

        [Fact]
        public void StimaResa_SommataOMoltiplicata()
        {
            // The tuple carries terminal, system, a 10% bonus, 50, then two more values. The row
            // checked below copies every field except the fifth.
            var raffineria = ("T", "S", 10m, 50m, 1, true);
            var additiva = new StimaResa { scuGrezzi = 200, fattoreBase = 0.80m, usaBonusAdditivo = true };
            // Additive mode adds the bonus to the factor: 200 x (0.80 + 0.10) = 180.
            Assert.Equal(180m, additiva.Calcola(raffineria).ResaStimata);
            var reale = new StimaResa { scuGrezzi = 200, fattoreBase = 0.20m, usaBonusAdditivo = false };
            var riga = reale.Calcola(raffineria);
            // Multiplicative mode scales instead: 200 x 0.20 x 1.10 = 44.
            Assert.Equal(44m, riga.ResaStimata);
            Assert.Equal(("T", "S", 10m, 50m, true), (riga.Terminal, riga.Sistema, riga.Bonus, riga.Capacita, riga.BonusConosciuto));
        }
    }
}
