/*
 * Holds one mining row. MiningService deserializes these from the mining JSON with default,
 * case-sensitive options, so property names must match the JSON keys exactly. It also builds extra
 * rows itself and overwrites both location fields when a match is found.
 */
namespace NexusTradeManager
{
    internal class MiningMaterial
    {
        // Location e LocationCompleta sono valorizzati da MiningLocationService (UEX live).
        public string Materiale       { get; set; } = "";
        public string Tier            { get; set; } = "";
        public string CraftingUse     { get; set; } = "";
        public int    Signature        { get; set; } = 0;
        public string Icona           { get; set; } = "";
        /// <summary>
        /// Stays "N/D" when the location lookup has no entry for Materiale or fails.
        /// </summary>
        public string Location        { get; set; } = "N/D";
        public string LocationCompleta { get; set; } = "N/D";
        // Refining yield per metodo
        public int X2 { get; set; } = 0;
        public int X3 { get; set; } = 0;
        public int X4 { get; set; } = 0;
        public int X5 { get; set; } = 0;
    }
}
