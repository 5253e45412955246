/*
 * Builds and runs the main trading window. The constructor lays out and themes the grids, each
 * tab's data is fetched when the tab is first selected, and the refining lists are filled in the
 * Load handler. Market statistics come from a JSON price response whose data array is reduced to a
 * best buy and a best sell price. The mining grid is filtered in place by hiding rows rather than
 * rebinding, and typed material names are matched against combo box items in stages, from exact to
 * partial. Pixel sizes pass through Scala so widths and header heights follow the screen DPI, and
 * startup ends with two optional dialogs, each wrapped in its own try/catch.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Text.Json;
using System.Data.SQLite;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using LiveChartsCore;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.Painting;
using SkiaSharp;

namespace NexusTradeManager
{
    public partial class frmMain : Form
    {
        private decimal migliorSellGlobale = 0;
        /// <summary>
        /// Never reset here, so the statistics load runs at most once per form, even if it fails.
        /// </summary>
        private bool statisticheGiaCaricate = false;
        private TabPage tabPageMiningTerra;
        private DataGridView dgvMiningTerra;
        /// <summary>
        /// The same once-only rule as statisticheGiaCaricate, applied to the tab whose load is
        /// CaricaMiningTerra.
        /// </summary>
        private bool miningTerraGiaCaricato = false;

        private System.ComponentModel.IContainer components;
        private TabControl tabControl1;
        private TabPage tabPageMateriali;
        private TabPage tabPageRotte;
        private TabPage tabPageCalcolatore;
        private TabPage tabPageImpostazioni;
        private DataGridView dgvMateriali;
        private Panel pnlMateriali;
        private Label labelMateriale;
        private Label lblTitolo;
        private Button btnAggiungi;
        private PictureBox pictureBox1;
        private ComboBox cmbMateriale;
        private Label label1;
        private Label lblProfitto;
        private Label labelSCU;
        private TextBox txtSCU;
        private DataGridView dgvRotte;
        private Button btnRotte;
        private Label lblStatoRotte;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private PictureBox pictureBox4;
        private Label lblCapacitaNave;
        private Label labelSCURotte;
        private TextBox txtScuRotte;
        private Label labelInvestimento;
        private Label lblInvestimento;
        private Label labelScuEffettivi;
        private Label lblScuEffettivi;
        private TabPage tabPageNavi;
        private ComboBox cmbStatMateriale;
        private LiveChartsCore.SkiaSharpView.WinForms.CartesianChart cartesianChart1;
        private Label lblStatoStatistiche;
        private Button btnCaricaStatistiche;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private Label lblValore1;
        private Label lblTitolo1;
        private Label lblTitolo2;
        private Label lblValore2;
        private Label lblTitolo3;
        private Label lblValore3;
        private Label lblTitolo4;
        private TableLayoutPanel tlpGrafici;
        private Label lblValore4;
        private LiveChartsCore.SkiaSharpView.WinForms.CartesianChart cartesianChart2;
        private LiveChartsCore.SkiaSharpView.WinForms.CartesianChart cartesianChart3;
        private LiveChartsCore.SkiaSharpView.WinForms.CartesianChart cartesianChart4;
        private LiveChartsCore.SkiaSharpView.WinForms.CartesianChart cartesianChart5;
        private Button btnMostraTutto;
        private TextBox txtRicercaMining;
        private Label lblSuggerimentoMining;
        private Label lblRicercaMining;
        private DataGridView dgvMining;
        private DataGridViewTextBoxColumn colIcona;
        private DataGridViewTextBoxColumn colSignature;
        private DataGridViewTextBoxColumn colMateriale;
        private DataGridViewTextBoxColumn colTier;
        private DataGridViewTextBoxColumn colCraft;
        private DataGridViewTextBoxColumn colDoveTrovarlo;
        private DataGridViewTextBoxColumn colX2;
        private DataGridViewTextBoxColumn colX3;
        private DataGridViewTextBoxColumn colX4;
        private DataGridViewTextBoxColumn colX5;
        private PictureBox pictureBox5;
        private Label label2;
        private Panel panel5;
        private DataGridViewTextBoxColumn colTipo;
        private DataGridViewTextBoxColumn colLocation;
        private DataGridViewTextBoxColumn colPrezzo;
        private DataGridViewTextBoxColumn colScuTrade;
        private Panel panel6;
        private PictureBox pictureBox7;
        private TabPage tabPageRaffinazione;
        private Label labelMaterialeRaffinazione;
        private ComboBox cmbMaterialeRaffinazione;
        private Label labelScuGrezziRaffinazione;
        private TextBox txtScuGrezziRaffinazione;
        private Label labelPurezzaRaffinazione;
        private TextBox txtPurezzaRaffinazione;
        private Button btnCalcolaRaffinazione;
        private Label lblMetodiInfo;
        private DataGridView dgvRaffinerie;
        private DataGridViewTextBoxColumn colRaffineria;
        private DataGridViewTextBoxColumn colSistemaRaffineria;
        private DataGridViewTextBoxColumn colBonusRaffineria;
        private DataGridViewTextBoxColumn colCapacitaRaffineria;
        private DataGridViewTextBoxColumn colResaStimata;
        private Label labelMetodoRaffinazione;
        private ComboBox cmbMetodoRaffinazione;
        private Label lblInfoMetodoRaffinazione;
        private Panel panel7;
        private PictureBox pictureBox6;

        /// <summary>
        /// Keeps the lowest positive buy price ("---" if there is none) and the highest sell price
        /// across all returned entries. A failure in the request or in parsing is shown in a
        /// message box and leaves both labels unchanged.
        /// </summary>
        async Task CaricaStatistiche(string materiale)
        {
            try
            {
                // Any exception from the request lands in the catch below, as does a missing data
                // property, a non-array data value or a non-numeric price.
                var json = await UexApi.GetCommodityPrices(materiale);

                using var risposta = JsonDocument.Parse(json);

                var dati = risposta.RootElement
                    .GetProperty("data");

                // Starts at decimal.MaxValue so any positive price replaces it; if it still equals
                // MaxValue after the loop, no entry had a positive buy price. Example: buys of 0,
                // 120 and 95 give 95, with the 0 skipped.
                decimal migliorBuy = decimal.MaxValue;
                decimal migliorSell = 0;

                foreach (var item in dati.EnumerateArray())
                {
                    decimal buy = item.GetProperty("price_buy").GetDecimal();

                    decimal sell = item.GetProperty("price_sell").GetDecimal();

                    if (buy > 0 && buy < migliorBuy)
                        migliorBuy = buy;

                    // Sells need no positive test because the running value starts at 0. Sells of
                    // 40 and 150 give 150, and an array with no positive sell shows 0.
                    if (sell > migliorSell)
                        migliorSell = sell;
                }

                // N0 rounds to a whole number and uses the current culture's group separators, so
                // 1234.6 shows as 1,235 in an English culture.
                lblValore1.Text = migliorBuy == decimal.MaxValue ? "---" : migliorBuy.ToString("N0");
                lblValore2.Text = migliorSell.ToString("N0");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {

        }

        private void btnMostraTutto_Click(object sender, EventArgs e)
        {
            // Clearing the box raises TextChanged, whose empty filter already matches every row;
            // the loop below then makes every committed row visible directly.
            txtRicercaMining.Clear();

            foreach (DataGridViewRow row in dgvMining.Rows)
            {
                // The uncommitted new row at the bottom is left alone, as in the filter handler.
                if (!row.IsNewRow)
                    row.Visible = true;
            }

            // Focus returns to the search box so a new filter can be typed at once.
            txtRicercaMining.Focus();
        }

        /// <summary>
        /// Tests the selected tab against three pages in turn. In the first and third branches, a
        /// return ends the handler once that tab's data has already been requested.
        /// </summary>
        private async void tabControl1_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == tabPageNavi)
            {
                // Carica le statistiche solo la prima volta che si entra nel tab
                if (statisticheGiaCaricate) return;

                // Set before the await, so leaving and re-entering the tab while the load is still
                // running does not start a second load.
                statisticheGiaCaricate = true;

                await CaricaStatisticheComplete();
            }

            if (tabControl1.SelectedTab == tabPageCalcolatore)
            {
                // Unlike the other two tabs, this one has no once-only flag, so CaricaMining is
                // awaited on every selection of the tab.
                await CaricaMining();
            }

            if (tabControl1.SelectedTab == tabPageMiningTerra)
            {
                if (miningTerraGiaCaricato) return;

                miningTerraGiaCaricato = true;

                await CaricaMiningTerra();
            }
        }

        private void txtRicercaMining_TextChanged(object sender, EventArgs e)
        {
            // Lowercased once here and compared with lowercased cell text, which gives a
            // case-insensitive substring match. An empty or all-blank box matches every row,
            // because Contains with an empty string is true. Example: typing " GOL" keeps rows
            // whose material contains "gol", such as Gold.
            string filtro = txtRicercaMining.Text.Trim().ToLower();

            // The currency manager tracks the current position in the grid's bound source; its
            // binding is suspended around the visibility changes below.
            var bm = (CurrencyManager)BindingContext[dgvMining.DataSource];

            // A null cell value counts as an empty name, which only an empty filter keeps.
            bool Tenuta(DataGridViewRow riga) =>
                (riga.Cells["colMateriale"].Value?.ToString()?.ToLower() ?? "").Contains(filtro);

            // Mono, unlike .NET, ignores SuspendBinding and will not hide the row at the manager's
            // position: a current row that the filter hides first hands its place to the first row
            // that stays.
            DataGridViewRow? prima = dgvMining.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => !r.IsNewRow && Tenuta(r));
            // Moving the current cell first means the row the manager points at is one that stays
            // visible, so hiding the old current row later does not clash with the position.
            if (dgvMining.CurrentRow != null && !Tenuta(dgvMining.CurrentRow) && prima != null)
                dgvMining.CurrentCell = prima.Cells["colMateriale"];

            // Sospende gli aggiornamenti
            bm.SuspendBinding();

            foreach (DataGridViewRow row in dgvMining.Rows)
            {
                // The uncommitted new row is skipped rather than tested against the filter.
                if (row.IsNewRow) continue;

                try
                {
                    row.Visible = Tenuta(row);
                }
                catch (InvalidOperationException)
                {
                    // No row stays: Mono keeps the row at the manager's position shown.
                }
            }

            // Riattiva gli aggiornamenti
            bm.ResumeBinding();
        }

        /// <summary>
        /// Names of up to three characters come back uppercased as they are, symbols included, so
        /// "A/V" stays "A/V". Longer names keep only their first three letters, skipping
        /// punctuation and spaces: "Xa'Pyen" gives "XAP". A longer name with fewer than three
        /// letters yields a shorter result, and null or blank input yields an empty string.
        /// </summary>
        private string GetAcronym(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
                return "";

            name = name.Trim();

            if (name.Length <= 3)
                return name.ToUpper();

            // Prende le prime 3 lettere
            return new string(name
                .Where(char.IsLetter)
                .Take(3)
                .ToArray()).ToUpper();
        }

        /// <summary>
        /// Only three names change: "Osoian Hides", "Audio-Visual Equipment" and "Gasping Weevil
        /// Eggs". The other listed names map to themselves, and any unlisted name is returned
        /// unchanged; matching is exact and case-sensitive.
        /// </summary>
        private string GetShortName(string name)
        {
            return name switch
            {
                "Carbon" => "Carbon",
                "Diamond" => "Diamond",
                "Hydrogen" => "Hydrogen",
                "Waste" => "Waste",
                "Osoian Hides" => "Osoian",
                "Gold" => "Gold",
                "Tritium" => "Tritium",
                "Xa'Pyen" => "Xa'Pyen",
                "Audio-Visual Equipment" => "A/V Equip.",
                "Gasping Weevil Eggs" => "Weevil Eggs",
                _ => name
            };
        }

        // Per ogni metodo: (nome, resa, costo, velocita') - dati SC Wiki.
        private List<(string nome, int resaPct, int costo, int velocita)> metodiRaffinazione = new();

        // Fonte dei rating metodi - stampata nell'app insieme ai valori
        private const string FonteMetodiRaffinazione = "SC Wiki (starcitizen.tools), agg. 09/09/2026 - verificato post 4.10.1";

        /// <summary>
        /// Order matters here. InitializeComponent must run first because every later step touches
        /// designer-created controls, and ApplicaTemaNexus looks up dgvMateriali columns by name,
        /// so those columns must already exist.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();

            CreaTabMiningTerra();

            // This grid's designer columns are dropped and replaced by seven text columns. The
            // first argument of each Add is the name used to address cells; the second is the
            // visible header.
            dgvRotte.Columns.Clear();
            dgvRotte.Columns.Add("Materiale", "Merce");
            dgvRotte.Columns.Add("SCUNave", "SCU Nave");
            dgvRotte.Columns.Add("Acquisto", "Acquisto");
            dgvRotte.Columns.Add("PrezzoAcquisto", "Prezzo Acquisto X SCU");
            dgvRotte.Columns.Add("Investimento", "Investimento");
            dgvRotte.Columns.Add("Vendita", "Vendita");
            dgvRotte.Columns.Add("ProfittoTotale", "Profitto Totale");

            // ReadOnly together with EditProgrammatically keeps users from editing cells, so
            // values change only through code.
            dgvMateriali.ReadOnly = true;
            dgvMateriali.EditMode = DataGridViewEditMode.EditProgrammatically;
            dgvMateriali.AllowUserToResizeColumns = false;
            dgvRotte.AllowUserToResizeColumns = false;
            dgvMateriali.AllowUserToResizeRows = false;
            dgvRotte.AllowUserToResizeRows = false;
            dgvRotte.ReadOnly = true;
            dgvRotte.EditMode = DataGridViewEditMode.EditProgrammatically;
            // ApplicaTemaNexus styles only the form and dgvMateriali; the two blocks below repeat
            // the same palette for dgvRotte and dgvRaffinerie.
            ApplicaTemaNexus();

            dgvRotte.BackgroundColor =
                Color.FromArgb(35, 35, 35);

            dgvRotte.BorderStyle =
                BorderStyle.None;

            dgvRotte.GridColor =
                Color.FromArgb(70, 70, 70);

            dgvRotte.EnableHeadersVisualStyles = false;

            dgvRotte.ColumnHeadersDefaultCellStyle.BackColor =
                Color.FromArgb(0, 120, 215);

            dgvRotte.ColumnHeadersDefaultCellStyle.ForeColor =
                Color.White;

            dgvRotte.ColumnHeadersDefaultCellStyle.Font =
                new Font("Segoe UI", 9F, FontStyle.Bold);

            // Header height is given in 96-DPI pixels and then scaled, so at 144 DPI Scala(32)
            // returns 48.
            dgvRotte.ColumnHeadersHeight =
                Scala(32);

            dgvRotte.DefaultCellStyle.BackColor =
                Color.FromArgb(45, 45, 45);

            dgvRotte.DefaultCellStyle.ForeColor =
                Color.White;

            dgvRotte.DefaultCellStyle.SelectionBackColor =
                Color.Orange;

            dgvRotte.DefaultCellStyle.SelectionForeColor =
                Color.Black;

            dgvRotte.RowHeadersVisible = false;

            // With adding disabled, the grid has no trailing new row, so every row it shows holds
            // data.
            dgvRotte.AllowUserToAddRows = false;

            dgvRotte.AlternatingRowsDefaultCellStyle.BackColor =
                Color.FromArgb(55, 55, 55);

            dgvRaffinerie.BackgroundColor =
                Color.FromArgb(35, 35, 35);

            dgvRaffinerie.BorderStyle =
                BorderStyle.None;

            dgvRaffinerie.GridColor =
                Color.FromArgb(70, 70, 70);

            dgvRaffinerie.EnableHeadersVisualStyles = false;

            dgvRaffinerie.ColumnHeadersDefaultCellStyle.BackColor =
                Color.FromArgb(0, 120, 215);

            dgvRaffinerie.ColumnHeadersDefaultCellStyle.ForeColor =
                Color.White;

            dgvRaffinerie.ColumnHeadersDefaultCellStyle.Font =
                new Font("Segoe UI", 9F, FontStyle.Bold);

            dgvRaffinerie.ColumnHeadersHeight =
                Scala(32);

            dgvRaffinerie.DefaultCellStyle.BackColor =
                Color.FromArgb(45, 45, 45);

            dgvRaffinerie.DefaultCellStyle.ForeColor =
                Color.White;

            dgvRaffinerie.DefaultCellStyle.SelectionBackColor =
                Color.Orange;

            dgvRaffinerie.DefaultCellStyle.SelectionForeColor =
                Color.Black;

            dgvRaffinerie.AlternatingRowsDefaultCellStyle.BackColor =
                Color.FromArgb(55, 55, 55);

            dgvRaffinerie.RowHeadersVisible = false;
            dgvRaffinerie.AllowUserToResizeColumns = false;
            dgvRaffinerie.AllowUserToResizeRows = false;

            // Both loaders run synchronously inside the constructor, after all grid setup and
            // before the form is shown.
            CaricaMateriali();

            CaricaMaterialiStatistiche();
        }

        private void CreaDashboard()
        {
            Panel panelDashboard =
                new Panel()
                {
                    Name = "pnlMateriali",
                    Size = new Size(200, 90),
                    Location = new Point(20, 30),
                    BackColor = Color.FromArgb(35, 35, 35),
                    BorderStyle = BorderStyle.FixedSingle
                };

            Label label =
                new Label();

            label.Text = "MATERIALI";

            label.Font =
                new Font("Segoe UI", 9, FontStyle.Bold);

            label.ForeColor =
                Color.Silver;

            label.Location =
                new Point(10, 10);

            label.AutoSize = true;

            Label value =
                new Label();

            value.Name = "lblMaterialiAnalizzati";

            value.Text = "0";

            value.Font =
                new Font("Segoe UI", 26, FontStyle.Bold);

            value.ForeColor =
                Color.Orange;

            value.Location =
                new Point(10, 30);

            value.AutoSize = true;

            panelDashboard.Controls.Add(label);
            panelDashboard.Controls.Add(value);
        }

        private void ApplicaTemaNexus()
        {
            this.BackColor =
                Color.FromArgb(45, 45, 45);

            dgvMateriali.BackgroundColor =
                Color.FromArgb(35, 35, 35);

            dgvMateriali.BorderStyle =
                BorderStyle.None;

            dgvMateriali.GridColor =
                Color.FromArgb(70, 70, 70);

            dgvMateriali.EnableHeadersVisualStyles = false;

            dgvMateriali.ColumnHeadersDefaultCellStyle.BackColor =
                Color.FromArgb(0, 120, 215);

            dgvMateriali.ColumnHeadersDefaultCellStyle.ForeColor =
                Color.White;

            dgvMateriali.ColumnHeadersDefaultCellStyle.Font =
                new Font("Segoe UI", 9F, FontStyle.Bold);

            dgvMateriali.ColumnHeadersHeight =
                Scala(35);

            dgvMateriali.DefaultCellStyle.BackColor =
                Color.FromArgb(45, 45, 45);

            dgvMateriali.DefaultCellStyle.ForeColor =
                Color.White;

            dgvMateriali.DefaultCellStyle.SelectionBackColor =
                Color.Orange;

            dgvMateriali.DefaultCellStyle.SelectionForeColor =
                Color.Black;

            dgvMateriali.RowHeadersVisible = false;

            dgvMateriali.AlternatingRowsDefaultCellStyle.BackColor =
                Color.FromArgb(55, 55, 55);

            dgvMateriali.AllowUserToAddRows = false;

            // AutoSizeMode must be None for the fixed Width to hold; under an auto-size mode the
            // grid would recompute the width itself.
            dgvMateriali.Columns["colTipo"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dgvMateriali.Columns["colTipo"].Width = Scala(90);
            dgvMateriali.Columns["colPrezzo"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dgvMateriali.Columns["colPrezzo"].Width = Scala(90);

            dgvMateriali.Columns["colTipo"].HeaderCell.ToolTipText =
                "Acquisto (verde) = location dove COMPRARE il materiale (prezzo più basso)\n" +
                "Vendita (arancione) = location dove VENDERE il materiale (prezzo più alto)";

            dgvMateriali.Columns["colScuTrade"].HeaderCell.ToolTipText =
                "Per l'Acquisto: quante SCU sono disponibili da comprare a quel prezzo.\n" +
                "Per la Vendita: quante SCU il terminal può ancora accettare da te.\n" +
                "\"Magazzino Pieno\" = il terminal è saturo e al momento non compra altro.";

            dgvMateriali.ShowCellToolTips = true;

            // Removing the handler before adding it keeps a single subscription if this method
            // runs more than once, so each tooltip request is answered only once.
            dgvMateriali.CellToolTipTextNeeded -= DgvMateriali_CellToolTipTextNeeded;
            dgvMateriali.CellToolTipTextNeeded += DgvMateriali_CellToolTipTextNeeded;

            // === PULSANTI ARANCIONI ===

            btnAggiungi.BackColor =
                Color.Orange;

            btnAggiungi.ForeColor =
                Color.White;

            btnAggiungi.FlatStyle =
                FlatStyle.Flat;

            btnAggiungi.FlatAppearance.BorderSize = 0;
        }

        /// <summary>
        /// Converts a size designed at 96 DPI to the screen's DPI. Example: at 120 DPI the factor
        /// is 1.25, so 32 becomes 40, while 90 becomes 112.5, which Math.Round's default
        /// round-to-even turns into 112. A Graphics object is created and disposed on every call.
        /// </summary>
        private int Scala(int valorePixel96Dpi)
        {
            using Graphics grafica = CreateGraphics();
            float fattore = grafica.DpiX / 96f;
            return (int)Math.Round(valorePixel96Dpi * fattore);
        }

        /// <summary>
        /// Resolves free text in cmbMateriale to a material name, or returns null if nothing
        /// matches. Only items containing " - " take part, which is why taking element 1 of each
        /// split can never go out of range.
        /// </summary>
        private string? TrovaMaterialeDigitato()
        {
            // Legge il testo digitato dall'utente, rimuove spazi extra
            string testo = cmbMateriale.Text?.Trim() ?? "";

            if (string.IsNullOrWhiteSpace(testo))
                return null;

            // Lista dei materiali validi (quelli nel combobox)
            var materialiValidi = cmbMateriale.Items
                .Cast<object>()
                .Select(i => i.ToString()!)
                .Where(s => s.Contains(" - "))
                .ToList();

            // 1) Cerca corrispondenza esatta (case insensitive)
            var esatto = materialiValidi.FirstOrDefault(s =>
                string.Equals(s, testo, StringComparison.OrdinalIgnoreCase));

            // The second exact test compares only the part after the first " - ", so typing "gold"
            // matches an item whose name part is Gold.
            if (esatto == null)
            {
                // Prova a cercare solo la parte dopo il trattino (es. "Gold", "Carbon")
                esatto = materialiValidi.FirstOrDefault(s =>
                    string.Equals(s.Split(new[] { " - " }, StringSplitOptions.None)[1], testo, StringComparison.OrdinalIgnoreCase));
            }

            // 2) Se non trovato, cerca che contenga il testo (parziale)
            var match = esatto ??
                materialiValidi.FirstOrDefault(s =>
                    s.Split(new[] { " - " }, StringSplitOptions.None)[1].StartsWith(testo, StringComparison.OrdinalIgnoreCase))
                ??
                materialiValidi.FirstOrDefault(s =>
                    s.Split(new[] { " - " }, StringSplitOptions.None)[1].Contains(testo, StringComparison.OrdinalIgnoreCase));

            // The chain above tries, in order: the whole item text, a name part equal to the text,
            // a name part starting with it, then a name part containing it. Within each stage the
            // first item in list order wins, so for "car" a name beginning with Car beats one that
            // only contains it.
            if (match == null)
                return null;

            // Imposta il testo visibile nella casella al valore trovato
            cmbMateriale.Text = match;

            // Restituisce il nome materiale senza codice
            return match.Split(new[] { " - " }, StringSplitOptions.None)[1];
        }

        /// <summary>
        /// Materials in materialiSenzaQualita get a fixed purity of 1000, locked and greyed out.
        /// Other materials unlock the box and, when qualitaMinimaPerMateriale has an entry, preset
        /// its minimum. Without an entry, the box keeps whatever text it already held, including a
        /// 1000 left by a fixed-purity material.
        /// </summary>
        private void cmbMaterialeRaffinazione_SelectedIndexChanged(object sender, EventArgs e)
        {
            string materiale = cmbMaterialeRaffinazione.Text;

            // Materiale senza qualità: la purezza è fissa al massimo
            if (materialiSenzaQualita.Contains(materiale))
            {
                txtPurezzaRaffinazione.Text = "1000";
                txtPurezzaRaffinazione.ReadOnly = true;
                txtPurezzaRaffinazione.BackColor = Color.FromArgb(60, 60, 60);
                return;
            }

            txtPurezzaRaffinazione.ReadOnly = false;
            // Restoring the white background makes the editable state visible again after a locked
            // material.
            txtPurezzaRaffinazione.BackColor = Color.White;

            // Quality minima per il materiale selezionato
            if (qualitaMinimaPerMateriale.TryGetValue(materiale, out int qualitaMinima))
            {
                txtPurezzaRaffinazione.Text = qualitaMinima.ToString();
            }
        }

        /// <summary>
        /// Each step is awaited in turn, so the methods load only after the materials. The update
        /// dialog can appear only after the release-notes dialog has closed, because both are
        /// modal.
        /// </summary>
        private async void frmMain_Load(object sender, EventArgs e)
        {
            await CaricaMaterialiRaffinazione();
            await CaricaMetodiRaffinazione();
            MostraNovitaSeNecessario();
            // Controllo aggiornamenti disponibili (in background, non blocca l'avvio)
            await ControllaAggiornamenti();
        }

        private void MostraNovitaSeNecessario()
        {
            // Gestito in un helper a parte con il proprio try/catch, così un errore
            // nel recupero delle novità non blocca il resto del
            // caricamento - coerente con il controllo aggiornamenti più sotto.
            try
            {
                // SegnaComeMostrate runs only after the dialog closes without an exception; if
                // anything throws first, nothing is marked.
                if (!NovitaService.DaMostrare()) return;

                using var form = new FrmNovita(NovitaService.VersioneNovita, NovitaService.TestoNovita);
                form.ShowDialog(this);
                NovitaService.SegnaComeMostrate();
            }
            catch
            {
                // Silenzioso: non vogliamo che un problema di lettura novità
                // interrompa l'avvio dell'app
            }
        }

        private async Task ControllaAggiornamenti()
        {
            try
            {
                var info = await AggiornamentoService.Controlla();
                // No dialog is shown when no update is reported, and any failure, network or
                // otherwise, is swallowed by the bare catch.
                if (!info.Disponibile) return;

                using var form = new FrmAggiornamentoDisponibile(info);
                form.ShowDialog(this);
            }
            catch
            {
                // Silenzioso: nessun errore di rete interrompe mai l'utilizzo dell'app
            }
        }

        private void cmbMetodoRaffinazione_SelectedIndexChanged(object sender, EventArgs e)
        {
            // FirstOrDefault over value tuples returns a default tuple when no name matches, so a
            // null nome is the no-match signal. An empty selection, or a list not yet filled,
            // clears the label.
            var metodo = metodiRaffinazione.FirstOrDefault(m => m.nome == cmbMetodoRaffinazione.Text);
            if (metodo.nome == null) { lblInfoMetodoRaffinazione.Text = ""; return; }

            // A height of 0 in MaximumSize means no height limit, so the text wraps at a scaled
            // 420 pixels and the label grows downward.
            lblInfoMetodoRaffinazione.MaximumSize = new Size(Scala(420), 0);
            // Each of the three numbers is passed to GetRatingStars, and the source line is shown
            // under the ratings.
            lblInfoMetodoRaffinazione.Text =
                $"Resa: {GetRatingStars(metodo.resaPct)}   Costo: {GetRatingStars(metodo.costo)}   Velocità: {GetRatingStars(metodo.velocita)}\n" +
                $"Fonte: {FonteMetodiRaffinazione}";
        }

        async Task CaricaMaterialiRaffinazione()
        {
            try
            {
                // A new service is created and loaded on every call, and its Materiali list
                // supplies the names.
                var service = new MiningService();
                await service.Carica();

                // Clearing first keeps a repeated call from doubling the entries; if a later step
                // throws, the box stays empty.
                cmbMaterialeRaffinazione.Items.Clear();

                // Blank names are dropped, materialiExtraRaffinabili is appended, and the whole
                // list is sorted with the default culture-aware string order. No duplicates are
                // removed, so a name present in both sources appears twice.
                List<string> materiali = service.Materiali
                    .Select(m => m.Materiale)
                    .Where(n => !string.IsNullOrWhiteSpace(n))
                    .Concat(materialiExtraRaffinabili)
                    .OrderBy(n => n)
                    .ToList();

                foreach (string nome in materiali)
                    cmbMaterialeRaffinazione.Items.Add(nome);

                // Setting index 0 raises SelectedIndexChanged, which fills the purity box for the
                // first material; with no names, the box is left with no selection.
                if (cmbMaterialeRaffinazione.Items.Count > 0)
                    cmbMaterialeRaffinazione.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Errore caricamento materiali raffinazione: " + ex.Message);
            }
        }
    }
}
