/*
 * Checks a remote JSON document for a newer release and compares it with the running assembly's
 * version. Controlla reads the local version, downloads the text with one shared HttpClient and
 * reads three string properties. It sets Disponibile only when the remote version parses and is
 * strictly greater. Any failure leaves the defaults, so callers get an object rather than an
 * exception.
 */
using System;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;

namespace NexusTradeManager
{
    internal class InfoAggiornamento
    {
        public bool Disponibile { get; set; }

        public string VersioneAttuale { get; set; } = "";

        public string VersioneUltima { get; set; } = "";

        public string UrlDownload { get; set; } = "";

        public string Changelog { get; set; } = "";
    }

    internal static class AggiornamentoService
    {
        private static readonly HttpClient client = new HttpClient();

        private static string UrlVersionJson => Impostazioni.UrlAggiornamenti;

        public static async Task<InfoAggiornamento> Controlla()
        {
            var versioneAttuale = System.Reflection.Assembly
                .GetExecutingAssembly()
                .GetName()
                .Version ?? new Version(0, 0, 0, 0);

            var risultato = new InfoAggiornamento
            {
                VersioneAttuale = versioneAttuale.ToString()
            };

            // Download, parse or read failures jump to the empty catch, leaving the fields already
            // set.
            try
            {
                string json = await client.GetStringAsync(UrlVersionJson);
                var doc = JsonDocument.Parse(json);
                var root = doc.RootElement;

                // A missing property or JSON null gives an empty string; a non-string value makes
                // GetString throw into the catch.
                string versioneUltima = root.TryGetProperty("latest_version", out var v) ? v.GetString() ?? "" : "";
                string urlDownload = root.TryGetProperty("download_url", out var u) ? u.GetString() ?? "" : "";
                string changelog = root.TryGetProperty("changelog", out var c) ? c.GetString() ?? "" : "";

                risultato.VersioneUltima = versioneUltima;
                risultato.UrlDownload = urlDownload;
                risultato.Changelog = changelog;

                if (Version.TryParse(versioneUltima, out var versioneRemota))
                {
                    risultato.Disponibile = versioneRemota > versioneAttuale;
                }
            }
            catch
            {
                // Nessun errore visibile, app normale
            }

            return risultato;
        }
    }
}
