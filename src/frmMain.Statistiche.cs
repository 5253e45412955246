/*
 * Loads the trading materials through a statistics service while a loading window is shown, then
 * fills five LiveCharts column charts with top-ten rankings of those materials. The rankings are
 * built once with LINQ from the service's Materiali collection. Each chart then has its series,
 * legend position and axes replaced as a whole, so a reload discards whatever was drawn before.
 * Charts 1 and 5 rank by percentage margin and by sell price. Charts 2, 3 and 4 all use one list,
 * ranked by absolute margin among materials whose buy price is at least 10.
 */
using LiveChartsCore;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.Painting;
using ScottPlot;
using ScottPlot.WinForms;
using SkiaSharp;
using System;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace NexusTradeManager
{
    public partial class frmMain : Form
    {

        // =========================================================
        // GRAFICI STATISTICHE


        private async Task CaricaStatisticheComplete()
        {

            // The loading window is created outside the try block so the catch handler can still
            // reach it and close it.
            FrmLoading frm = new FrmLoading();
            try
            {
                // Show is non-modal, so the method goes straight on to the load while the window
                // stays visible.
                frm.Show();

                var service = new StatisticheService();
                // The service receives the loading window. Awaiting here lets the UI message loop
                // keep running until the materials have been loaded.
                await service.CaricaMateriali(frm);
                // The window is closed right after loading and before the empty check, so it
                // disappears even when there is nothing to chart.
                frm.Close();

                var materiali = service.Materiali;

                // A null or empty list returns without touching any chart, so the charts keep
                // whatever they last showed. Each ranking below sorts in descending order and
                // takes at most ten items. With only 4 materials, every chart gets 4 columns, and
                // ties keep the service's order because OrderByDescending is stable.
                if (materiali == null || materiali.Count == 0)
                    return;

                // =============================
                // TOP PROFITTO %
                // =============================

                var topProfitto = materiali
                    .OrderByDescending(x => x.Profitto)
                    .Take(10)
                    .ToList();

                // =============================
                // TOP REDDITIVO ASSOLUTO
                // =============================

                var topRedditivo = materiali
                    .Where(x => x.Buy >= 10)
                    .OrderByDescending(x => x.ProfittoAssoluto)
                    .Take(10)
                    .ToList();

                // =============================
                // TOP PREZZO ACQUISTO
                // =============================

                var topPrezzoAcquisto = materiali
                    .OrderByDescending(x => x.Buy)
                    .Take(10)
                    .ToList();

                // =============================
                // TOP PREZZO VENDITA
                // =============================

                var topPrezzoVendita = materiali
                    .OrderByDescending(x => x.Sell)
                    .Take(10)
                    .ToList();


                // =============================
                // GRAFICO 1 – TOP PROFITTO %
                // =============================

                cartesianChart1.Series = new ISeries[]
                {
                    new ColumnSeries<double>
                    {
                        // The values and the X labels are both projected from topProfitto in the
                        // same order, so column i sits under the name of the i-th material.
                        // Changing the sort for one but not the other would mislabel the bars.
                        Name = "Margine %",
                        Values = topProfitto.Select(x => x.Profitto).ToList()
                    }
                };

                cartesianChart1.LegendPosition = LiveChartsCore.Measure.LegendPosition.Top;

                cartesianChart1.XAxes = new[]
                {
                    new Axis
                    {
                        Name = "Materiali",
                        Labels = topProfitto
                            .Select(x => GetShortName(x.Nome))
                            .ToArray(),
                        LabelsRotation = 25
                    }
                };

                cartesianChart1.YAxes = new[]
                {
                     new Axis
                     {
                         // N0 rounds to a whole number using the current culture's group
                         // separator, so a margin of 12.6 is labelled "13%".
                         Name = "Margine (%)",
                         Labeler = value => value.ToString("N0") + "%"
                     }
                };

                // Chart 5 ranks all materials by sell price alone, with no minimum buy price,
                // unlike the absolute-margin charts.
                cartesianChart5.Series = new ISeries[]
                {
                    new ColumnSeries<double>
                    {
                        Name = "Prezzo Vendita",
                        Values = topPrezzoVendita.Select(x => x.Sell).ToList()
                    }
                };

                cartesianChart5.LegendPosition = LiveChartsCore.Measure.LegendPosition.Top;

                cartesianChart5.XAxes = new[]
                {
                    new Axis
                    {
                        Name = "Materiali",
                        Labels = topPrezzoVendita
                            .Select(x => GetShortName(x.Nome))
                            .ToArray(),
                        LabelsRotation = 45
                    }
                };

                cartesianChart5.YAxes = new[]
                {
                    new Axis
                    {
                        Name = "Vendita (aUEC)",
                        Labeler = value => value.ToString("N0")
                    }
                };

                // =============================
                // GRAFICO 3 – PREZZI VENDITA VS ACQUISTO
                // =============================

                cartesianChart2.Series = new ISeries[]
                {
                     new ColumnSeries<double>
                     {
                         // Both series come from topRedditivo, so each material's buy and sell
                         // columns stand side by side. Because of the Buy >= 10 filter, a material
                         // bought for 5 never appears here or in charts 3 and 4, however large its
                         // margin.
                         Name = "Prezzo Acquisto",
                         Values = topRedditivo.Select(x => x.Buy).ToList()
                     },
                     new ColumnSeries<double>
                     {
                         Name = "Prezzo Vendita",
                         Values = topRedditivo.Select(x => x.Sell).ToList()
                     }
                };

                cartesianChart2.LegendPosition =
                    LiveChartsCore.Measure.LegendPosition.Top;

                // ASSE X
                cartesianChart2.XAxes = new[]
                {
                    new Axis
                    {
                        Name = "Materiali",
                        Labels = topRedditivo
                            .Select(x => GetShortName(x.Nome))
                            .ToArray(),
                        LabelsRotation = 45
                    }
                };

                // ASSE Y
                cartesianChart2.YAxes = new[]
                {
                    new Axis
                    {
                        // Both series share this single Y axis, so buy and sell prices are drawn
                        // on the same aUEC scale.
                        Name = "Prezzo (aUEC)",
                        Labeler = value => value.ToString("N0")
                    }
                };

                // =============================
                // GRAFICO 2 – TOP REDDITIVO ASSOLUTO
                // =============================

                cartesianChart3.Series = new ISeries[]
                {
                     new ColumnSeries<double>
                     {
                         // Chart 3 plots the same absolute margins from the same list as chart 4.
                         // The two differ only in the series name and in chart 3's X axis having
                         // no title.
                         Name = "Margine (aUEC)",
                         Values = topRedditivo.Select(x => x.ProfittoAssoluto).ToList()
                     }
                 };

                cartesianChart3.LegendPosition = LiveChartsCore.Measure.LegendPosition.Top;
                cartesianChart3.XAxes = new[]
                {
                     new Axis
                     {
                         Labels = topRedditivo.Select(x => GetShortName(x.Nome)).ToArray(),
                         LabelsRotation = 25
                     }
                 };
                cartesianChart3.YAxes = new[]
                {
                    new Axis
                    {
                        Name = "Margine (aUEC)",
                        Labeler = value => value.ToString("N0")
                    }
                };

                cartesianChart4.Series = new ISeries[]
                {
                     new ColumnSeries<double>
                     {
                         // This series has the same values as chart 3. Only the name shown in the
                         // top legend differs.
                         Name = "🏆 Top 10 Redditizi (aUEC)",
                         Values = topRedditivo.Select(x => x.ProfittoAssoluto).ToList()
                     }
                 };
                cartesianChart4.LegendPosition = LiveChartsCore.Measure.LegendPosition.Top;

                cartesianChart4.XAxes = new[]
                {
                    new Axis
                    {
                        Name = "Materiali",
                        Labels = topRedditivo
                            .Select(x => GetShortName(x.Nome))
                            .ToArray(),
                        LabelsRotation = 25
                    }
                };

                cartesianChart4.YAxes = new[]
                {
                    new Axis
                    {
                        // Every aUEC axis uses the N0 labeler, so under an en-US culture a margin
                        // of 1234567.8 appears as 1,234,568.
                        Name = "Margine (aUEC)",
                        Labeler = value => value.ToString("N0")
                    }
                };
            }
            catch(Exception ex)
            {
                // Only the exception message is shown. Any failure during loading or chart setup
                // ends the whole method here, so the charts that come after the failing step are
                // not updated; the loading window is closed if it is still open.
                frm.Close();
                MessageBox.Show("Errore statistiche: " + ex.Message);
            }
        }


    }
}
