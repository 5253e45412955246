namespace NexusTradeManager
{
    /// <summary>
    /// "What's new" dialog shown once at the first start after an update (see NovitaService).
    /// </summary>
    public class FrmNovita : FrmTesto
    {
        public FrmNovita(string versione, string testo)
            : base("Novità - Nexus Trade Manager " + versione, "Novità della versione " + versione, testo)
        {
        }
    }
}
