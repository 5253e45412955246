using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;

namespace NexusTradeManager
{
    // Mappa le location della minazione (star system / pianeta / luna / orbita) dai dati
    // live di UEX Corporation (api.uexcorp.uk).
    //
    // Il record di ogni commodity contiene gli ID delle location (ids_star_systems,
    // ids_planets, ecc.), che si risolvono tramite le tabelle lookup pubbliche di UEX
    // (star_systems, planets, moons, orbits). Alcuni record usano piu' ID separati da
    // virgola (es. "17,24,31").
    internal static class MiningLocationService
    {
        private static readonly HttpClient client = new HttpClient();

        // Varianti di nome con cui lo stesso materiale puo' essere cercato.
        private static readonly Dictionary<string, string[]> aliasNomi =
            new Dictionary<string, string[]>(System.StringComparer.OrdinalIgnoreCase)
            {
                { "Quantainium", new[] { "Quantanium" } },
            };

        private static Dictionary<string, MiningLocationInfo>? cache;
        // Tutti i nomi presenti nelle commodities UEX con is_raw=1 e is_extractable=1
        // oppure is_mineral=1.
        // Serve a MiningService per integrare i materiali assenti da mining.json.
        private static HashSet<string>? nomiConosciuti;

        // star_systems / planets / moons / orbits sono tabelle di riferimento che cambiano
        // di rado: lo scarico per associare ID a nome viene fatto una volta sola per sessione.
        public static async Task<Dictionary<string, MiningLocationInfo>> Carica()
        {
            // The first completed call fixes the result for the whole session, even a partial or
            // empty map left by a failed download; concurrent first calls may each download before
            // either sets the cache.
            if (cache != null) return cache;

            var mappa = new Dictionary<string, MiningLocationInfo>(System.StringComparer.OrdinalIgnoreCase);
            var noti = new HashSet<string>(System.StringComparer.OrdinalIgnoreCase);
            try
            {
                // The four lookups are awaited one after another; each returns an empty map on
                // failure, so their IDs simply drop out instead of aborting the load.
                var lookupSistemi = await CaricaLookup("star_systems");
                var lookupPianeti = await CaricaLookup("planets");
                var lookupLune = await CaricaLookup("moons");
                var lookupOrbite = await CaricaLookup("orbits");

                var risposta = await client.GetStringAsync(Impostazioni.UrlUex + "commodities");
                var root = JsonDocument.Parse(risposta).RootElement;
                var data = root.GetProperty("data");

                foreach (var item in data.EnumerateArray())
                {
                    // Estraibile in gioco OPPURE minerale.
                    if (!LeggiFlagInt(item, "is_raw")) continue;
                    // Both conditions must hold: is_raw must be 1, and then is_extractable or
                    // is_mineral must be 1. A flag sent as a string or missing counts as 0.
                    if (!LeggiFlagInt(item, "is_extractable") && !LeggiFlagInt(item, "is_mineral")) continue;

                    // Names such as "Quantainium (Raw)" are cut at the first " (" so every variant
                    // lands on one key.
                    string nome = NormalizzaNome(item.GetProperty("name").GetString() ?? "");
                    if (string.IsNullOrWhiteSpace(nome)) continue;
                    noti.Add(nome);
                    // Known names also get their aliases, so a search by the alternate spelling
                    // finds the material.
                    if (aliasNomi.TryGetValue(nome, out var varianti))
                        foreach (var altro in varianti) noti.Add(altro);

                    var sistemi = RisolviIds(item, "ids_star_systems", lookupSistemi);
                    var corpi = new List<string>();
                    corpi.AddRange(RisolviIds(item, "ids_planets", lookupPianeti));
                    corpi.AddRange(RisolviIds(item, "ids_moons", lookupLune));
                    corpi.AddRange(RisolviIds(item, "ids_orbits", lookupOrbite));
                    // The same body can appear under planets, moons and orbits; duplicates are
                    // dropped while the first-seen order is kept.
                    corpi = corpi.Distinct().ToList();

                    // A material with no resolvable location stays in the known names but gets no
                    // map entry, so its Location keeps "N/D".
                    if (sistemi.Count == 0 && corpi.Count == 0) continue;

                    var info = CostruisciRiepilogo(sistemi, corpi);
                    // The first record for a normalized name wins; later records with the same
                    // base name are ignored.
                    if (!mappa.ContainsKey(nome)) mappa[nome] = info;
                    if (aliasNomi.TryGetValue(nome, out var aka))
                        foreach (var alt in aka)
                            if (!mappa.ContainsKey(alt)) mappa[alt] = info;
                }
            }
            catch
            {
                // Rete assente o UEX non raggiungibile/cambiato formato: si tiene
                // quanto raccolto finora (la tab Minazione funziona comunque senza location).
            }

            // Reached after a failure as well, so a partial map is cached and never retried in
            // this session.
            cache = mappa;
            nomiConosciuti = noti;
            return mappa;
        }

        // Nomi normalizzati (is_raw + estraibile o minerale) presenti su UEX - usato da
        // MiningService per integrare i materiali assenti da mining.json.
        public static async Task<HashSet<string>> NomiConosciuti()
        {
            // Triggers the full load when called first; afterwards it reads the cached set.
            if (nomiConosciuti == null) await Carica();
            return nomiConosciuti ?? new HashSet<string>(System.StringComparer.OrdinalIgnoreCase);
        }

        private static async Task<Dictionary<int, string>> CaricaLookup(string risorsa)
        {
            var mappa = new Dictionary<int, string>();
            try
            {
                var risposta = await client.GetStringAsync(Impostazioni.UrlUex + risorsa);
                var root = JsonDocument.Parse(risposta).RootElement;
                var data = root.GetProperty("data");
                foreach (var item in data.EnumerateArray())
                {
                    // A later row with the same id overwrites the earlier one; rows with an empty
                    // name are skipped.
                    int id = item.GetProperty("id").GetInt32();
                    string nome = item.GetProperty("name").GetString() ?? "";
                    if (!string.IsNullOrWhiteSpace(nome)) mappa[id] = nome;
                }
            }
            catch
            {
                // Lookup non disponibile: gli ID non risolti non vengono mostrati,
                // la tab resta comunque utilizzabile con gli altri materiali/sistemi.
            }
            return mappa;
        }

        /// <summary>
        /// Expects a comma-separated string such as "17,24,31"; any other JSON kind, an unparsable
        /// piece or an unknown ID yields nothing for that piece.
        /// </summary>
        private static List<string> RisolviIds(JsonElement item, string proprieta, Dictionary<int, string> mappa)
        {
            var nomi = new List<string>();
            if (!item.TryGetProperty(proprieta, out var el)) return nomi;
            if (el.ValueKind != JsonValueKind.String) return nomi;

            string? valore = el.GetString();
            if (string.IsNullOrWhiteSpace(valore)) return nomi;

            foreach (var pezzo in valore.Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries))
            {
                if (int.TryParse(pezzo.Trim(), out int id) && mappa.TryGetValue(id, out var nome))
                    if (!nomi.Contains(nome)) nomi.Add(nome);
            }
            return nomi;
        }

        private static bool LeggiFlagInt(JsonElement item, string proprieta)
        {
            if (!item.TryGetProperty(proprieta, out var el)) return false;
            return el.ValueKind == JsonValueKind.Number && el.GetInt32() == 1;
        }

        private static string NormalizzaNome(string nome)
        {
            // p > 0 keeps a name that starts with " (" intact instead of emptying it.
            int p = nome.IndexOf(" (", System.StringComparison.Ordinal);
            if (p > 0) nome = nome.Substring(0, p);
            return nome.Trim();
        }

        /// <summary>
        /// Example: five bodies A..E give short "Stanton &gt; A, B, C (+2)" and full "Stanton &gt;
        /// A, B, C, D, E"; with no bodies both texts equal the system text.
        /// </summary>
        private static MiningLocationInfo CostruisciRiepilogo(List<string> sistemi, List<string> corpi)
        {
            string sistemaTesto = sistemi.Count > 0 ? string.Join("/", sistemi) : "Sistema sconosciuto";

            if (corpi.Count == 0)
                return new MiningLocationInfo(sistemaTesto, sistemaTesto);

            string completa = sistemaTesto + " > " + string.Join(", ", corpi);
            var primi = corpi.Take(3).ToList();
            string breveCorpi = string.Join(", ", primi);
            if (corpi.Count > 3) breveCorpi += " (+" + (corpi.Count - 3) + ")";
            string breve = sistemaTesto + " > " + breveCorpi;
            return new MiningLocationInfo(breve, completa);
        }
    }
}
