using System.Diagnostics;

namespace NexusTradeManager
{
    /// <summary>
    /// Notice shown at start when AggiornamentoService finds a newer version on the update site.
    /// </summary>
    internal class FrmAggiornamentoDisponibile : FrmTesto
    {
        public FrmAggiornamentoDisponibile(InfoAggiornamento info)
            : base("Aggiornamento disponibile",
                   "È disponibile una nuova versione di Nexus Trade Manager",
                   "Versione attuale: " + info.VersioneAttuale + "\n" +
                   "Ultima versione: " + info.VersioneUltima + "\n\n" +
                   "Novità:\n" + info.Changelog + "\n\n" +
                   "Download: " + info.UrlDownload)
        {
            btnOk.Text = "Chiudi";

            var btnScarica = new Button
            {
                Name = "btnScarica",
                Text = "Scarica",
                BackColor = Color.FromArgb(0, 120, 215),
                ForeColor = Color.White,
                FlatStyle = FlatStyle.Flat,
                Location = new Point(335, 375),
                Size = new Size(100, 32),
                Enabled = !string.IsNullOrWhiteSpace(info.UrlDownload)
            };
            btnScarica.FlatAppearance.BorderSize = 0;
            // Opens the download page in the default browser.
            btnScarica.Click += (s, e) => Process.Start(info.UrlDownload);
            Controls.Add(btnScarica);
        }
    }
}
