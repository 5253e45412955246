namespace NexusTradeManager
{
    /// <summary>
    /// Addresses of the services the program reads. Each defaults to the real service and can be
    /// pointed elsewhere (for example at the stand-in server in stubs/) by an environment variable.
    /// </summary>
    internal static class Impostazioni
    {
        // Servizio dati di trading (prezzi, commodities, raffinerie, location).
        public static string UrlUex => Leggi("NEXUS_URL_UEX", "https://api.uexcorp.uk/2.0/");

        // Dati di mining pubblicati sul sito del tool.
        public static string UrlMining => Leggi("NEXUS_URL_MINING", "https://data.tradetool.example/mining/mining.json");

        // Avviso di aggiornamento (version.json).
        public static string UrlAggiornamenti => Leggi("NEXUS_URL_AGGIORNAMENTI", "https://www.aggiornamenti.example/download/version.json");

        private static string Leggi(string variabile, string predefinito)
        {
            string? valore = Environment.GetEnvironmentVariable(variabile);
            return string.IsNullOrWhiteSpace(valore) ? predefinito : valore!;
        }
    }
}
