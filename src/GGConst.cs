namespace Game
{
    // The game's settings. Placeholders stand where the real values are the app's own; the ads server's
    // URLs point at this machine, and a host or a test may point them elsewhere.
    public static class GGConst
    {
        public static string GamePackageName = "com.example.game";
        public static string GamePackageNameNative = "com.example.game";
        public static string Channel = "googleplay";
        public static string Game_ID = "game";
        /// <summary>
        /// This is built from GamePackageName once, when the class initialises. Changing
        /// GamePackageName later leaves both store URLs as they were.
        /// </summary>
        public static string GamePlaystoreUrl = "https://play.google.com/store/apps/details?id=" + GamePackageName;
        /// <summary>
        /// This must stay below GamePlaystoreUrl. Static initializers run in text order, so placed
        /// above it this would read null and give ".vip".
        /// </summary>
        public static string GamePlaystoreUrlVip = GamePlaystoreUrl + ".vip";
        // The app's signing hash: nothing here produces it.
        public static readonly int GameHashCode = 0x2F6B1C3;
        public static string IAP_KEY = "iap-key";
        public static string IAP_REMOVE_ADS = "remove_ads";
        public static string ADMOB_BANNER = "admob-banner";
        public static string ADMOB_RECT = "admob-rect";
        public static string ADMOB_FULL = "admob-full";
        public static string ADMOB_REWARD = "admob-reward";
        public static string AWS_ACCESS_KEY_ID = "";
        public static string AWS_SECRET_ACCESS_KEY = "";
        public static string DOWNLOAD_TOKEN = "";
        public static string GameUrl = "http://localhost:8080/ads/settings";
        public static string CrackedGameUrl = "http://localhost:8080/ads/cracked";
        public static string BACKUP_SERVERURL = "http://localhost:8080/ads/backup";
    }
}
