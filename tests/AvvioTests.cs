/*
 * Checks start-up. Database.Initialize creates the Materials table in the per-user SQLite file. A
 * new frmMain has its six tabs in a fixed order and fills both commodity combos. Materials added
 * through Database come back newest first. Both tests use the same file on disk, so rows from
 * earlier runs remain.
 */
using System.Data.SQLite;

namespace NexusTradeManager.Tests
{
    public class AvvioTests
    {
        [Fact]
        public void Avvio_CreaMaterialsApreSeiTabERiempieLeListe()
        {
            Database.Initialize();
            string db = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "NexusTradeManager", "NexusTrade.db");
            using (var conn = new SQLiteConnection($"Data Source={db};Version=3;"))
            {
                conn.Open();
                // ExecuteScalar gives null when no table matches, so a missing table fails the
                // assertion rather than throwing.
                var tabella = new SQLiteCommand("SELECT name FROM sqlite_master WHERE type = 'table' AND name = 'Materials'", conn).ExecuteScalar();
                Assert.Equal("Materials", tabella);
            }

            using var aiuto = new Aiuto();
            var tab = aiuto.Trova<TabControl>("tabControl1");
            Assert.Equal(new[] { "Trading", "Rotte", "Statistiche", "Mining", "Mining Terra", "Raffinazione" },
                tab.TabPages.Cast<TabPage>().Select(t => t.Text));

            var cmbMateriale = aiuto.Trova<ComboBox>("cmbMateriale");
            var cmbStat = aiuto.Trova<ComboBox>("cmbStatMateriale");
            // The combos fill asynchronously, so messages are pumped until both have items.
            Aiuto.Attendi(() => cmbMateriale.Items.Count > 0 && cmbStat.Items.Count > 0);
            Assert.Equal("1 - Gold", cmbMateriale.Items[0]);
            // Index 16 is the seventeenth item, which agrees with the "17 -" prefix.
            Assert.Equal("17 - Distilled Spirits", cmbStat.Items[16]);
            // The autocomplete list holds one entry per combo item.
            Assert.Equal(cmbMateriale.Items.Count, cmbMateriale.AutoCompleteCustomSource.Count);
        }

        [Fact]
        public void Database_AggiungiMateriale_CaricaMaterialiPiuRecentiPrima()
        {
            Database.Initialize();
            Database.AggiungiMateriale("Primo 'test'", 10, 12);
            Database.AggiungiMateriale("Secondo", 20.5, 25);

            var righe = Database.CaricaMateriali().Rows;
            // "Secondo" was added last, so it comes first. Older rows from earlier runs sort after
            // both.
            Assert.Equal("Secondo", righe[0]["Materiale"]);
            Assert.Equal(20.5, righe[0]["BuyPrice"]);
            Assert.Equal("Primo 'test'", righe[1]["Materiale"]);
        }
    }
}
