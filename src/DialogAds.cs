using Engine;

namespace Game
{
    // The game's message dialog for one ad: Yes opens its click url.
    public class DialogAds : MessageDialog
    {
        /// <summary>
        /// isOk is true for odd types only when they are positive: -3 % 2 is -1.
        /// </summary>
        public DialogAds(AdItem ad)
            : base(ad.adTitle, ad.adContent, "Yes", null, (button) =>
            {
                if (button == MessageDialogButton.Button1)
                {
                    Utilities.OpenUrlBrowser(ad.adClickUrl);
                }
            }, ad.adType % 2 == 1)
        {
        }
    }
}
