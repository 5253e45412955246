/*
 * Builds a small always-on-top progress window in code, with a status label over a progress bar.
 * Its caller advances it only through AggiornaProgresso, which passes a position, a total and the
 * name of the current item.
 */
namespace NexusTradeManager
{
    /// <summary>
    /// Small progress window shown while StatisticheService loads each commodity's prices.
    /// </summary>
    public class FrmLoading : Form
    {
        private readonly Label lblStato;
        private readonly ProgressBar barra;

        public FrmLoading()
        {
            Text = "Nexus Trade Manager";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(380, 90);
            BackColor = Color.FromArgb(30, 30, 30);
            ShowInTaskbar = false;
            TopMost = true;

            lblStato = new Label
            {
                Name = "lblStato",
                Text = "Caricamento statistiche...",
                ForeColor = Color.White,
                Font = new Font("Segoe UI", 9F, FontStyle.Bold),
                Location = new Point(15, 15),
                Size = new Size(350, 20)
            };
            barra = new ProgressBar
            {
                Name = "barra",
                Location = new Point(15, 45),
                Size = new Size(350, 22)
            };
            Controls.Add(lblStato);
            Controls.Add(barra);
        }

        /// <summary>
        /// Sets Maximum before Value, so Value is checked against the new range. The total is
        /// raised to at least 1 and the position is clamped into 0..Maximum. For example, corrente
        /// 5 with totale 3 gives Maximum 3 and Value 3, while the label still reads "Caricamento
        /// 5/3: ...".
        /// </summary>
        public void AggiornaProgresso(int corrente, int totale, string nome)
        {
            barra.Maximum = Math.Max(totale, 1);
            barra.Value = Math.Min(Math.Max(corrente, 0), barra.Maximum);
            lblStato.Text = $"Caricamento {corrente}/{totale}: {nome}";
            // Refresh repaints the label immediately, so the new text shows even before the
            // message loop next runs.
            lblStato.Refresh();
        }
    }
}
