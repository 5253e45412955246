/*
 * Tests the trading search on the main form. Cerca waits for the commodity list, types a name and
 * clicks add; the grid then lists buy and sell offers, and the labels show effective SCU,
 * investment and profit. Other tests cover unknown names, commodities with no prices, and the
 * form's name matcher called through Aiuto.Chiama. The last test clicks a grid row to recompute
 * the figures from that offer.
 */
namespace NexusTradeManager.Tests
{
    public class TradingTests
    {
        private static void Cerca(Aiuto aiuto, string testo)
        {
            var cmb = aiuto.Trova<ComboBox>("cmbMateriale");
            // The combo fills in the background, so typing before it has items would search
            // against an empty list.
            Aiuto.Attendi(() => cmb.Items.Count > 0);
            cmb.Text = testo;
            aiuto.Clic("btnAggiungi");
        }

        /// <summary>
        /// Expected label text uses N0 in the current culture, then the currency suffix.
        /// </summary>
        private static string Euro(decimal valore) => valore.ToString("N0") + " aUEC";

        [Fact]
        public void Cerca_OrdinaLeOfferteECalcolaScuInvestimentoProfitto()
        {
            using var aiuto = new Aiuto();
            aiuto.Trova<TextBox>("txtSCU").Text = "96";
            Cerca(aiuto, "gold");

            var dgv = aiuto.Trova<DataGridView>("dgvMateriali");
            // Nine rows: two buy offers and seven sell offers.
            Aiuto.Attendi(() => dgv.Rows.Count == 9);
            var righe = dgv.Rows.Cast<DataGridViewRow>().Select(r => (Tipo: r.Cells[0].Value, Location: r.Cells[1].Value, Prezzo: Convert.ToDecimal(r.Cells[2].Value), Scu: r.Cells[3].Value)).ToList();
            // Buys come cheapest first, sells dearest first.
            Assert.Equal(new[] { 5900m, 6000m }, righe.Where(r => (string)r.Tipo == "Acquisto").Select(r => r.Prezzo));
            Assert.Equal(new[] { 9999m, 7000m, 6900m, 6700m, 6600m, 6500m, 6400m }, righe.Where(r => (string)r.Tipo == "Vendita").Select(r => r.Prezzo));
            // A terminal with no city shows its own name; a sell stock of 0 is a full warehouse.
            Assert.Contains(righe, r => (string)r.Location == "GrimHEX" && (string)r.Scu == "120 - Disponibilità Accettati");
            Assert.Contains(righe, r => (string)r.Location == "Gaslight" && (string)r.Scu == "Magazzino Pieno");
            // The typed text is replaced by the list entry with its number.
            Assert.Equal("1 - Gold", aiuto.Trova<ComboBox>("cmbMateriale").Text);

            // Cheapest buy 5900 with 40 SCU in stock, best sell 9999.
            Assert.Equal("40", aiuto.Trova<Label>("lblScuEffettivi").Text);
            Assert.Equal(Euro(5900m * 40), aiuto.Trova<Label>("lblInvestimento").Text);
            // Profit is (9999 - 5900) x 40 = 163,960, limited by the 40 SCU in stock rather than
            // the 96 asked for.
            Assert.Equal(Euro((9999m - 5900m) * 40), aiuto.Trova<Label>("lblProfitto").Text);
        }

        [Fact]
        public void Cerca_NomeSconosciuto_MessaggioESenzaRichiesta()
        {
            using var aiuto = new Aiuto();
            Cerca(aiuto, "Laranite");
            var dgv = aiuto.Trova<DataGridView>("dgvMateriali");
            // The test waits for a real result so the unknown-name search below starts from a
            // filled grid.
            Aiuto.Attendi(() => dgv.Rows.Count == 4);

            Cerca(aiuto, "zzz");
            Assert.Contains("Nessun materiale trovato per \"zzz\"", aiuto.AttendiDialogo("Nessun materiale"));
            // The search stopped before clearing the grid or asking the service.
            Assert.Equal(4, dgv.Rows.Count);
        }

        [Fact]
        public void Cerca_MaterialeSenzaPrezzi_NonCommercializzabile()
        {
            using var aiuto = new Aiuto();
            Cerca(aiuto, "Scrap");
            aiuto.AttendiDialogo("Materiale non commercializzabile");
            Assert.Equal(0, aiuto.Trova<DataGridView>("dgvMateriali").Rows.Count);
            // With no offers, the profit label shows dashes.
            Assert.Equal("---", aiuto.Trova<Label>("lblProfitto").Text);
        }

        [Fact]
        public void TrovaMaterialeDigitato_VoceNomePrefissoParte()
        {
            using var aiuto = new Aiuto();
            var cmb = aiuto.Trova<ComboBox>("cmbMateriale");
            Aiuto.Attendi(() => cmb.Items.Count > 0);
            // Sets the combo text, then calls the form's matcher by name through Chiama, which
            // returns the commodity name or null.
            string Trova(string testo) { cmb.Text = testo; return (string)aiuto.Chiama("TrovaMaterialeDigitato"); }

            // A numbered entry resolves, and the text is rewritten in the list's casing.
            Assert.Equal("Ice", Trova("9 - ice"));
            Assert.Equal("9 - Ice", cmb.Text);
            // Surrounding spaces and case are ignored.
            Assert.Equal("Gold", Trova(" GOLD "));
            // "Medical Supplies" comes first and contains "ic", but a name starting with it wins.
            Assert.Equal("Ice", Trova("Ic"));
            // When neither the whole name nor the start of a name matches, a name containing the
            // text is taken.
            Assert.Equal("Medical Supplies", Trova("upplie"));
            Assert.Null(Trova("zzz"));
            // Blank text matches nothing.
            Assert.Null(Trova("   "));
        }

        [Fact]
        public void ClickRigaAcquisto_UsaLoStockEIlPrezzoDellaRiga()
        {
            using var aiuto = new Aiuto();
            aiuto.Trova<TextBox>("txtSCU").Text = "96";
            Cerca(aiuto, "Gold");
            var dgv = aiuto.Trova<DataGridView>("dgvMateriali");
            Aiuto.Attendi(() => dgv.Rows.Count == 9);

            // Area18: 6000 aUEC, 150 SCU in stock.
            Aiuto.Evento(dgv, "OnCellClick", new DataGridViewCellEventArgs(0, 1));
            Assert.Equal("96", aiuto.Trova<Label>("lblScuEffettivi").Text);
            Assert.Equal(Euro(6000m * 96), aiuto.Trova<Label>("lblInvestimento").Text);
            Assert.Equal(Euro((9999m - 6000m) * 96), aiuto.Trova<Label>("lblProfitto").Text);

            // A sell row leaves the figures as they are.
            Aiuto.Evento(dgv, "OnCellClick", new DataGridViewCellEventArgs(0, 4));
            Assert.Equal("96", aiuto.Trova<Label>("lblScuEffettivi").Text);
        }
    }
}
