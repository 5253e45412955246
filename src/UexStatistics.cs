/*
 * Fetches UEX data and draws it on LiveCharts cartesian charts. DisegnaGrafico groups one
 * commodity's terminal prices by city into PuntoMercato entries, keeping the lowest positive buy
 * and highest positive sell per city, sorts them by name and plots them as two column series.
 * DisegnaTopMateriali takes the first ten commodities of the list response and plots them as
 * columns of descending rank values. Both replace the chart's series and axes outright.
 */
using System.Text.Json;

namespace NexusTradeManager
{
    /// <summary>
    /// Aggregated prices for one city; 0 means no positive price was seen there.
    /// </summary>
    public class PuntoMercato
    {
        public string Location { get; set; } = "";
        public double Buy { get; set; }
        public double Sell { get; set; }
    }

    public static class UexStatistics
    {
        // =========================
        //  GRAFICO BUY / SELL
        // =========================
        public static async Task DisegnaGrafico(
    LiveChartsCore.SkiaSharpView.WinForms.CartesianChart chart,
    string materiale)
        {
            string json = await UexApi.GetCommodityPrices(materiale);

            var data = JsonDocument.Parse(json)
                .RootElement
                .GetProperty("data");

            Dictionary<string, PuntoMercato> pianeti = new();

            foreach (var terminal in data.EnumerateArray())
            {
                // Grouping is by city_name, not terminal, so several terminals in one city merge
                // into one pair of columns.
                string location =
                    terminal.GetProperty("city_name").GetString() ?? "";

                // Terminals without a city, or whose city starts with Admin, add no point to the
                // chart.
                if (string.IsNullOrWhiteSpace(location) ||
                    location.StartsWith("Admin"))
                    continue;

                decimal buy =
                    terminal.GetProperty("price_buy").GetDecimal();

                decimal sell =
                    terminal.GetProperty("price_sell").GetDecimal();

                if (!pianeti.ContainsKey(location))
                {
                    // The first terminal seen for a city sets the point, with non-positive prices
                    // stored as 0.
                    pianeti[location] = new PuntoMercato
                    {
                        Location = location,
                        Buy = buy > 0 ? (double)buy : 0,
                        Sell = sell > 0 ? (double)sell : 0
                    };
                }
                else
                {
                    // Later terminals only lower the buy or raise the sell; buys 12 then 9 and
                    // sells 20 then 15 leave Buy 9 and Sell 20.
                    if (buy > 0 &&
                        (pianeti[location].Buy == 0 ||
                         buy < (decimal)pianeti[location].Buy))
                    {
                        pianeti[location].Buy = (double)buy;
                    }

                    if (sell > 0 &&
                        sell > (decimal)pianeti[location].Sell)
                    {
                        pianeti[location].Sell = (double)sell;
                    }
                }
            }

            var pianetiOrdinati =
                pianeti.Values
                .OrderBy(x => x.Location)
                .ToList();

            List<string> labels = new();
            List<double> buyValues = new();
            List<double> sellValues = new();

            foreach (var punto in pianetiOrdinati)
            {
                labels.Add(punto.Location);

                // A stored 0 is passed as NaN instead of a zero value, for both buy and sell.
                buyValues.Add(
                    punto.Buy > 0 ? punto.Buy : double.NaN);

                sellValues.Add(
                    punto.Sell > 0 ? punto.Sell : double.NaN);
            }

            chart.Series = new LiveChartsCore.ISeries[]
            {
        new LiveChartsCore.SkiaSharpView.ColumnSeries<double>
        {
            Name = "BUY",
            Values = buyValues
        },

        new LiveChartsCore.SkiaSharpView.ColumnSeries<double>
        {
            Name = "SELL",
            Values = sellValues
        }
            };

            // Labels follow the same sorted order as both value lists, so index i of each refers
            // to the same city.
            chart.XAxes = new LiveChartsCore.SkiaSharpView.Axis[]
            {
        new LiveChartsCore.SkiaSharpView.Axis
        {
            Labels = labels.ToArray(),
            LabelsRotation = 20
        }
            };

            chart.YAxes = new LiveChartsCore.SkiaSharpView.Axis[]
            {
        new LiveChartsCore.SkiaSharpView.Axis
        {
            MinLimit = 0
        }
            };
        }

        // ==================================
        //  GRAFICO TOP MATERIALI (MARKET)
        // ==================================
        public static async Task DisegnaTopMateriali(
    LiveChartsCore.SkiaSharpView.WinForms.CartesianChart chart)
        {
            MessageBox.Show("Entrato in DisegnaTopMateriali");

            string json = await UexApi.GetCommodities();

            var data = JsonDocument.Parse(json)
                .RootElement
                .GetProperty("data");

            // The first ten in response order are taken; fewer commodities give fewer columns.
            var materiali = data
                .EnumerateArray()
                .Take(10)
                .ToList();

            var labels = materiali
                .Select(x =>
                    x.GetProperty("name").GetString() ?? "")
                .ToArray();

            MessageBox.Show(
                "Materiali trovati: " +
                labels.Length);

            // Values are ranks, not prices: with 10 labels they run 10, 9, ..., 1, so the first
            // commodity gets the tallest column.
            var values = Enumerable.Range(1, labels.Length)
                .Reverse()
                .Select(x => (double)x)
                .ToArray();

            chart.Series = new LiveChartsCore.ISeries[]
            {
        new LiveChartsCore.SkiaSharpView.ColumnSeries<double>
        {
            Name = "Top Materiali",
            Values = values
        }
            };

            chart.XAxes = new LiveChartsCore.SkiaSharpView.Axis[]
            {
        new LiveChartsCore.SkiaSharpView.Axis
        {
            Labels = labels,
            LabelsRotation = 25
        }
            };

            chart.YAxes = new LiveChartsCore.SkiaSharpView.Axis[]
            {
        new LiveChartsCore.SkiaSharpView.Axis
        {
            MinLimit = 0
        }
            };

            chart.Update();
        }
    }
}
