namespace NexusTradeManager
{
    // Riga per la tab "Minazione Terra": un materiale estraibile a terra, col metodo
    // di estrazione, i segnali possibili, la qualita' e la sua location.
    internal class MiningMaterialeATerra
    {
        /// <summary>
        /// A row for one material mined on the ground; Location keeps "N/D" until a location is
        /// assigned.
        /// </summary>
        public string Materiale        { get; set; } = "";
        public string Metodo           { get; set; } = "";
        public string Segnale          { get; set; } = "";
        public string Qualita          { get; set; } = "";
        /// <summary>
        /// Both location fields start as "N/D", like the defaults in MiningMaterial.
        /// </summary>
        public string Location         { get; set; } = "N/D";
        public string LocationCompleta { get; set; } = "N/D";
    }
}
