/*
 * Mining tabs of the main form: a click on an "Acquisto" row of dgvMateriali works out the capped
 * quantity, investment and profit against migliorSellGlobale, CaricaMining loads the ship-mining
 * materials into dgvMining and themes it, and CreaTabMiningTerra builds the ground-mining tab in
 * code so that CaricaMiningTerra can fill it. dgvMining has three event handlers: the location
 * tooltip, double-click and Enter in the search box all open or describe the bound MiningMaterial.
 * CaricaMining detaches these handlers before attaching them, so repeated loads leave one
 * subscription each. CreaTabMiningTerra must run before CaricaMiningTerra, because it creates
 * dgvMiningTerra. A statistics button counts the price records of a chosen commodity.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace NexusTradeManager
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Works out quantity, investment and profit for a purchase row. Example: price 10, stock
        /// cell "1200 - ...", txtSCU "500", migliorSellGlobale 15 gives 500 SCU, investment 5,000
        /// and profit 2,500 aUEC. A sell price below the purchase price gives a negative profit.
        /// </summary>
        private void dgvMateriali_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index is the column header, which has no data row.
            if (e.RowIndex < 0)
                return;

            // Rows whose first cell is not exactly "Acquisto", including empty ones, leave the
            // labels unchanged.
            if (dgvMateriali.Rows[e.RowIndex].Cells[0].Value?.ToString() != "Acquisto")
                return;

            // Convert.ToDecimal throws if the price cell holds text that is not a number; this
            // handler does not catch it.
            decimal prezzoAcquisto =
                Convert.ToDecimal(dgvMateriali.Rows[e.RowIndex].Cells[2].Value);

            // The cell reads "N - Disponibilità Acquisto": only the leading number is the stock.
            string scuDisponibili = dgvMateriali.Rows[e.RowIndex].Cells[3].Value?.ToString()?.Split(' ')[0];

            // If the stock cell is empty or does not start with a number, TryParse leaves this at
            // 0, and every result below becomes 0.
            decimal scuDisponibiliNumerici = 0;

            decimal.TryParse(
                scuDisponibili,
                out scuDisponibiliNumerici);

            int richiesto = 0;
            // An empty or non-numeric txtSCU leaves richiesto at 0, so the labels show 0 for
            // quantity, investment and profit.
            int.TryParse(txtSCU.Text, out richiesto);

            // The quantity used is the smaller of the amount asked and the amount the terminal has
            // in stock.
            decimal scuEffettivi =
                Math.Min(
                    richiesto,
                    scuDisponibiliNumerici);

            decimal profitto =
                (migliorSellGlobale - prezzoAcquisto)
                * scuEffettivi;

            // This is the cost of the capped quantity only, not of the amount typed.
            decimal investimento =
                prezzoAcquisto * scuEffettivi;

            // N0 rounds to whole units and uses the current culture's group separator.
            lblScuEffettivi.Text =
                scuEffettivi.ToString("N0");

            lblInvestimento.Text =
                investimento.ToString("N0")
                + " aUEC";

            lblProfitto.Text =
                profitto.ToString("N0")
                + " aUEC";
        }
        /// <summary>
        /// Loads the ship-mining materials with a new MiningService, binds service.Materiali to
        /// dgvMining, then applies styles, column widths, handlers and tier icons. Every step after
        /// the load runs again on each call.
        /// </summary>
        private async Task CaricaMining()
        {
            MiningService service =
                new MiningService();

            // A failed read of the mining data only shows a warning, and the grid keeps what it
            // showed before; the next opening of the tab tries again.
            try
            {
                await service.Carica();
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    this,
                    "Errore caricando i materiali di mining: " + ex.Message,
                    "Nexus Trade Manager",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            // With generation off, only the grid's existing columns show. Every column named below
            // must already be there, because indexing by a missing name gives null.
            dgvMining.AutoGenerateColumns = false;
            dgvMining.RowTemplate.Height =
                Scala(34);

            // Rows grow to fit the wrapped location text, so a row can end up taller than the
            // 34-pixel template. Both are set before the binding, so that the rows are made with
            // them (Mono sizes rows that already exist without their padding).
            dgvMining.AutoSizeRowsMode =
                DataGridViewAutoSizeRowsMode.AllCells;

            // Clearing the source first makes the grid drop the old rows and build new ones from
            // the new list.
            dgvMining.DataSource = null;
            dgvMining.DataSource =
                service.Materiali;

            // ================= TEMA GLOBALE DATAGRIDVIEW =================

            dgvMining.EnableHeadersVisualStyles = false;
            dgvMining.BackgroundColor =
                Color.FromArgb(45, 45, 48);
            dgvMining.GridColor =
                Color.FromArgb(70, 70, 70);
            dgvMining.BorderStyle =
                BorderStyle.None;

            dgvMining.ColumnHeadersDefaultCellStyle.BackColor =
                Color.FromArgb(0, 120, 215);
            dgvMining.ColumnHeadersDefaultCellStyle.ForeColor =
                Color.White;
            dgvMining.ColumnHeadersDefaultCellStyle.Font =
                new Font("Segoe UI", 10F, FontStyle.Bold);

            // Each header cell gets the same colours and font directly, so a style already set on
            // a single column does not override the grid-wide header style.
            foreach (DataGridViewColumn col in dgvMining.Columns)
            {
                col.HeaderCell.Style.BackColor =
                    Color.FromArgb(0, 120, 215);
                col.HeaderCell.Style.ForeColor =
                    Color.White;
                col.HeaderCell.Style.Font =
                    new Font("Segoe UI", 10F, FontStyle.Bold);
            }

            dgvMining.DefaultCellStyle.BackColor =
                Color.FromArgb(45, 45, 48);
            dgvMining.DefaultCellStyle.ForeColor =
                Color.White;

            dgvMining.AlternatingRowsDefaultCellStyle.BackColor =
                Color.FromArgb(55, 55, 58);

            dgvMining.DefaultCellStyle.SelectionBackColor =
                Color.FromArgb(255, 153, 0);
            dgvMining.DefaultCellStyle.SelectionForeColor =
                Color.Black;

            dgvMining.DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleCenter;
            // With AllCells row sizing, this vertical padding adds to the height of each row.
            dgvMining.DefaultCellStyle.Padding =
                new Padding(4, 6, 4, 6);

            dgvMining.ColumnHeadersDefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleCenter;
            dgvMining.ColumnHeadersDefaultCellStyle.Padding =
                new Padding(4, 4, 4, 4);

            dgvMining.RowHeadersVisible =
                false;

            dgvMining.SelectionMode =
                DataGridViewSelectionMode.FullRowSelect;
            dgvMining.MultiSelect =
                false;

            // ================= DIMENSIONI COLONNE =================

            dgvMining.Columns["colIcona"].AutoSizeMode =
                DataGridViewAutoSizeColumnMode.None;
            // Like every pixel size in this file, the width goes through Scala.
            dgvMining.Columns["colIcona"].Width =
                Scala(34);

            dgvMining.Columns["colSignature"].AutoSizeMode =
                DataGridViewAutoSizeColumnMode.None;
            dgvMining.Columns["colSignature"].Width =
                Scala(80);
            // Signature and the X2 to X5 columns are aligned to the right, while Tier is aligned
            // to the left of the centred default.
            dgvMining.Columns["colSignature"].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleRight;

            dgvMining.Columns["colTier"].AutoSizeMode =
                DataGridViewAutoSizeColumnMode.None;
            dgvMining.Columns["colTier"].Width =
                Scala(50);
            dgvMining.Columns["colTier"].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleLeft;

            foreach (string nomeCol in new[] { "colX2", "colX3", "colX4", "colX5" })
            {
                dgvMining.Columns[nomeCol].AutoSizeMode =
                    DataGridViewAutoSizeColumnMode.None;
                dgvMining.Columns[nomeCol].Width =
                    Scala(70);
                dgvMining.Columns[nomeCol].DefaultCellStyle.Alignment =
                    DataGridViewContentAlignment.MiddleRight;
            }

            // colCraft and colDoveTrovarlo keep their existing auto-size mode; only their width is
            // set here.
            dgvMining.Columns["colCraft"].Width =
                Scala(380);

            dgvMining.Columns["colDoveTrovarlo"].Width =
                Scala(300);
            // Wrapping together with AllCells row sizing lets long locations take several lines
            // instead of being cut off.
            dgvMining.Columns["colDoveTrovarlo"].DefaultCellStyle.WrapMode =
                DataGridViewTriState.True;

            // Tooltip: passaggio del mouse sulla riga per vedere la location completa.
            dgvMining.ShowCellToolTips =
                true;

            // Removing a handler that is not attached does nothing, so this pair leaves exactly
            // one subscription after any number of loads.
            dgvMining.CellToolTipTextNeeded -= DgvMining_CellToolTipTextNeeded;
            dgvMining.CellToolTipTextNeeded +=
                DgvMining_CellToolTipTextNeeded;

            // Doppio clic su una riga: apre il dettaglio completo del materiale.
            dgvMining.CellDoubleClick -= DgvMining_CellDoubleClick;
            // Same detach-then-attach pattern as the tooltip handler.
            dgvMining.CellDoubleClick +=
                DgvMining_CellDoubleClick;

            // Ricerca diretta: Enter nel campo ricerca apre il dettaglio del materiale.
            txtRicercaMining.KeyDown -= TxtRicercaMining_KeyDown;
            // Same pattern for the search box, so a single Enter opens one dialog, not one per
            // load.
            txtRicercaMining.KeyDown +=
                TxtRicercaMining_KeyDown;

            // Colore icona per tier
            foreach (DataGridViewRow row in dgvMining.Rows)
            {
                // The placeholder row for new entries has no material, so it gets no icon.
                if (row.IsNewRow)
                    continue;

                // A missing tier becomes an empty string, which falls to the grey default.
                string tier =
                    row.Cells["colTier"].Value?.ToString() ?? "";

                DataGridViewCell iconCell =
                    row.Cells["colIcona"];

                // Each reload makes new rows, which is why the icon text and colour are set again
                // after every binding.
                iconCell.Value = "●";

                // Tier S is purple, A green, B gold and C blue. Any other value, including
                // lower-case letters, is grey.
                switch (tier)
                {
                    case "S":
                        iconCell.Style.ForeColor =
                            Color.MediumPurple;
                        break;
                    case "A":
                        iconCell.Style.ForeColor =
                            Color.LimeGreen;
                        break;
                    case "B":
                        iconCell.Style.ForeColor =
                            Color.Gold;
                        break;
                    case "C":
                        iconCell.Style.ForeColor =
                            Color.DeepSkyBlue;
                        break;
                    default:
                        iconCell.Style.ForeColor =
                            Color.Gray;
                        break;
                }

                // The icon font is larger than the 10-point grid text so the dot stands out.
                iconCell.Style.Font =
                    new Font("Segoe UI", 12F, FontStyle.Bold);
                iconCell.Style.Alignment =
                    DataGridViewContentAlignment.MiddleLeft;
            }
        }

        /// <summary>
        /// Builds the "Mining Terra" tab in code: an intro label on top and a read-only grid
        /// filling the rest. It then inserts the tab right after the calculator tab. Each call
        /// makes a new page and grid and inserts another tab.
        /// </summary>
        private void CreaTabMiningTerra()
        {
            tabPageMiningTerra = new TabPage("Mining Terra")
            {
                BackColor = Color.FromArgb(30, 30, 30),
                ForeColor = Color.White,
                Padding = new Padding(3)
            };

            // The label has a fixed height, so text longer than about two lines at this font is
            // cut off.
            Label lblMtIntro = new Label
            {
                Text =
                    "Materiali estraibili a terra con ROC o a mano (FPS) - attività diversa dal mining da nave. "
                    + "Il \"Segnale\" qui indica solo la dimensione del giacimento (uguale per ogni materiale), "
                    + "non identifica il minerale come nel mining da nave.",

                ForeColor = Color.Gainsboro,
                Font = new Font("Segoe UI", 8.5F, FontStyle.Italic),
                AutoSize = false,
                Dock = DockStyle.Top,
                Height = Scala(40),
                Padding =
                    new Padding(Scala(8), Scala(8), Scala(8), Scala(4))
            };

            // The grid is read-only and shows one full-row selection, with no row headers and no
            // rows the user can add, delete or resize.
            dgvMiningTerra = new DataGridView
            {
                Dock = DockStyle.Fill,
                BackgroundColor = Color.FromArgb(30, 30, 30),
                BorderStyle = BorderStyle.None,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                RowHeadersVisible = false,
                MultiSelect = false,
                SelectionMode =
                    DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode =
                    DataGridViewAutoSizeColumnsMode.Fill,
                ColumnHeadersHeightSizeMode =
                    DataGridViewColumnHeadersHeightSizeMode.AutoSize,
                EnableHeadersVisualStyles = false
            };

            dgvMiningTerra.DefaultCellStyle.BackColor =
                Color.FromArgb(45, 45, 48);
            dgvMiningTerra.DefaultCellStyle.ForeColor =
                Color.White;
            dgvMiningTerra.DefaultCellStyle.SelectionBackColor =
                Color.FromArgb(255, 153, 0);
            dgvMiningTerra.DefaultCellStyle.SelectionForeColor =
                Color.Black;
            dgvMiningTerra.DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleCenter;
            dgvMiningTerra.DefaultCellStyle.Padding =
                new Padding(4, 6, 4, 6);
            dgvMiningTerra.AlternatingRowsDefaultCellStyle.BackColor =
                Color.FromArgb(55, 55, 55);

            dgvMiningTerra.RowTemplate.Height =
                Scala(34);

            dgvMiningTerra.ColumnHeadersDefaultCellStyle.BackColor =
                Color.FromArgb(0, 122, 204);
            dgvMiningTerra.ColumnHeadersDefaultCellStyle.ForeColor =
                Color.White;
            dgvMiningTerra.ColumnHeadersDefaultCellStyle.Font =
                new Font("Segoe UI", 9.75F, FontStyle.Bold);
            dgvMiningTerra.ColumnHeadersDefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleCenter;

            // Columns.Add with a name and header text creates plain text columns. The names are
            // used below to set bindings and widths.
            dgvMiningTerra.Columns.Add(
                "colTerraMateriale",
                "Materiale");
            dgvMiningTerra.Columns.Add(
                "colTerraMetodo",
                "Metodo di raccolta");
            dgvMiningTerra.Columns.Add(
                "colTerraSegnale",
                "Segnale scanner");
            dgvMiningTerra.Columns.Add(
                "colTerraQualita",
                "Qualità giacimento");
            dgvMiningTerra.Columns.Add(
                "colTerraDoveTrovarlo",
                "Dove Trovarlo");

            // These property names must match MiningMaterialeATerra. A name that does not match
            // leaves its column empty after binding.
            dgvMiningTerra.Columns["colTerraMateriale"].DataPropertyName = "Materiale";
            dgvMiningTerra.Columns["colTerraMetodo"].DataPropertyName = "Metodo";
            dgvMiningTerra.Columns["colTerraSegnale"].DataPropertyName = "Segnale";
            dgvMiningTerra.Columns["colTerraQualita"].DataPropertyName = "Qualita";
            dgvMiningTerra.Columns["colTerraDoveTrovarlo"].DataPropertyName = "Location";

            // Material, method, signal and quality have fixed widths. The location column takes
            // the remaining width because the grid's columns fill its width.
            dgvMiningTerra.Columns["colTerraMateriale"].AutoSizeMode =
                DataGridViewAutoSizeColumnMode.None;
            dgvMiningTerra.Columns["colTerraMateriale"].Width =
                Scala(140);

            dgvMiningTerra.Columns["colTerraMetodo"].AutoSizeMode =
                DataGridViewAutoSizeColumnMode.None;
            dgvMiningTerra.Columns["colTerraMetodo"].Width =
                Scala(220);

            dgvMiningTerra.Columns["colTerraSegnale"].AutoSizeMode =
                DataGridViewAutoSizeColumnMode.None;
            dgvMiningTerra.Columns["colTerraSegnale"].Width =
                Scala(190);

            dgvMiningTerra.Columns["colTerraQualita"].AutoSizeMode =
                DataGridViewAutoSizeColumnMode.None;
            dgvMiningTerra.Columns["colTerraQualita"].Width =
                Scala(140);

            dgvMiningTerra.Columns["colTerraDoveTrovarlo"].DefaultCellStyle.WrapMode =
                DataGridViewTriState.True;

            dgvMiningTerra.AutoSizeRowsMode =
                DataGridViewAutoSizeRowsMode.AllCells;

            dgvMiningTerra.ShowCellToolTips =
                true;

            // The tooltip shows the full location only over the location column, read from the
            // bound item rather than from the possibly shortened cell text.
            dgvMiningTerra.CellToolTipTextNeeded +=
                (s, e) =>
                {
                    // Negative indices are header cells and get no tooltip.
                    if (e.RowIndex < 0 || e.ColumnIndex < 0)
                        return;

                    if (dgvMiningTerra.Columns[e.ColumnIndex].Name != "colTerraDoveTrovarlo")
                        return;

                    if (dgvMiningTerra.Rows[e.RowIndex].DataBoundItem is MiningMaterialeATerra m)
                        e.ToolTipText = m.LocationCompleta;
                };

            // The docking order depends on the order the controls are added: the label, added
            // last, is docked to the top first, and the filling grid then takes only the space
            // left below it.
            tabPageMiningTerra.Controls.Add(dgvMiningTerra);
            tabPageMiningTerra.Controls.Add(lblMtIntro);

            // If the calculator tab is not in the control, IndexOf gives -1, so the index is 0 and
            // the new tab goes first.
            int idxInsert =
                tabControl1.TabPages.IndexOf(tabPageCalcolatore) + 1;

            tabControl1.TabPages.Insert(idxInsert, tabPageMiningTerra);
        }

        /// <summary>
        /// Loads the ground materials and binds them to dgvMiningTerra. On failure it shows a
        /// warning, and the grid keeps whatever it showed before.
        /// </summary>
        private async Task CaricaMiningTerra()
        {
            try
            {
                List<MiningMaterialeATerra> materiali =
                    await MiningATerraService.Carica();

                // dgvMiningTerra must already exist, which means CreaTabMiningTerra has to run
                // first. Otherwise this line throws, and the catch below only shows the message.
                dgvMiningTerra.DataSource = materiali;
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    this,
                    "Errore caricando i materiali di mining a terra: " + ex.Message,
                    "Nexus Trade Manager",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Supplies the full location as the tooltip for the dgvMining location column, using the
        /// MiningMaterial bound to the row. A row with another bound type gets no tooltip.
        /// </summary>
        private void DgvMining_CellToolTipTextNeeded(
            object? sender,
            DataGridViewCellToolTipTextNeededEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            if (dgvMining.Columns[e.ColumnIndex].Name != "colDoveTrovarlo")
                return;

            if (dgvMining.Rows[e.RowIndex].DataBoundItem is MiningMaterial m)
                e.ToolTipText = m.LocationCompleta;
        }

        /// <summary>
        /// Tooltip for the trade grid's SCU column: only cells reading exactly "Magazzino Pieno"
        /// get the explanation, and every other cell keeps its normal tooltip.
        /// </summary>
        private void DgvMateriali_CellToolTipTextNeeded(
            object? sender,
            DataGridViewCellToolTipTextNeededEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            if (dgvMateriali.Columns[e.ColumnIndex].Name != "colScuTrade")
                return;

            if (dgvMateriali.Rows[e.RowIndex].Cells[e.ColumnIndex].Value?.ToString() == "Magazzino Pieno")
            {
                e.ToolTipText = "Il terminal ha già raggiunto la capacità massima per questo materiale: al momento non può accettarne altro da te in vendita.";
            }
        }

        /// <summary>
        /// Opens the detail dialog for the double-clicked row. Double-clicking a header does
        /// nothing, and the dialog is disposed once it closes.
        /// </summary>
        private void DgvMining_CellDoubleClick(
            object? sender,
            DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            if (dgvMining.Rows[e.RowIndex].DataBoundItem is MiningMaterial material)
            {
                using FrmDettaglioMateriale dettaglio =
                    new FrmDettaglioMateriale(material);

                dettaglio.ShowDialog(this);
            }
        }

        /// <summary>
        /// Enter in the search box opens a material's detail. The rows checked are the
        /// non-placeholder rows that are currently visible.
        /// </summary>
        private void TxtRicercaMining_KeyDown(
            object? sender,
            KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
                return;

            // The key press is suppressed before the empty check, so Enter never reaches the text
            // box, even when nothing is typed.
            e.SuppressKeyPress = true;

            string ricerca =
                txtRicercaMining.Text.Trim();

            // A blank search does nothing, not even the "not found" message.
            if (string.IsNullOrWhiteSpace(ricerca))
                return;

            List<DataGridViewRow> righeVisibili =
                dgvMining.Rows
                         .Cast<DataGridViewRow>()
                         .Where(r => !r.IsNewRow && r.Visible)
                         .ToList();

            // Match esatto sul nome materiale,
            // altrimenti una sola riga visibile = risultato univoco.
            DataGridViewRow? row =
                righeVisibili.FirstOrDefault(r =>
                    string.Equals(
                        r.Cells["colMateriale"].Value?.ToString(),
                        ricerca,
                        StringComparison.OrdinalIgnoreCase));

            // Example: "quan" with only one row visible opens that row's detail. With two or more
            // visible rows and no exact match, nothing opens and no message appears.
            if (row is null && righeVisibili.Count == 1)
                row = righeVisibili[0];

            if (row?.DataBoundItem is MiningMaterial material)
            {
                using FrmDettaglioMateriale dettaglio =
                    new FrmDettaglioMateriale(material);

                dettaglio.ShowDialog(this);
            }
            else if (righeVisibili.Count == 0)
            {
                // The "not found" message appears only when no rows are visible at all.
                MessageBox.Show(
                    this,
                    "Nessun materiale trovato per \"" + ricerca + "\".",
                    "Nexus Trade Manager",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Takes the commodity name from text shaped like "12 - Gold" and asks UexApi for its
        /// prices, then shows how many records came back.
        /// </summary>
        private async void btnCaricaStatistiche_Click(
            object sender,
            EventArgs e)
        {
            string[] parti =
                cmbStatMateriale.Text.Split(new[] { " - " }, StringSplitOptions.None);

            // Text without " - " gives a single part, and the click does nothing.
            if (parti.Length < 2)
                return;

            // Only the second part is used, so for "1 - A - B" the name is "A".
            string nomeMateriale =
                parti[1];

            try
            {
                string raw =
                    await UexApi.GetCommodityPrices(
                        nomeMateriale);

                // Parsing assumes the response is JSON with a top-level "data" array. A different
                // shape makes Parse, GetProperty or GetArrayLength throw, and a failed request
                // throws too: the catch below shows the message.
                using var document =
                    JsonDocument.Parse(raw);

                var data =
                    document.RootElement.GetProperty("data");

                // Unlike the other messages in this file, this one has no owner window.
                MessageBox.Show(
                    $"Record trovati: {data.GetArrayLength()}");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Disposes the components container when disposing is true, then lets the base Form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }
    }
}
