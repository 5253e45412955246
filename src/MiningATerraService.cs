using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace NexusTradeManager
{
    // Materiali della tab "Mining Terra": quelli che MiningService tiene fuori dal mining da
    // nave, con la location dai dati live UEX (MiningLocationService).
    internal static class MiningATerraService
    {
        public static async Task<List<MiningMaterialeATerra>> Carica()
        {
            var materiali = MiningService.materialiSoloMiningATerra
                .OrderBy(n => n)
                .Select(n => new MiningMaterialeATerra
                {
                    Materiale = n,
                    Metodo = "ROC o a mano (FPS)",
                    // Il segnale a terra indica solo la dimensione del giacimento.
                    Segnale = "Dimensione del giacimento",
                    Qualita = "Variabile (0-1000)",
                })
                .ToList();

            // Carica non lancia eccezioni: senza UEX la mappa e' vuota e la location resta "N/D".
            var locazioni = await MiningLocationService.Carica();
            foreach (var m in materiali)
            {
                if (locazioni.TryGetValue(m.Materiale, out var info))
                {
                    m.Location = info.Breve;
                    m.LocationCompleta = info.Completa;
                }
            }

            return materiali;
        }
    }
}
