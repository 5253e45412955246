/*
 * Checks the statistics tab and its service. Five LiveCharts cartesian charts fill on the first
 * visit to the ships tab, and StatisticheService on its own keeps, for each commodity, the lowest
 * buy and highest sell. The form tests reach the chart fields through Aiuto.Campo and read series
 * values as doubles with Valori. The last test loads the record count for a selected commodity,
 * then repeats the click with no network.
 */
using LiveChartsCore;
using LiveChartsCore.SkiaSharpView;

namespace NexusTradeManager.Tests
{
    public class StatisticheTests
    {
        /// <summary>
        /// Each series is expected to hold doubles; a series of another value type would fail the
        /// cast.
        /// </summary>
        private static double[] Valori(ISeries serie) => ((IEnumerable<double>)serie.Values).ToArray();

        [Fact]
        public void PrimaApertura_RiempieICinqueGrafici()
        {
            using var aiuto = new Aiuto(mostra: true);
            var grafici = Enumerable.Range(1, 5).Select(i => aiuto.Campo<LiveChartsCore.SkiaSharpView.WinForms.CartesianChart>("cartesianChart" + i)).ToArray();
            var tab = aiuto.Trova<TabControl>("tabControl1");
            // Selecting this tab starts the first load, so the wait below follows it.
            tab.SelectedTab = aiuto.Campo<TabPage>("tabPageNavi");
            Aiuto.Attendi(() => grafici.All(g => g.Series.Any()));

            // The progress window named each commodity while it loaded.
            Assert.Contains(aiuto.Dialoghi, d => d.StartsWith("FrmLoading") && d.Contains("/17: "));

            // Top margin %: Distilled Spirits 5 -> 15 (200%), then Gold 5900 -> 9999.
            Assert.Equal(new[] { "Distilled Spirits", "Gold" }, ((Axis)grafici[0].XAxes.Single()).Labels.Take(2));
            Assert.Equal(200, Valori(grafici[0].Series.Single())[0], 3);
            // Buy vs sell and absolute margin: only buys of at least 10, by absolute margin.
            Assert.Equal(new[] { "Prezzo Acquisto", "Prezzo Vendita" }, grafici[1].Series.Select(s => s.Name));
            // The first series holds buy prices in absolute-margin order, with buys under 10 left
            // out.
            Assert.Equal(new[] { 5900.0, 5000, 2800, 780, 1700 }, Valori(grafici[1].Series.First()));
            Assert.Equal(new[] { "Gold", "A/V Equip.", "Laranite", "Titanium", "Medical Supplies" }, ((Axis)grafici[2].XAxes.Single()).Labels);
            // The absolute-margin chart and the next one show the same numbers.
            Assert.Equal(Valori(grafici[2].Series.Single()), Valori(grafici[3].Series.Single()));
            // Top sell price.
            Assert.Equal(9999, Valori(grafici[4].Series.Single())[0]);
        }

        [Fact]
        public void StatisticheService_BuyPiuBassoSellPiuAlto_ScartaChiNonHaEntrambi()
        {
            var service = new StatisticheService();
            // Completa waits on the load task so the list is ready without a form.
            Aiuto.Completa(service.CaricaMateriali());

            Assert.Equal(new[] { "Gold", "Laranite", "Medical Supplies", "Titanium", "Audio-Visual Equipment", "Ice", "Distilled Spirits" },
                service.Materiali.Select(m => m.Nome));
            var gold = service.Materiali[0];
            // Gold keeps its cheapest buy and dearest sell, each with its own location.
            Assert.Equal((5900.0, "Lorville CBD", 9999.0, "ARC-L3 Modern Express Station"), (gold.Buy, gold.BuyLocation, gold.Sell, gold.SellLocation));
        }

        [Fact]
        public void Carica_MostraIlNumeroDiRecord()
        {
            using var aiuto = new Aiuto();
            var cmb = aiuto.Trova<ComboBox>("cmbStatMateriale");
            Aiuto.Attendi(() => cmb.Items.Count > 0);
            cmb.SelectedIndex = 0;
            aiuto.Clic("btnCaricaStatistiche");
            Assert.Contains("Record trovati: 9", aiuto.AttendiDialogo("Record trovati"));
            // With no network the click shows the error, and the program goes on.
            int prima = aiuto.Dialoghi.Count;
            Aiuto.SenzaRete("NEXUS_URL_UEX", () => { aiuto.Clic("btnCaricaStatistiche"); Aiuto.Attendi(() => aiuto.Dialoghi.Count > prima); });
            Assert.DoesNotContain("Record trovati", aiuto.Dialoghi.Last());
        }
    }
}
