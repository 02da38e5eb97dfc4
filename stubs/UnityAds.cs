// Stand-in for the Unity Ads SDK: Show keeps the placements it was asked to show.
using System.Collections.Generic;
using Android.App;

namespace Com.Unity3d.Ads
{
    public static class UnityAds
    {
        public static readonly List<string> Shown = new List<string>();

        public static void Show(Activity activity, string placementId)
        {
            lock (Shown)
            {
                Shown.Add(placementId);
            }
        }
    }
}
