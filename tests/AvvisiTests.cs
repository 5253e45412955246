/*
 * Checks the two start-up notices. The news dialog shows once per VersioneNovita, which is
 * remembered in a text file under LocalApplicationData. The update notice carries the current and
 * latest versions, the changelog and the download link. It also checks that
 * AggiornamentoService.Controlla reports an update only for a newer, parseable version. For an
 * older version, a non-version, invalid JSON or a missing file it reports none without throwing.
 * Tests run one at a time, so their changes to the file and the environment variable do not
 * collide.
 */
using System.Net;
using System.Text;

namespace NexusTradeManager.Tests
{
    public class AvvisiTests
    {
        private static readonly string FileNovita = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "NexusTradeManager", "novita_mostrate.txt");

        [Fact]
        public void Novita_MostrataAlPrimoAvvio_PoiNonPiu()
        {
            // Removing the marker file makes this the first start for the news.
            File.Delete(FileNovita);
            using (var aiuto = new Aiuto(mostra: true))
            {
                string novita = aiuto.Dialoghi.Single(d => d.StartsWith("FrmNovita"));
                Assert.Contains("Novità della versione " + NovitaService.VersioneNovita, novita);
                Assert.Contains("Controllo automatico di nuovi aggiornamenti", novita);
            }
            // After the dialog has shown, the file records the version, so nothing is pending.
            Assert.False(NovitaService.DaMostrare());

            using (var aiuto = new Aiuto(mostra: true))
                Assert.DoesNotContain(aiuto.Dialoghi, d => d.StartsWith("FrmNovita"));

            // An older recorded version makes the news due again. The same version, padded with
            // blanks and upper-cased, does not, so the comparison trims the text and ignores case.
            File.WriteAllText(FileNovita, " 1.2.7 ");
            Assert.True(NovitaService.DaMostrare());
            File.WriteAllText(FileNovita, " " + NovitaService.VersioneNovita.ToUpper() + "\n");
            Assert.False(NovitaService.DaMostrare());
        }

        [Fact]
        public void Aggiornamento_AvvisoConVersioniChangelogEDownload()
        {
            // Marks the news as seen, so that the update notice is the only dialog checked here.
            NovitaService.SegnaComeMostrate();
            using var aiuto = new Aiuto(mostra: true);
            string avviso = aiuto.Dialoghi.Single(d => d.StartsWith("FrmAggiornamentoDisponibile"));
            // The current version appears in four-part form, while the server returns the
            // three-part 1.3.0.
            Assert.Contains("Versione attuale: 1.2.8.0", avviso);
            Assert.Contains("Ultima versione: 1.3.0", avviso);
            Assert.Contains("Nuovi dati di raffinazione", avviso);
            Assert.Contains("Download: http://127.0.0.1:8765/download/", avviso);

            // Each of the notice's buttons only closes it: none may end the program.
            using var notizia = new FrmAggiornamentoDisponibile(Aiuto.Completa(AggiornamentoService.Controlla()));
            foreach (Button pulsante in notizia.Controls.OfType<Button>())
                Aiuto.Evento(pulsante, "OnClick", EventArgs.Empty);
            Assert.Equal(DialogResult.OK, notizia.DialogResult);
        }

        [Fact]
        public void Controlla_SoloUnaVersionePiuNuovaEDisponibile()
        {
            Assert.True(Aiuto.Completa(AggiornamentoService.Controlla()).Disponibile);

            string originale = Environment.GetEnvironmentVariable("NEXUS_URL_AGGIORNAMENTI");
            var server = new HttpListener();
            server.Prefixes.Add("http://127.0.0.1:8799/");
            server.Start();
            try
            {
                // Controlla is started before GetContext, because GetContext blocks until the
                // request arrives; the reverse order would hang. The response is closed before
                // messages are pumped until the task completes.
                InfoAggiornamento Con(string json)
                {
                    var compito = AggiornamentoService.Controlla();
                    var contesto = server.GetContext();
                    var corpo = Encoding.UTF8.GetBytes(json);
                    contesto.Response.OutputStream.Write(corpo, 0, corpo.Length);
                    contesto.Response.Close();
                    return Aiuto.Completa(compito);
                }
                Environment.SetEnvironmentVariable("NEXUS_URL_AGGIORNAMENTI", "http://127.0.0.1:8799/version.json");
                var vecchia = Con("{\"latest_version\": \"1.2.7\", \"changelog\": \"vecchio\"}");
                Assert.False(vecchia.Disponibile);
                Assert.Equal("vecchio", vecchia.Changelog);
                Assert.False(Con("{\"latest_version\": \"prossima\"}").Disponibile);
                Assert.False(Con("non json").Disponibile);

                // Requests a file the local server does not have. The result reports no update and
                // an empty, not null, latest version.
                Environment.SetEnvironmentVariable("NEXUS_URL_AGGIORNAMENTI", originale.Replace("version.json", "manca.json"));
                var irraggiungibile = Aiuto.Completa(AggiornamentoService.Controlla());
                Assert.False(irraggiungibile.Disponibile);
                Assert.Equal("", irraggiungibile.VersioneUltima);
            }
            finally
            {
                // Restores the variable and stops the listener, so later tests reach the usual
                // server.
                Environment.SetEnvironmentVariable("NEXUS_URL_AGGIORNAMENTI", originale);
                server.Stop();
            }
        }
    }
}
