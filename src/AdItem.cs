namespace Game
{
    // One ad from a base-ad record: text split by '|' into at least 12 fields, of which 0-3 are type,
    // title, content and click url, and 5 is the block count.
    public class AdItem
    {
        public int adType;
        public string adTitle;
        public string adContent;
        public string adClickUrl;

        public AdItem(string[] fields)
        {
            // int.Parse throws FormatException when the type field is not a number, and the caller
            // gets that exception.
            adType = int.Parse(fields[0]);
            adTitle = fields[1];
            adContent = fields[2];
            adClickUrl = fields[3];
        }
    }
}
