/*
 * Partial piece of the main form holding static refining and material lookup tables, label helpers
 * and loaders that fill the material and refining-method combo boxes. The two material loaders
 * fetch the commodity list from UexApi, parse its JSON "data" array and rebuild their combo box
 * items as "id - name" strings. The method loader copies the static refining table into the form's
 * metodiRaffinazione list and then lists the names. Two small row classes hold trade and route
 * values.
 */
using System.Data;
using System.Diagnostics;
using System.Text;
using System.Text.Json;

namespace NexusTradeManager
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Keys match case-insensitively; both spellings give the same minimum of 245.
        /// </summary>
        private static readonly Dictionary<string, int> qualitaMinimaPerMateriale = new(StringComparer.OrdinalIgnoreCase) { { "Quantanium", 245 }, { "Quantainium", 245 } };
        /// <summary>
        /// Per-method yield fraction for construction material, keyed by refining method name, e.g.
        /// Dinyx Solventation gives 0.20.
        /// </summary>
        private static readonly Dictionary<string, decimal> resaRealeConstructionMaterialPerMetodo = new(StringComparer.OrdinalIgnoreCase) { { "Kazen Winnowing", 0.14m }, { "Cormack Method", 0.14m }, { "XCR Reaction", 0.14m }, { "Dinyx Solventation", 0.20m }, { "Ferron Exchange", 0.20m }, { "Pyrometric Chromalysis", 0.20m }, { "Thermonatic Deposition", 0.17m }, { "Electrostarolysis", 0.17m }, { "Gaskin Process", 0.17m } };
        private static readonly HashSet<string> materialiSenzaQualita = new(StringComparer.OrdinalIgnoreCase) { "Construction Material Rubble", "Construction Material Pebbles", "Construction Material Salvage" };
        /// <summary>
        /// Refining methods with three integer ratings each, used as the fixed source for the
        /// method combo box.
        /// </summary>
        private static readonly List<(string Metodo, int Volume, int Instability, int Resistance)> metodiRaffinazioneWiki = new()
        {
            ("Cormack Method", 1, 2, 3),
            ("Dinyx Solventation", 3, 1, 0),
            ("Electrostarolysis", 2, 2, 2),
            ("Ferron Exchange", 3, 2, 1),
            ("Gaskin Process", 2, 3, 3),
            ("Kazen Winnowing", 1, 1, 2),
            ("Pyrometric Chromalysis", 3, 3, 1),
            ("Thermonatic Deposition", 2, 1, 1),
            ("XCR Reaction", 1, 3, 3),
        };
        private static readonly string[] materialiExtraRaffinabili = { "Construction Material Rubble", "Construction Material Pebbles", "Construction Material Salvage" };

        /// <summary>
        /// Each Label helper below returns the same result, the short name of the statistic's
        /// material, so they differ only in which chart or list calls them.
        /// </summary>
        private string LabelTopBottom(StatisticaMateriale x) => GetShortName(x.Nome);

        private string LabelTopSell(StatisticaMateriale x) => GetShortName(x.Nome);
        private string LabelTopInvestimento(StatisticaMateriale x) => GetShortName(x.Nome);

        private string LabelTopByProfitBuySell(StatisticaMateriale x) => GetShortName(x.Nome);
        private string LabelTopProfitto(StatisticaMateriale x) => GetShortName(x.Nome);

        /// <summary>
        /// Expects a rating from 0 to 3, since outside that range one repeat count is negative and
        /// the string constructor throws; e.g. 2 gives "★★☆".
        /// </summary>
        internal static string GetRatingStars(int rating) => new string('★', rating) + new string('☆', 3 - rating);

        private async Task CaricaMaterialiStatistiche()
        {
            try
            {
                var json = await UexApi.GetCommodities();
                using var doc = JsonDocument.Parse(json);
                // Items are cleared before the loop so a reload replaces rather than appends
                // entries.
                cmbStatMateriale.Items.Clear();
                // GetProperty throws if "data", "name" or "id" is missing, and the catch below
                // then shows the message.
                foreach (var item in doc.RootElement.GetProperty("data").EnumerateArray())
                {
                    string nome = item.GetProperty("name").GetString();
                    int id = item.GetProperty("id").GetInt32();
                    cmbStatMateriale.Items.Add(id + " - " + nome);
                }
                // An empty list leaves no selection rather than setting index 0 on nothing.
                if (cmbStatMateriale.Items.Count > 0)
                    cmbStatMateriale.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private async Task CaricaMateriali()
        {
            try
            {
                var json = await UexApi.GetCommodities();
                using var doc = JsonDocument.Parse(json);
                cmbMateriale.Items.Clear();
                foreach (var item in doc.RootElement.GetProperty("data").EnumerateArray())
                {
                    string nome = item.GetProperty("name").GetString();
                    int id = item.GetProperty("id").GetInt32();
                    cmbMateriale.Items.Add(id + " - " + nome);
                }
                if (cmbMateriale.Items.Count > 0)
                    cmbMateriale.SelectedIndex = 0;

                // Built after the items are filled, so suggestions mirror the combo's "id - name"
                // entries exactly.
                var autoComplete = new AutoCompleteStringCollection();
                foreach (var voce in cmbMateriale.Items)
                    autoComplete.Add(voce.ToString());
                cmbMateriale.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                cmbMateriale.AutoCompleteSource = AutoCompleteSource.CustomSource;
                cmbMateriale.AutoCompleteCustomSource = autoComplete;
            }
            catch (Exception ex)
            {
                // Shows the full exception text including stack trace, unlike the statistics
                // loader which shows only the message.
                MessageBox.Show(ex.ToString());
            }
        }

        private async Task CaricaMetodiRaffinazione()
        {
            try
            {
                cmbMetodoRaffinazione.Items.Clear();
                // Clearing both the combo box and the list first keeps combo indexes aligned with
                // metodiRaffinazione entries.
                metodiRaffinazione.Clear();
                metodiRaffinazione.AddRange(metodiRaffinazioneWiki);
                foreach (var metodo in metodiRaffinazione)
                    cmbMetodoRaffinazione.Items.Add(metodo.nome);
                if (cmbMetodoRaffinazione.Items.Count > 0)
                    cmbMetodoRaffinazione.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Errore caricamento metodi raffinazione: " + ex.Message);
            }
        }

        /// <summary>
        /// One trade row with type, location, price and SCU quantity.
        /// </summary>
        private class RigaTrade
        {
            public string Tipo { get; set; }
            public string Location { get; set; }
            public decimal Prezzo { get; set; }
            public decimal Scu { get; set; }
        }

        /// <summary>
        /// One route row, with material, buy and sell strings defaulting to empty so they are never
        /// null.
        /// </summary>
        private class RigaRotta
        {
            public string Materiale { get; set; } = "";
            public string Acquisto { get; set; } = "";
            public string Vendita { get; set; } = "";
            public decimal PrezzoAcquisto { get; set; }
            public decimal Profitto { get; set; }
        }
    }
}
