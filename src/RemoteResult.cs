namespace Engine.engine.web
{
    // The ads server's reply, as CallBack reads it.
    public class RemoteResult
    {
        public string level;
        public string fuck;
        public string extAds;
        public string token;
        public string moneyAds;
        public string fakeset;
        /// <summary>
        /// A field absent from the reply leaves this at 0 and the strings at null.
        /// </summary>
        public int maxadcount;
    }
}
