/*
 * Builds the Materiali list of best buy and sell prices per commodity from UEX JSON fetched
 * through UexApi. CaricaMateriali reads the commodity list, then requests prices for each
 * commodity one at a time, optionally reporting progress to a FrmLoading. It keeps only
 * commodities with both a positive buy and a positive sell price.
 */
using System.Text.Json;

namespace NexusTradeManager
{
    internal class StatisticheService
    {
        public List<StatisticaMateriale> Materiali { get; } = new();

        public async Task CaricaMateriali(FrmLoading? loading = null)
        {
            // The list is emptied before any request, so readers see it empty or partly filled
            // until loading ends, and a failing request leaves it partial.
            Materiali.Clear();

            var commoditiesJson = await UexApi.GetCommodities();

            using var documentoCommodities = JsonDocument.Parse(commoditiesJson);
            var commodities = documentoCommodities
                .RootElement
                .GetProperty("data");

            int totale = commodities.GetArrayLength();
            int corrente = 0;

            foreach (var c in commodities.EnumerateArray())
            {
                corrente++;

                var nome = c.GetProperty("name").GetString() ?? "";

                // Progress is reported before that commodity's price request, with a 1-based
                // index, e.g. 3 of 40.
                loading?.AggiornaProgresso(
                    corrente,
                    totale,
                    nome);

                var pricesJson = await UexApi.GetCommodityPrices(nome);

                using var documentoPrezzi = JsonDocument.Parse(pricesJson);
                var prices = documentoPrezzi
                    .RootElement
                    .GetProperty("data");

                double minBuy = double.MaxValue;
                double maxSell = 0;

                string buyLocation = "";
                string sellLocation = "";

                foreach (var terminal in prices.EnumerateArray())
                {
                    var buy = terminal.GetProperty("price_buy").GetDouble();
                    var sell = terminal.GetProperty("price_sell").GetDouble();

                    // Zero buy prices are skipped and ties keep the first terminal; buys of 0, 7,
                    // 5 end with 5 and that terminal's name.
                    if (buy > 0 && buy < minBuy)
                    {
                        minBuy = buy;
                        buyLocation = terminal.GetProperty("terminal_name").GetString() ?? "";
                    }

                    if (sell > maxSell)
                    {
                        maxSell = sell;
                        sellLocation = terminal.GetProperty("terminal_name").GetString() ?? "";
                    }
                }

                // A commodity with no positive buy or no positive sell adds no entry.
                if (minBuy != double.MaxValue &&
                    maxSell > 0)
                {
                    Materiali.Add(new StatisticaMateriale
                    {
                        Nome = nome,
                        Buy = minBuy,
                        Sell = maxSell,
                        BuyLocation = buyLocation,
                        SellLocation = sellLocation
                    });
                }
            }
        }
    }
}
