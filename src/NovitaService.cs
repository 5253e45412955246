using System;
using System.IO;
using System.Windows.Forms;

namespace NexusTradeManager
{
    // Finestra "Novità" mostrata al primo avvio dopo un aggiornamento:
    // il file %LocalAppData%\NexusTradeManager\novita_mostrate.txt contiene
    // l'ultima versione mostrata; se contiene la versione attuale la finestra
    // non viene mostrata una seconda volta. Se il file manca, o contiene una
    // versione diversa, la finestra viene mostrata.
    internal static class NovitaService
    {
        // Cambia sia questa riga che TestoNovita ad ogni rilascio
        // che va mostrato in questa finestra.
        public const string VersioneNovita = "1.2.8";
        /// <summary>
        /// Change this with VersioneNovita; the window shows again only when the version string
        /// changes.
        /// </summary>
        public const string TestoNovita = "• Aggiornati i rating dei metodi di raffinazione (Cormack, Dinyx, ecc.) con dati del 9 settembre 2026, verificati post patch 4.10.1 - la maggior parte dei metodi aveva Costo/Velocità cambiati rispetto ai dati precedenti\n\n" +
            "• Confermato: nessun nuovo materiale minabile introdotto dalla 4.10 (i cambiamenti riguardano moduli laser e capacità cargo)\n\n" +
            "• Corretto bug nel tab Trading: location di vendita reali (Gaslight, Endgame, GrimHEX) escluse per errore ora tornano visibili\n\n" +
            "• Nuova sezione Construction Material nel tab Raffinazione, con resa reale verificata in game per ogni metodo\n\n" +
            "• Formula di resa dei minerali normali rivista: base 80% + bonus/malus raffineria (sommato, non moltiplicato)\n\n" +
            "• Controllo automatico di nuovi aggiornamenti ad ogni avvio";

        private static string PercorsoFileStato()
        {
            string cartella = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                "NexusTradeManager");
            // Creating the folder here lets the write in SegnaComeMostrate succeed on first run.
            Directory.CreateDirectory(cartella);
            return Path.Combine(cartella, "novita_mostrate.txt");
        }

        // Ritorna true se la finestra va mostrata (versione nuova o file mancante/illeggibile)
        public static bool DaMostrare()
        {
            try
            {
                string path = PercorsoFileStato();
                if (!File.Exists(path))
                    return true;
                string letta = File.ReadAllText(path).Trim();
                // Whitespace around the saved version and letter case are ignored; any other
                // difference shows the window.
                return !string.Equals(letta, VersioneNovita, StringComparison.OrdinalIgnoreCase);
            }
            catch
            {
                // Meglio mostrare la finestra una volta di troppo
                // che rischiare di non mostrare mai le novità.
                return true;
            }
        }

        /// <summary>
        /// Call after the window has been shown; until then it reappears on every start.
        /// </summary>
        public static void SegnaComeMostrate()
        {
            try
            {
                File.WriteAllText(PercorsoFileStato(), VersioneNovita);
            }
            catch
            {
                // Se non riesco a salvare il file, al più la finestra
                // riapparirà al prossimo avvio (comportamento innocuo).
            }
        }
    }
}
