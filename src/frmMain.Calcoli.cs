/*
 * Runs three button handlers on the main form. Each one fetches data through UexApi, parses the
 * JSON with System.Text.Json and fills a grid and some labels. btnAggiungi_Click lists the buy and
 * sell terminals for one commodity and estimates the profit on the amount in txtSCU.
 * btnCalcolaRaffinazione_Click checks the raw SCU and quality, joins refinery capacities with the
 * yield bonuses for the chosen material by terminal id, and ranks the refineries through
 * StimaResa.Calcola. btnRotte_Click scans every commodity and ranks the 20 best routes where both
 * ends can handle a full load.
 */
#nullable disable warnings
using System.Text.Json;

namespace NexusTradeManager
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Lists every terminal that buys or sells the typed commodity. It then estimates profit
        /// from the cheapest buy price to the highest sell price, capped by the stock at the
        /// cheapest terminal. Example: cheapest buy is 10 with 50 SCU stocked, best sell is 15 and
        /// txtSCU is 100; effective SCU is 50, investment is 500 and profit is 250 aUEC.
        /// </summary>
        private async void btnAggiungi_Click(object sender, EventArgs e)
        {
            // A null result means no commodity matched the combo box text, so the handler stops
            // before any request is sent.
            var matName = TrovaMaterialeDigitato();
            if (matName == null)
            {
                MessageBox.Show(this, $"Nessun materiale trovato per \"{cmbMateriale.Text}\".\nControlla il nome oppure scegli un materiale dalla lista.", "Nexus Trade Manager", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Clearing before the await empties the grid while the request runs, so rows of the
            // previous commodity are not left on screen.
            dgvMateriali.Rows.Clear();

            try
            {
                string jsonResponse = await UexApi.GetCommodityPrices(matName);
                using JsonDocument doc = JsonDocument.Parse(jsonResponse);
                var commodities = doc.RootElement.GetProperty("data");

                // Starts at decimal.MaxValue so the first positive buy price always replaces it.
                // It is still MaxValue after the loop only when no terminal has a positive buy
                // price, which the check before the profit estimate relies on.
                decimal migliorBuy = decimal.MaxValue;
                decimal migliorSell = 0;
                // Stock at the cheapest buy terminal, updated together with migliorBuy; it later
                // caps the SCU used in the estimate.
                decimal scuAcquisto = 0;
                var righe = new List<RigaTrade>();

                foreach (var item in commodities.EnumerateArray())
                {
                    decimal pBuy = item.GetProperty("price_buy").GetDecimal();
                    decimal pSell = item.GetProperty("price_sell").GetDecimal();
                    string city = item.GetProperty("city_name").GetString();
                    string nomeTerminale = item.GetProperty("terminal_name").GetString();
                    // Terminals with a blank city are shown under their terminal name.
                    if (string.IsNullOrWhiteSpace(city)) city = nomeTerminale;

                    decimal scuBuyDisponibili = 0;
                    decimal scuSellStock = 0;
                    if (item.TryGetProperty("scu_buy", out var sb)) scuBuyDisponibili = sb.GetDecimal();
                    // scu_sell_stock is preferred and scu_sell is read only when it is absent; if
                    // both are missing the stock stays 0.
                    if (item.TryGetProperty("scu_sell_stock", out var ss)) scuSellStock = ss.GetDecimal();
                    else if (item.TryGetProperty("scu_sell", out var ssLegacy)) scuSellStock = ssLegacy.GetDecimal();

                    // A zero price means the terminal does not trade in that direction, so no row
                    // is made for it. A terminal with both prices positive gives two rows.
                    if (pBuy > 0)
                        righe.Add(new RigaTrade { Tipo = "Acquisto", Location = city, Prezzo = pBuy, Scu = scuBuyDisponibili });
                    if (pSell > 0)
                        righe.Add(new RigaTrade { Tipo = "Vendita", Location = city, Prezzo = pSell, Scu = scuSellStock });

                    // Strict comparisons keep the first terminal met when prices tie.
                    if (pBuy > 0 && pBuy < migliorBuy) { migliorBuy = pBuy; scuAcquisto = scuBuyDisponibili; }
                    if (pSell > 0 && pSell > migliorSell)
                    {
                        migliorSell = pSell;
                        // The highest sell price is also stored in the form field
                        // migliorSellGlobale, so it stays available after the handler returns.
                        migliorSellGlobale = migliorSell; // salva il miglior prezzo di vendita globale
                    }
                }

                dgvMateriali.Rows.Clear();

                // Buy rows are listed first with the cheapest on top, then sell rows with the
                // highest price on top.
                var acquisto = righe.Where(x => x.Tipo == "Acquisto").OrderBy(x => x.Prezzo).ToList();
                var vendita = righe.Where(x => x.Tipo == "Vendita").OrderByDescending(x => x.Prezzo).ToList();

                foreach (var r in acquisto)
                {
                    string labelDisponibilita = $"{r.Scu} - Disponibilità Acquisto";
                    int idx = dgvMateriali.Rows.Add(r.Tipo, r.Location, r.Prezzo, labelDisponibilita);
                    dgvMateriali.Rows[idx].Cells["colTipo"].Style.ForeColor = Color.LimeGreen;
                    dgvMateriali.Rows[idx].Cells["colTipo"].Style.Font = new Font(dgvMateriali.Font, FontStyle.Bold);
                }
                foreach (var r in vendita)
                {
                    // A sell terminal reporting zero stock is labelled as a full warehouse.
                    string labelDisponibilita = r.Scu == 0 ? "Magazzino Pieno" : $"{r.Scu} - Disponibilità Accettati";
                    int idx = dgvMateriali.Rows.Add(r.Tipo, r.Location, r.Prezzo, labelDisponibilita);
                    dgvMateriali.Rows[idx].Cells["colTipo"].Style.ForeColor = Color.OrangeRed;
                    dgvMateriali.Rows[idx].Cells["colTipo"].Style.Font = new Font(dgvMateriali.Font, FontStyle.Bold);
                }

                // An empty grid means no terminal has a positive price, so the labels reset to
                // dashes and the handler returns before any estimate.
                if (dgvMateriali.Rows.Count > 0)
                    dgvMateriali.FirstDisplayedScrollingRowIndex = 0;
                else
                {
                    lblProfitto.Text = "---";
                    lblInvestimento.Text = "---";
                    lblScuEffettivi.Text = "---";
                    MessageBox.Show("Materiale non commercializzabile.", "Nexus Trade Manager", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                dgvMateriali.FirstDisplayedScrollingRowIndex = 0;

                if (migliorBuy != decimal.MaxValue)
                {
                    // Unit margin between the cheapest buy and the best sell found anywhere; the
                    // two terminals can differ.
                    decimal profittoUnitario = migliorSell - migliorBuy;

                    int scuDesiderati = 0;
                    // Non-numeric text leaves scuDesiderati at 0, so effective SCU, investment and
                    // profit all show 0.
                    int.TryParse(txtSCU.Text, out scuDesiderati);

                    // The estimate never goes beyond the stock at the cheapest buy terminal:
                    // asking for 200 SCU where 50 are stocked uses 50.
                    decimal scuEffettivi = Math.Min(scuDesiderati, scuAcquisto);

                    decimal profittoTotale = profittoUnitario * scuEffettivi;
                    decimal investimento = migliorBuy * scuEffettivi;

                    lblScuEffettivi.Text = scuEffettivi.ToString("N0");
                    lblInvestimento.Text = investimento.ToString("N0") + " aUEC";
                    lblProfitto.Text = profittoTotale.ToString("N0") + " aUEC";
                }
                else
                    lblProfitto.Text = "---";
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Checks the input, then loads refinery capacities and the yield bonuses for the chosen
        /// material. It merges them by terminal id and lists every refinery, ranked by the estimate
        /// that StimaResa.Calcola returns for it.
        /// </summary>
        private async void btnCalcolaRaffinazione_Click(object sender, EventArgs e)
        {
            var stima = new StimaResa();
            dgvRaffinerie.Rows.Clear();
            string materiale = cmbMaterialeRaffinazione.Text;
            // Il nome digitato "Quantanium" viene normalizzato in "Quantainium"
            if (string.Equals(materiale, "Quantanium", StringComparison.OrdinalIgnoreCase))
                materiale = "Quantainium";
            if (string.IsNullOrWhiteSpace(materiale))
            {
                MessageBox.Show("Seleziona un materiale grezzo.");
                return;
            }
            // The parsed raw SCU goes straight into stima.scuGrezzi; zero or negative amounts are
            // rejected.
            if (!decimal.TryParse(txtScuGrezziRaffinazione.Text, out stima.scuGrezzi) || stima.scuGrezzi <= 0)
            {
                MessageBox.Show("Inserisci una quantità di SCU grezzi valida.");
                return;
            }
            // Quality must lie in the range (0, 1000]: 1000 is accepted and 0 is rejected.
            if (!decimal.TryParse(txtPurezzaRaffinazione.Text, out decimal qualita) || qualita <= 0 || qualita > 1000)
            {
                MessageBox.Show("Inserisci una qualità valida (1-1000), quella che vedi dallo scanner in gioco.");
                return;
            }
            // Materials listed in qualitaMinimaPerMateriale also reject qualities below their
            // minimum. Materials not listed skip this check.
            if (qualitaMinimaPerMateriale.TryGetValue(cmbMaterialeRaffinazione.Text, out int qualitaMinima) && qualita < qualitaMinima)
            {
                MessageBox.Show($"'{cmbMaterialeRaffinazione.Text}' in gioco non scende mai sotto una qualità di {qualitaMinima}. " + $"Inserisci un valore realistico (minimo {qualitaMinima}).", "Nexus Trade Manager", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                string jsonCapacita = await UexApi.GetRefineriesCapacities();
                using JsonDocument docCapacita = JsonDocument.Parse(jsonCapacita);
                // Keyed by id_terminal; if an id repeats, the later entry overwrites the earlier
                // one.
                var capacitaPerTerminale = new Dictionary<int, (decimal Value, string TerminalName, string StarSystem)>();
                foreach (var item in docCapacita.RootElement.GetProperty("data").EnumerateArray())
                {
                    int idTerminal = item.GetProperty("id_terminal").GetInt32();
                    decimal valore = item.GetProperty("value").GetDecimal();
                    string nomeTerminale = item.GetProperty("terminal_name").GetString() ?? "";
                    string sistema = item.GetProperty("star_system_name").GetString() ?? "";
                    capacitaPerTerminale[idTerminal] = (valore, nomeTerminale, sistema);
                }

                string jsonYields = await UexApi.GetRefineriesYields();
                using JsonDocument docYields = JsonDocument.Parse(jsonYields);
                var bonusPerTerminale = new Dictionary<int, decimal>();
                foreach (var item in docYields.RootElement.GetProperty("data").EnumerateArray())
                {
                    // Case-insensitive prefix match, so any yield entry whose commodity name
                    // begins with the selected material counts for it.
                    if ((item.GetProperty("commodity_name").GetString() ?? "").StartsWith(materiale, StringComparison.OrdinalIgnoreCase))
                    {
                        int idTerminal = item.GetProperty("id_terminal").GetInt32();
                        decimal valore = item.GetProperty("value").GetDecimal();
                        bonusPerTerminale[idTerminal] = valore;
                    }
                }

                // True when no refinery reports a bonus for this material; only the info label
                // text depends on it.
                bool nessunBonus = bonusPerTerminale.Count == 0;
                var raffinerie = new List<(string Terminal, string Sistema, decimal Bonus, decimal Capacita, int IdTerminal, bool BonusConosciuto)>();
                foreach (var kv in capacitaPerTerminale)
                {
                    // Every refinery with capacity data is kept. When it has no bonus entry,
                    // TryGetValue leaves bonus at 0 and the flag false, and the grid shows N/D.
                    bool bonusConosciuto = bonusPerTerminale.TryGetValue(kv.Key, out decimal bonus);
                    raffinerie.Add((kv.Value.TerminalName, kv.Value.StarSystem, bonus, kv.Value.Value, kv.Key, bonusConosciuto));
                }

                if (nessunBonus)
                    lblMetodiInfo.Text = "Nessun bonus/malus specifico segnalato per '" + materiale + "': valori mostrati con resa neutra (0%), basata solo su qualità.";
                else
                    lblMetodiInfo.Text = "\"N/D\" = nessun bonus/malus specifico segnalato per quella raffineria (mostrata comunque, con resa neutra 0%).";

                bool resaReale;
                // The per-method base factor is used only when the material is in
                // materialiSenzaQualita and the selected method has an entry in
                // resaRealeConstructionMaterialPerMetodo. Otherwise a fixed 0.80 base is used with
                // usaBonusAdditivo set to true.
                if (materialiSenzaQualita.Contains(materiale) && resaRealeConstructionMaterialPerMetodo.TryGetValue(cmbMetodoRaffinazione.Text, out decimal fattoreBase))
                {
                    resaReale = true;
                    stima.fattoreBase = fattoreBase;
                    stima.usaBonusAdditivo = false;
                }
                else
                {
                    resaReale = false;
                    stima.fattoreBase = 0.80m;
                    stima.usaBonusAdditivo = true;
                }

                if (resaReale)
                {
                    // Example: a base factor of 0.85 gives a displayed loss of 15%.
                    decimal perdita = (1m - stima.fattoreBase) * 100m;
                    lblMetodiInfo.Text = $"Resa base per '{cmbMetodoRaffinazione.Text}' su Construction Material: {stima.fattoreBase:P0} (perdita -{perdita:N0}%, dato reale verificato in game). " + "Il bonus/malus della raffineria si applica in aggiunta a questa base.";
                }
                else
                    lblMetodiInfo.Text = $"Resa base stimata: {0.80m:P0} (range tipico 70-90%, fonti community non ufficiali) " + "+ bonus/malus raffineria. La qualità scanner non è ufficialmente confermata influire sulla resa SCU - verifica sempre la quotazione esatta al terminal in game prima di procedere.";

                // The estimate for each refinery comes from stima.Calcola, and the results are
                // ranked by that estimate, highest first.
                var risultati = raffinerie.Select(stima.Calcola).OrderByDescending(r => r.ResaStimata).ToList();
                foreach (var r in risultati)
                {
                    // Known positive bonuses get an explicit plus sign. A negative bonus keeps the
                    // minus sign that ToString adds, and a bonus of zero shows as 0%.
                    dgvRaffinerie.Rows.Add(r.Terminal, r.Sistema, r.BonusConosciuto ? (r.Bonus > 0 ? "+" : "") + r.Bonus.ToString("N0") + "%" : "N/D", r.Capacita.ToString("N0"), r.ResaStimata.ToString("N1"));
                }
            }
            catch (Exception ex) { MessageBox.Show("Errore calcolo raffinazione: " + ex.Message); }
        }

        /// <summary>
        /// Scans the full commodity list. For each commodity it keeps the cheapest buy terminal and
        /// the highest sell terminal that can each handle the whole target load, then shows the 20
        /// routes with the most profit per SCU.
        /// </summary>
        private async void btnRotte_Click(object sender, EventArgs e)
        {
            dgvRotte.Rows.Clear();
            // An unparsable amount falls back to 96 SCU.
            if (!int.TryParse(txtScuRotte.Text, out int scuTarget)) scuTarget = 96;
            lblCapacitaNave.Text = $"Classifica calcolata su {scuTarget} SCU (solo rotte con disponibilità reale confermata)";

            var listaCommod = new List<string>();
            try
            {
                string commodResponse = await UexApi.GetCommodities();
                using JsonDocument commodDoc = JsonDocument.Parse(commodResponse);
                foreach (var commod in commodDoc.RootElement.GetProperty("data").EnumerateArray())
                {
                    var n = commod.GetProperty("name").GetString();
                    // Blank names are dropped so that no price request is made for them.
                    if (!string.IsNullOrWhiteSpace(n)) listaCommod.Add(n);
                }
            }
            catch (Exception ex) { lblStatoRotte.Text = "Errore: " + ex.Message; return; }

            var rotteGrezze = new List<RigaRotta>();
            // Commodities whose prices could not be read; the status line tells how many.
            int nonLetti = 0;
            int totale = listaCommod.Count;
            int attuale = 0;

            foreach (var matName in listaCommod)
            {
                attuale++;
                lblStatoRotte.Text = $"Ricerca {attuale}/{totale}";
                // Processes pending window messages so the progress label repaints between the
                // awaited requests.
                Application.DoEvents();

                // An error on one commodity is counted in nonLetti and the scan moves on to the
                // next one.
                try
                {
                    string jsonA = await UexApi.GetCommodityPrices(matName);
                    using JsonDocument docA = JsonDocument.Parse(jsonA);

                    decimal miglioreBuy = decimal.MaxValue;
                    decimal migliorSell = 0;
                    string cittaBuy = "";
                    string cittaSell = "";

                    foreach (var term in docA.RootElement.GetProperty("data").EnumerateArray())
                    {
                        decimal pBuy = term.GetProperty("price_buy").GetDecimal();
                        decimal pSell = term.GetProperty("price_sell").GetDecimal();
                        string city = term.GetProperty("city_name").GetString();
                        string terminal = term.GetProperty("terminal_name").GetString();

                        // A terminal whose city or terminal name contains one of these markers is
                        // skipped in both directions.
                        if (!string.IsNullOrWhiteSpace(city) && city.Contains("Admin", StringComparison.OrdinalIgnoreCase)) continue;
                        if (!string.IsNullOrWhiteSpace(terminal) && (terminal.Contains("Admin", StringComparison.OrdinalIgnoreCase) || terminal.Contains("Endgame", StringComparison.OrdinalIgnoreCase) || terminal.Contains("ARC-L3", StringComparison.OrdinalIgnoreCase))) continue;

                        string cityName = !string.IsNullOrWhiteSpace(city) ? city : terminal;

                        decimal scuBuy = 0; if (term.TryGetProperty("scu_buy", out var sb)) scuBuy = sb.GetDecimal();
                        decimal scuSellStock = 0;
                        if (term.TryGetProperty("scu_sell_stock", out var ss)) scuSellStock = ss.GetDecimal();
                        else if (term.TryGetProperty("scu_sell", out var ssLegacy)) scuSellStock = ssLegacy.GetDecimal();

                        // Only terminals stocking at least scuTarget to buy, or accepting at least
                        // scuTarget to sell, compete. With a target of 96, a terminal at price 8
                        // holding 90 SCU loses to one at price 9 holding 120 SCU.
                        if (pBuy > 0 && pBuy < miglioreBuy && scuBuy >= scuTarget) { miglioreBuy = pBuy; cittaBuy = cityName; }
                        if (pSell > 0 && pSell > migliorSell && scuSellStock >= scuTarget) { migliorSell = pSell; cittaSell = cityName; }
                    }

                    // A route is recorded only if a qualifying buy terminal exists and the best
                    // sell price is above it, so every stored profit is positive.
                    if (miglioreBuy != decimal.MaxValue && migliorSell > miglioreBuy)
                    {
                        rotteGrezze.Add(new RigaRotta
                        {
                            Materiale = matName,
                            Acquisto = cittaBuy,
                            Vendita = cittaSell,
                            Profitto = migliorSell - miglioreBuy,
                            PrezzoAcquisto = miglioreBuy
                        });
                    }
                }
                catch { nonLetti++; }
            }

            // Miglior rotta per materiale, poi top 20
            var topRotte = rotteGrezze.GroupBy(x => x.Materiale)
                                      .Select(g => g.OrderByDescending(x => x.Profitto).First())
                                      .OrderByDescending(x => x.Profitto)
                                      .Take(20).ToList();

            dgvRotte.Rows.Clear();
            // Suffix added to both status messages when some commodities could not be read.
            string avviso = nonLetti > 0 ? $" ({nonLetti} materiali non letti per un errore)" : "";

            if (topRotte.Count == 0)
            {
                lblStatoRotte.Text = $"Nessuna rotta trovata con disponibilità reale per {scuTarget} SCU. Prova con una quantità minore." + avviso;
                return;
            }
            lblStatoRotte.Text = $"Trovate {topRotte.Count} rotte con disponibilità reale confermata per {scuTarget} SCU" + avviso;

            foreach (var r in topRotte)
            {
                // Per-SCU values are scaled to the full load: a profit of 3 per SCU on 96 SCU
                // gives 288.
                decimal profittoLoad = r.Profitto * scuTarget;
                decimal investimentoLoad = r.PrezzoAcquisto * scuTarget;
                dgvRotte.Rows.Add(r.Materiale, scuTarget.ToString("N0"), r.Acquisto, r.PrezzoAcquisto.ToString("N0"), investimentoLoad.ToString("N0"), r.Vendita, profittoLoad.ToString("N0"));
            }
        }
    }
}
