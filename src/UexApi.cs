/*
 * Wraps requests to the UEX API over one shared HttpClient, returning raw JSON text or values read
 * from it. Each URL is Impostazioni.UrlUex with the endpoint name appended directly, with no
 * separator added.
 */
using System.Net.Http;
using System.Text.Json;

namespace NexusTradeManager
{
    public static class UexApi
    {
        /// <summary>
        /// One client is reused for every request instead of being created per call.
        /// </summary>
        private static readonly HttpClient client = new HttpClient();

        public static async Task<string> GetCommodities()
        {
            return await client.GetStringAsync(Impostazioni.UrlUex + "commodities");
        }

        public static async Task<string> GetCommodityPrices(string commodityName)
        {
            // The name is percent-encoded so spaces or ampersands cannot break the query string.
            string nameEncoded = Uri.EscapeDataString(commodityName);
            return await client.GetStringAsync(Impostazioni.UrlUex + $"commodities_prices?commodity_name={nameEncoded}");
        }
        public static async Task<string> GetTopCommodity()
        {
            string json = await GetCommodities();
            using var doc = JsonDocument.Parse(json);
            var data = doc.RootElement.GetProperty("data");

            string topName = "";
            // Picks the commodity with the smallest id; ties keep the first one seen, and an empty
            // data array returns an empty string.
            int minId = int.MaxValue;

            foreach (var item in data.EnumerateArray())
            {
                int id = item.GetProperty("id").GetInt32();
                if (id < minId)
                {
                    minId = id;
                    topName = item.GetProperty("name").GetString() ?? "";
                }
            }

            return topName;
        }

        public static async Task<JsonElement.ArrayEnumerator> GetCommoditiesData()
        {
            string json = await GetCommodities();
            // The document is not disposed here because the returned enumerator still reads from
            // its memory.
            var doc = JsonDocument.Parse(json);
            return doc.RootElement.GetProperty("data").EnumerateArray();
        }

        public static async Task<string> GetRefineriesCapacities()
        {
            return await client.GetStringAsync(Impostazioni.UrlUex + "refineries_capacities");
        }
        public static async Task<string> GetRefineriesMethods()
        {
            return await client.GetStringAsync(Impostazioni.UrlUex + "refineries_methods");
        }

        public static async Task<string> GetRefineriesYields()
        {
            return await client.GetStringAsync(Impostazioni.UrlUex + "refineries_yields");
        }

        public static async Task<string> GetRefineriesAudits()
        {
            return await client.GetStringAsync(Impostazioni.UrlUex + "refineries_audits");
        }
    }
}
