/*
 * Checks the two chart builders. UexStatistics.DisegnaGrafico fills a CartesianChart with one x
 * label per city and BUY and SELL series. DashboardScottPlot replaces a layout's contents with two
 * FormsPlots and draws bar charts with shortened labels.
 */
using LiveChartsCore.SkiaSharpView;
using ScottPlot.Plottables;
using ScottPlot.TickGenerators;

namespace NexusTradeManager.Tests
{
    public class GraficiTests
    {
        [Fact]
        public void DisegnaGrafico_UnPuntoPerCitta_BuyMinimoSellMassimo()
        {
            // DisegnaGrafico is awaited through Completa, so its continuations return to this
            // thread through the Windows Forms context while messages are pumped.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            using var chart = new LiveChartsCore.SkiaSharpView.WinForms.CartesianChart { Size = new Size(600, 300) };
            Aiuto.Completa(UexStatistics.DisegnaGrafico(chart, "Titanium"));

            Assert.Equal(new[] { "Hurston", "Lorville", "New Babbage" }, ((Axis)chart.XAxes.Single()).Labels);
            var serie = chart.Series.ToList();
            Assert.Equal(new[] { "BUY", "SELL" }, serie.Select(s => s.Name));
            // Lorville: CBD only sells (950), Teasa buys at 780 and sells at 990.
            Assert.Equal(new[] { 820, 780, 800.0 }, (IEnumerable<double>)serie[0].Values);
            // SELL keeps the highest sell price of each city. New Babbage has none, so its point
            // is NaN, while BUY keeps the lowest buy price.
            Assert.Equal(new[] { 900, 990, double.NaN }, (IEnumerable<double>)serie[1].Values);

            // Drawing again on the same chart replaces its axis labels.
            Aiuto.Completa(UexStatistics.DisegnaGrafico(chart, "Gold"));
            // The "Admin" city and terminals without a city are left out.
            Assert.Equal(new[] { "Area18", "Lorville", "New Babbage", "Orison" }, ((Axis)chart.XAxes.Single()).Labels);
        }

        [Fact]
        public void DashboardScottPlot_TopMaterialiETopRotte()
        {
            var layout = new TableLayoutPanel { Size = new Size(800, 600) };
            layout.Controls.Add(new Panel());
            var dashboard = new DashboardScottPlot(layout);
            // The panel added beforehand is gone: only the two plots remain, in this order.
            Assert.Equal(new Control[] { dashboard.Grafico1, dashboard.Grafico2 }, layout.Controls.Cast<Control>());

            dashboard.DisegnaTopMateriali(new[] { "Gold", "Un nome molto lungo di materiale" }, new[] { 500.0, 300 });
            Assert.Equal(2, dashboard.Grafico1.Plot.GetPlottables().OfType<BarPlot>().Single().Bars.Count);
            // The plot is rendered once before its tick labels are read.
            dashboard.Grafico1.Plot.GetImage(400, 300);
            var etichette = ((NumericManual)dashboard.Grafico1.Plot.Axes.Left.TickGenerator).Ticks.Select(t => t.Label);
            // The long name keeps its first 18 characters followed by "...", while "Gold" stays
            // whole.
            Assert.Equal(new[] { "Gold", "Un nome molto lung..." }, etichette);

            dashboard.DisegnaRotte(new[] { "Gold: Area18 > GrimHEX" }, new[] { 10.0 });
            // A single route worth 10 gives a right limit of 11, within three decimals, so the
            // axis extends past the longest bar.
            Assert.Equal(11, dashboard.Grafico2.Plot.Axes.GetLimits().Right, 3);
            Assert.Equal("TOP ROTTE", dashboard.Grafico2.Plot.Axes.Title.Label.Text);
        }
    }
}
