namespace NexusTradeManager
{
    // Location di un materiale: testo breve per la cella della griglia e testo completo per
    // il tooltip (vedi MiningLocationService.CostruisciRiepilogo).
    internal class MiningLocationInfo
    {
        public string Breve { get; }
        public string Completa { get; }

        public MiningLocationInfo(string breve, string completa)
        {
            Breve = breve;
            Completa = completa;
        }
    }
}
