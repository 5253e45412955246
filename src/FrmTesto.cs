/*
 * Lays out a fixed-size 560x420 dialog entirely in code, at fixed pixel positions. Subclasses
 * supply the title, heading and body through the constructor, and may change btnOk afterwards. The
 * button carries DialogResult.OK and is also the AcceptButton. When the dialog is shown with
 * ShowDialog, a click or the Enter key closes it with that result.
 */
namespace NexusTradeManager
{
    /// <summary>
    /// Dark-themed dialog with a heading, a read-only text and an OK button; the base of the
    /// news, update and mining detail windows.
    /// </summary>
    public class FrmTesto : Form
    {
        /// <summary>
        /// Protected so that subclasses can relabel the button, as FrmAggiornamentoDisponibile does
        /// with "Chiudi".
        /// </summary>
        protected readonly Button btnOk;

        public FrmTesto(string titolo, string intestazione, string testo)
        {
            Text = titolo;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(560, 420);
            BackColor = Color.FromArgb(30, 30, 30);

            var lblIntestazione = new Label
            {
                Name = "lblIntestazione",
                Text = intestazione,
                ForeColor = Color.Orange,
                Font = new Font("Segoe UI", 12F, FontStyle.Bold),
                Location = new Point(15, 12),
                Size = new Size(530, 28)
            };
            var txtTesto = new TextBox
            {
                Name = "txtTesto",
                Text = testo.Replace("\r\n", "\n").Replace("\n", Environment.NewLine),
                Multiline = true,
                ReadOnly = true,
                TabStop = false,
                ScrollBars = ScrollBars.Vertical,
                BackColor = Color.FromArgb(45, 45, 45),
                ForeColor = Color.White,
                BorderStyle = BorderStyle.None,
                Font = new Font("Segoe UI", 9.75F),
                Location = new Point(15, 48),
                Size = new Size(530, 315)
            };
            btnOk = new Button
            {
                Name = "btnOk",
                Text = "OK",
                DialogResult = DialogResult.OK,
                BackColor = Color.Orange,
                ForeColor = Color.White,
                FlatStyle = FlatStyle.Flat,
                Location = new Point(445, 375),
                Size = new Size(100, 32)
            };
            btnOk.FlatAppearance.BorderSize = 0;
            Controls.Add(lblIntestazione);
            Controls.Add(txtTesto);
            Controls.Add(btnOk);
            AcceptButton = btnOk;
        }
    }
}
