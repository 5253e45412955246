namespace NexusTradeManager
{
    /// <summary>
    /// Must run before any form is created.
    /// </summary>
    internal static class ApplicationConfiguration
    {
        public static void Initialize()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // PerMonitorV2 DPI awareness comes from app.manifest, the net48 way.
        }
    }
}
