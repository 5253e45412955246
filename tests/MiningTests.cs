/*
 * Checks the Mining and Mining Terra tabs on a shown frmMain. The tests cover the grid contents
 * and location texts, search filtering and reset, opening the detail with Enter or a double click,
 * and the name handling of MiningLocationService. Each test opens its own Aiuto, whose constructor
 * waits for the update notice, so start-up has finished before a tab is selected. The grids fill
 * after their tab is selected, and the tests pump messages until rows appear. Dialogs the program
 * opens are closed and recorded by Aiuto's timer.
 */
namespace NexusTradeManager.Tests
{
    public class MiningTests
    {
        /// <summary>
        /// Selects the Mining page through frmMain's private field. It then waits until the grid
        /// has rows, failing after Attendi's 30 seconds.
        /// </summary>
        private static DataGridView ApriMining(Aiuto aiuto)
        {
            var dgv = aiuto.Trova<DataGridView>("dgvMining");
            aiuto.Trova<TabControl>("tabControl1").SelectedTab = aiuto.Campo<TabPage>("tabPageCalcolatore");
            Aiuto.Attendi(() => dgv.Rows.Count > 0);
            return dgv;
        }

        /// <summary>
        /// Names of the rows the search leaves visible, in grid order.
        /// </summary>
        private static IEnumerable<string> Visibili(DataGridView dgv) =>
            dgv.Rows.Cast<DataGridViewRow>().Where(r => r.Visible).Select(r => (string)r.Cells["colMateriale"].Value);

        [Fact]
        public void Mining_GrigliaDaMiningJsonPiuMineraliDelServizio_ConLocation()
        {
            using var aiuto = new Aiuto(mostra: true);
            // With no network the tab only warns, and the next opening loads the grid.
            var tab = aiuto.Trova<TabControl>("tabControl1");
            // Only the first opening sees the unreachable mining address. Its error dialog is
            // recorded and closed by Aiuto.
            Aiuto.SenzaRete("NEXUS_URL_MINING", () =>
            {
                tab.SelectedTab = aiuto.Campo<TabPage>("tabPageCalcolatore");
                aiuto.AttendiDialogo("Errore caricando i materiali di mining");
            });
            // Leaving the tab and selecting it again loads the grid with the real setting
            // restored.
            tab.SelectedIndex = 0;
            var dgv = ApriMining(aiuto);
            // ToDictionary also proves that every material name in the grid is unique, since a
            // duplicate key would throw.
            var materiali = dgv.Rows.Cast<DataGridViewRow>().Select(r => (MiningMaterial)r.DataBoundItem).ToDictionary(m => m.Materiale);

            // Tin (Signature 0) and the ground-only Hadanite, Aphorite, Janalite are left out.
            Assert.Equal(new[] { "Quantainium", "Bexalite", "Laranite", "Agricium", "Copper", "Ice", "Quantanium", "Stileron", "Riccite" }, materiali.Keys);
            // Stileron's tier is shown as "?".
            Assert.Equal("?", materiali["Stileron"].Tier);
            Assert.Equal("Pyro > Pyro I, Monox", materiali["Stileron"].Location);
            Assert.Equal("Stanton > Yela, Wala, Yela Asteroid Belt", materiali["Quantainium"].Location);
            // Materials with no known location read "N/D".
            Assert.Equal("N/D", materiali["Riccite"].Location);
            Assert.Equal("N/D", materiali["Bexalite"].Location);
            // The short text names the first three places and counts the rest, as "(+1)" here. The
            // full text lists all four.
            Assert.Equal("Stanton > microTech, Clio, Euterpe (+1)", materiali["Ice"].Location);
            Assert.Equal("Stanton > microTech, Clio, Euterpe, Aaron Halo", materiali["Ice"].LocationCompleta);
            // The first row's icon column holds a dot coloured for its material.
            Assert.Equal("●", dgv.Rows[0].Cells["colIcona"].Value);
            Assert.Equal(Color.MediumPurple, dgv.Rows[0].Cells["colIcona"].Style.ForeColor);
            // At the first opening every row is at least as high as the template, so its text shows.
            Assert.All(dgv.Rows.Cast<DataGridViewRow>(), r => Assert.True(r.Height >= dgv.RowTemplate.Height, r.Height + " px"));
        }

        [Fact]
        public void Mining_RicercaFiltraEResetMostraTutto()
        {
            using var aiuto = new Aiuto(mostra: true);
            var dgv = ApriMining(aiuto);
            var ricerca = aiuto.Trova<TextBox>("txtRicercaMining");

            // Typed from the state the load leaves, where the first row (Quantainium) is current.
            ricerca.Text = "CI";
            // The search ignores case: only Agricium and Riccite contain "ci".
            Assert.Equal(new[] { "Agricium", "Riccite" }, Visibili(dgv));
            // No row matches: the program goes on (Mono keeps the current row shown).
            ricerca.Text = "zz";
            // The assertion allows at most one row rather than none.
            Assert.True(Visibili(dgv).Count() <= 1);
            aiuto.Clic("btnMostraTutto");
            // Reset clears the search text and shows all nine rows again.
            Assert.Equal("", ricerca.Text);
            Assert.Equal(9, Visibili(dgv).Count());
        }

        [Fact]
        public void Mining_InvioODoppioClick_ApreIlDettaglio()
        {
            using var aiuto = new Aiuto(mostra: true);
            var dgv = ApriMining(aiuto);
            var ricerca = aiuto.Trova<TextBox>("txtRicercaMining");

            // "ice" equals the name Ice when case is ignored, so Enter opens its detail.
            ricerca.Text = "ice";
            Aiuto.Evento(ricerca, "OnKeyDown", new KeyEventArgs(Keys.Enter));
            string dettaglio = aiuto.AttendiDialogo("FrmDettaglioMateriale");
            Assert.Contains("Tier: C", dettaglio);
            Assert.Contains("Signature: 4300", dettaglio);
            Assert.Contains("Dove trovarlo: Stanton > microTech, Clio, Euterpe, Aaron Halo", dettaglio);
            Assert.Contains("x2 28   x3 20   x4 12   x5 6", dettaglio);
            // Commas become dots because the percentage follows the current culture's decimal
            // separator.
            Assert.Contains("Euterpe: 49.0%", dettaglio.Replace(',', '.'));
            Assert.Contains(MiningPercentualiComunita.Disclaimer, dettaglio);

            // "qu" leaves two rows and neither is an exact match: nothing opens.
            aiuto.Clic("btnMostraTutto");
            ricerca.Text = "qu";
            Aiuto.Evento(ricerca, "OnKeyDown", new KeyEventArgs(Keys.Enter));
            Application.DoEvents();
            // Still only the Ice detail has been recorded.
            Assert.Single(aiuto.Dialoghi, d => d.StartsWith("FrmDettaglio"));

            aiuto.Clic("btnMostraTutto");
            // After reset, row 7 is the eighth material, Stileron, which has no community
            // estimates.
            Aiuto.Evento(dgv, "OnCellDoubleClick", new DataGridViewCellEventArgs(2, 7));
            Aiuto.Attendi(() => aiuto.Dialoghi.Count(d => d.StartsWith("FrmDettaglio")) == 2);
            Assert.Contains("Stileron", aiuto.Dialoghi.Last());
            Assert.Contains("Nessuna stima disponibile", aiuto.Dialoghi.Last());
        }

        [Fact]
        public void MiningTerra_MaterialiATerraConLocation()
        {
            using var aiuto = new Aiuto(mostra: true);
            // The grid is reached through frmMain's private field rather than by control name.
            var dgv = aiuto.Campo<DataGridView>("dgvMiningTerra");
            aiuto.Trova<TabControl>("tabControl1").SelectedTab = aiuto.Campo<TabPage>("tabPageMiningTerra");
            Aiuto.Attendi(() => dgv.Rows.Count > 0);

            var materiali = ((List<MiningMaterialeATerra>)dgv.DataSource).ToDictionary(m => m.Materiale);
            // Ten ground-only materials are listed.
            Assert.Equal(10, materiali.Count);
            Assert.Equal("Stanton > Aberdeen, Daymar", materiali["Hadanite"].Location);
            Assert.Equal("Nyx", materiali["Janalite"].LocationCompleta);
            // Beradom gets no location from UEX, so it stays "N/D".
            Assert.Equal("N/D", materiali["Beradom"].Location);
            Assert.Equal("ROC o a mano (FPS)", materiali["Sadaryx"].Metodo);
        }

        [Fact]
        public void MiningLocationService_NomiTagliatiAliasEIdMultipli()
        {
            var mappa = Aiuto.Completa(MiningLocationService.Carica());
            // "Quantainium (Raw)" is cut at " (" and also answers to its alias.
            Assert.Same(mappa["Quantainium"], mappa["quantanium"]);
            Assert.False(mappa.ContainsKey("Quantainium (Raw)"));
            // "68,64" names both systems.
            Assert.Equal("Stanton/Pyro > Hurston", mappa["Copper"].Completa);
            // Distilled Spirits is raw but neither extractable nor a mineral.
            Assert.False(mappa.ContainsKey("Distilled Spirits"));
            // NomiConosciuti includes materials such as Riccite, which has no location in the
            // grid.
            Assert.Contains("Riccite", Aiuto.Completa(MiningLocationService.NomiConosciuti()));
        }
    }
}
