namespace DataScraper
{
    /// <summary>
    /// Product settings and licence state shared by every form and worker thread; no field here
    /// is locked.
    /// </summary>
    class GlobalVariables
    {
        /// <summary>
        /// Set while an operation owns the browser; CheckIsBusy refuses page clicks, Open and Save
        /// until it is cleared.
        /// </summary>
        public static bool IsBusy = false;
        public static bool IsRegistered = false;
        public static string DefaultLanguage = "en";
        /// <summary>
        /// The product key under HKCU; Program reads defLang from it at start.
        /// </summary>
        public static string RegKeyPath = Registry.registry.prodKey;
        /// <summary>
        /// "csv", "txt", or "" when the save option dialog was cancelled.
        /// </summary>
        public static string filetype = "";
        public static bool startCaptureStartForClick = false;
        public static string loginID = "";
        public static string DeviceIDinLM = "";
        public static string ActivationCode = "";
        public static string HardDrive_ID = "";
        public static string MAC_ID = "";
        public static string Processor_ID = "";
        public static string ProductCode = "WDS";
        public static int BuildVersion = 1;
        public static string Help = "https://www.guide-pages.example/images/web-dataextractor/guide/guide.html";
        public static string Buy = "https://www.guide-pages.example/web-dataextractor/buy.html";
        public static string browserURL = "";
        public static bool SLOG = false;
    }
}
