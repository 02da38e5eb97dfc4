using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net.Http;
using System.Threading.Tasks;
using Com.Unity3d.Ads;
using Engine;

namespace Game
{
    public static class AdsManager
    {
        private static readonly Dictionary<string, string> mMoneyAdsIds = new Dictionary<string, string>();
        private static readonly List<AdItem> mDialogAds = new List<AdItem>();
        private static readonly Random mRandom = new Random();
        private static readonly HttpClient mClient = new HttpClient();

        public static void SetMoneyAdsId(string key, string value)
        {
            lock (mMoneyAdsIds)
            {
                mMoneyAdsIds[key] = value;
            }
        }

        public static void ShowUnityFullAds()
        {
            string id;
            lock (mMoneyAdsIds)
            {
                // TryGetValue leaves id null when "unity" was never set, and the check below
                // catches that.
                mMoneyAdsIds.TryGetValue("unity", out id);
            }
            if (id == null)
            {
                Log.Warning("No Unity ad id to show.");
                return;
            }
            UnityAds.Show(Window.Activity, id);
        }

        // Each line of the package's text entries is one ad record.
        public static async Task FetchAdsPackage(string url, bool replace)
        {
            // Ads collect in a local list first, so a failed download or a bad zip leaves
            // mDialogAds as it was.
            List<AdItem> ads = new List<AdItem>();
            try
            {
                using (ZipArchive zip = new ZipArchive(new MemoryStream(await mClient.GetByteArrayAsync(url))))
                {
                    foreach (ZipArchiveEntry entry in zip.Entries)
                    {
                        if (!entry.Name.EndsWith(".txt"))
                            continue;
                        using (StreamReader reader = new StreamReader(entry.Open()))
                        {
                            string line;
                            while ((line = reader.ReadLine()) != null)
                            {
                                string[] fields = line.Split("|");
                                // Shorter lines are skipped. A long enough line whose first field
                                // is not a number throws and drops the whole package.
                                if (fields.Length >= 12)
                                    ads.Add(new AdItem(fields));
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.Warning("FetchAdsPackage failed. Reason: " + e.Message);
                return;
            }
            lock (mDialogAds)
            {
                // With replace false the new ads join the old ones, and duplicates stay.
                if (replace)
                    mDialogAds.Clear();
                mDialogAds.AddRange(ads);
            }
        }

        public static DialogAds PickOneDialogAd()
        {
            lock (mDialogAds)
            {
                if (mDialogAds.Count == 0)
                    return null;
                // One lock covers both the count and the index, so the pick always falls within
                // range.
                return new DialogAds(mDialogAds[mRandom.Next(mDialogAds.Count)]);
            }
        }
    }
}
