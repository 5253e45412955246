/*
 * Builds the material list in three steps. It downloads the mining JSON and keeps rows with a
 * positive Signature. It then appends names that MiningLocationService knows but the JSON lacks,
 * and finally copies location text onto each row whose name matches. Only the first step lets
 * errors escape; the other two swallow failures, so the list still holds whatever was gathered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;

namespace NexusTradeManager
{
    internal class MiningService
    {
        private static readonly HttpClient client = new HttpClient();

        public List<MiningMaterial> Materiali { get; } = new List<MiningMaterial>();

        // Materiali esclusivi del Mining a Terra: non vengono aggiunti tra i materiali
        // UEX assenti da mining.json.
        internal static readonly HashSet<string> materialiSoloMiningATerra = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "Aphorite", "Beradom", "Carinite", "Dolivine", "Feynmaline", "Glacosite", "Hadanite", "Jaclium", "Janalite", "Sadaryx",
        };

        public async Task Carica()
        {
            // Clearing first means a repeat call rebuilds rather than duplicates. If the download
            // below throws, the list is left empty.
            Materiali.Clear();

            var json = await client.GetStringAsync(Impostazioni.UrlMining);
            var lista = JsonSerializer.Deserialize<List<MiningMaterial>>(json);

            // Rows with Signature 0 or less are dropped, including those whose JSON lacks the key
            // and keep the default 0.
            if (lista != null)
                Materiali.AddRange(lista.Where(m => m.Signature > 0));

            try
            {
                var noti = await MiningLocationService.NomiConosciuti();
                var presenti = new HashSet<string>(Materiali.Select(m => m.Materiale), StringComparer.OrdinalIgnoreCase);
                foreach (var nome in noti)
                {
                    // Case-insensitive checks against existing names and the ground-only set.
                    // Adding to presenti below keeps each name from being appended twice.
                    if (presenti.Contains(nome) || materialiSoloMiningATerra.Contains(nome)) continue;

                    Materiali.Add(new MiningMaterial
                    {
                        Materiale = nome,
                        Tier = "?",
                        CraftingUse = "N/D (materiale nuovo, non ancora catalogato)",
                        X2 = 0, X3 = 0, X4 = 0, X5 = 0,
                        Icona = "",
                    });
                    presenti.Add(nome);
                }
            }
            catch
            {
                // UEX non raggiunto: restano i soli materiali di mining.json.
            }

            try
            {
                // Runs after the additions, so the new rows can get locations too. A row with no
                // matching key keeps "N/D".
                var locazioni = await MiningLocationService.Carica();
                foreach (MiningMaterial m in Materiali)
                {
                    if (locazioni.TryGetValue(m.Materiale, out var info))
                    {
                        m.Location = info.Breve;
                        m.LocationCompleta = info.Completa;
                    }
                }
            }
            catch
            {
                // UEX non raggiunto: la location resta "N/D".
            }
        }
    }
}
