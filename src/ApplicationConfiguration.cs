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
            // PerMonitorV2 rescales the windows when moved between monitors with different DPI.
            Application.SetHighDpiMode(HighDpiMode.PerMonitorV2);
        }
    }
}
