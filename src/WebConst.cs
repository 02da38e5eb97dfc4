namespace Engine.engine.web
{
    // Preference key suffixes, put after the package name.
    public static class WebConst
    {
        /// <summary>
        /// For example, GUID_KEY gives "com.example.game.guid" with the example package.
        /// </summary>
        public const string GUID_KEY = ".guid";
        public const string REF_KEY = ".ref";
        public const string FEEDBACK_KEY = ".feedback";
        public const string RATING_KEY = ".rating";
        public const string INSTALL_KEY = ".install";
        public const string PLAY_TIME_KEY = ".playtime";
    }
}
