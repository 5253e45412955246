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
        }
    }
}
