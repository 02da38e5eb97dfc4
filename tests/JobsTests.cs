using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.Runtime;
using Com.Unity3d.Ads;
using Engine;
using Engine.engine.web;
using Game;
using Xunit;

public class JobsTests
{
    /// <summary>
    /// xUnit builds a new instance for every test, so Reset runs before each one.
    /// </summary>
    public JobsTests()
    {
        Host.Reset();
    }

    [Fact]
    public void StartUpPassesTheWindowsLifeAndTheIapKeyToTheBridge()
    {
        Window.Activate();
        Window.Deactivate();
        Window.Close();
        AnalyticsManager.SetIAPKey();
        // Close is expected to send pause() as Deactivate does, hence pause() twice.
        Assert.Equal(new[] { "resume()", "pause()", "pause()", "setIbparams(iap-key,remove_ads)" }, JNIEnv.Calls);
    }

    [Fact]
    public void AMissingJavaClassClosesTheWindow()
    {
        string appClass = JNIEnv.AppClass;
        JNIEnv.AppClass = "com/example/Missing";
        AnalyticsManager.InitBase();
        // Restored at once so that later tests find the class again.
        JNIEnv.AppClass = appClass;
        Assert.Equal(1, Host.Closes);
    }

    [Fact]
    public void CreateSendsTheDeviceToTheBackupServerWhenTheCrackedUrlFails()
    {
        // Nothing serves /ads/cracked, so it gets 404 and the backup is asked next. Reset keeps
        // Server.Files, so this reply stays for later tests.
        Host.Server.Files["/ads/backup"] = Encoding.UTF8.GetBytes("{\"level\":\"3\",\"maxadcount\":5,\"extAds\":\"none\"}");
        AnalyticsManager.Create();
        Assert.True(SpinWait.SpinUntil(() => Host.Called("callbackResult(3,5,none)"), 10000));
        string install = SharePreferenceUtils.GetLong(GGConst.GamePackageName + WebConst.INSTALL_KEY);
        Assert.StartsWith("/ads/cracked?", Host.Server.Requests[0]);
        Assert.StartsWith("/ads/backup?", Host.Server.Requests[1]);
        Assert.Contains($"&install={install}&package={GGConst.GamePackageName}&", Host.Server.Requests[1]);
    }

    [Fact]
    public void CallBackUnwrapsAQuotedEscapedReply()
    {
        AnalyticsManager.CallBack("\"{\\\"level\\\":\\\"4\\\",\\\"maxadcount\\\":2,\\\"extAds\\\":\\\"a\\u003db\\\"}\"");
        Assert.True(Host.Called("callbackResult(4,2,a=b)"));
    }

    [Fact]
    public void TheKillSwitchOpensItsLinkAndClosesTheWindow()
    {
        AnalyticsManager.CallBack("{\"fuck\":\"fuck\",\"extAds\":\"http://localhost/update\"}");
        Assert.Equal("http://localhost/update", Window.Activity.Started.Single().Data.ToString());
        Assert.Equal(1, Host.Closes);
    }

    [Fact]
    public void CallBackKeepsTokensAndTheFakeSetFlag()
    {
        // The token is expected to split on '|' and be trimmed, so "key | secret" gives "key" and
        // "secret".
        AnalyticsManager.CallBack("{\"token\":\"key | secret\",\"fakeset\":\"true\"}");
        Assert.Equal(("key", "secret"), (GGConst.AWS_ACCESS_KEY_ID, GGConst.AWS_SECRET_ACCESS_KEY));
        Assert.True(AnalyticsManager.writeFakeSet);
        AnalyticsManager.CallBack("{\"token\":\"download\"}");
        Assert.Equal("download", GGConst.DOWNLOAD_TOKEN);
    }

    [Fact]
    public void TheBaseAdShowsOnlyTypes0And1AndYesOpensItsLink()
    {
        AnalyticsManager.CallBack(BaseAd("1|Sale|Half price|http://localhost/sale|0|2|0|0|0|0|0|0"));
        AnalyticsManager.ShowBaseAd();
        MessageDialog dialog = (MessageDialog)DialogsManager.Shown.Single();
        Assert.Equal(("Sale", "Half price"), (dialog.LargeMessage, dialog.SmallMessage));
        dialog.Press(MessageDialogButton.Button1);
        Assert.Equal("http://localhost/sale", Window.Activity.Started.Single().Data.ToString());

        // Type 2 is expected to show nothing, so only the first dialog is listed.
        AnalyticsManager.CallBack(BaseAd("2|Sale|Half price|http://localhost/sale|0|2|0|0|0|0|0|0"));
        AnalyticsManager.ShowBaseAd();
        Assert.Single(DialogsManager.Shown);

        // A block count that isn't a number is expected to close the window rather than throw.
        AnalyticsManager.CallBack(BaseAd("1|Sale|Half price|http://localhost/sale|0|two|0|0|0|0|0|0"));
        Assert.Equal(1, Host.Closes);
    }

    [Fact]
    public async Task FullScreenAdsAfterTheSigningCheckComeFromThePackageOrUnity()
    {
        // At level 1, "unity-video" is expected only to store id "video" under "unity", with
        // nothing shown.
        AnalyticsManager.CallBack("{\"level\":\"1\",\"moneyAds\":\"unity-video\"}");
        AnalyticsManager.FullSaving();
        Assert.Empty(UnityAds.Shown);
        AnalyticsManager.CallBack("{\"level\":\"2\"}");
        AnalyticsManager.FullSaving();
        Assert.Equal("video", UnityAds.Shown.Single());

        Host.Server.Files["/ads/pack.zip"] = Zip("ads.txt", "0|Hero|New hero|http://localhost/hero|0|1|0|0|0|0|0|0\n");
        AnalyticsManager.CallBack("{\"level\":\"1\",\"extAds\":\"http://localhost:8080/ads/pack.zip\"}");
        // The package arrives later, so the test polls until its ad is loaded.
        Assert.True(SpinWait.SpinUntil(() => AdsManager.PickOneDialogAd() != null, 10000));
        AnalyticsManager.FullInv();
        AnalyticsManager.CallBack("{\"level\":\"2\"}");
        AnalyticsManager.FullSaving();
        Assert.Equal(new[] { "Hero", "Hero" }, DialogsManager.Shown.Select(shown => ((DialogAds)shown).LargeMessage));
        Assert.Single(UnityAds.Shown);

        // The missing zip answers 404, so GetByteArrayAsync throws and the ads already loaded
        // stay, even with replace true.
        await AdsManager.FetchAdsPackage("http://localhost:8080/ads/missing.zip", true);
        Assert.NotNull(AdsManager.PickOneDialogAd());

        AnalyticsManager.Full();
        AnalyticsManager.Full(3);
        Assert.True(Host.Called("full()") && Host.Called("full(3)"));
    }

    [Fact]
    public void JobsWithoutAnswersReachTheBridge()
    {
        AnalyticsManager.Reward(2);
        AnalyticsManager.CheckReward();
        AnalyticsManager.Banner(true);
        AnalyticsManager.Banner(false);
        AnalyticsManager.Exit();
        AnalyticsManager.Promote();
        AnalyticsManager.OpenFeedback();
        AnalyticsManager.RemoveAds();
        AnalyticsManager.SendFirebaseEvent("level_up");
        AnalyticsManager.LogError("save", new Exception("disk full"));
        AnalyticsManager.UnlockBlock(4);
        AnalyticsManager.InitIds();
        // CheckReward is expected to log before asking the bridge, and LogError to send only the
        // exception's message.
        Assert.Equal(new[]
        {
            "reward(2)", "log([LogE] CheckReward)", "checkRewardIsReady()", "bannerOperator(show)", "bannerOperator(hide)",
            "exit()", "promote()", "openfeedback()", "removeads()", "LogEvent(level_up)", "log([Error] disk full)",
            "unlockblock(4)", "InitIds(admob-banner,admob-rect,admob-full,admob-reward)"
        }, JNIEnv.Calls);
    }

    [Fact]
    public void JobsWithAnswersTakeThemFromTheBridge()
    {
        Assert.False(AnalyticsManager.IsAdsRemoved());
        JNIEnv.Answers["isadsremoved"] = true;
        JNIEnv.Answers["isblocked"] = true;
        JNIEnv.Answers["adtime"] = 30;
        JNIEnv.Answers["getparams"] = "a;b;c";
        Assert.True(AnalyticsManager.IsAdsRemoved());
        Assert.True(AnalyticsManager.IsBlocked(5));
        Assert.Equal(30, AnalyticsManager.NextAdTime());
        Assert.Equal(new[] { "a", "b", "c" }, AnalyticsManager.GetNativeParams());
        Assert.True(Host.Called("isblocked(5)") && Host.Called("logparams(3)"));
    }

    [Fact]
    public void TheSigningCheckFailsAndClosedTheWindow()
    {
        Assert.True(Host.ClosedByCheck);
        Assert.True(AnalyticsManager.IsCrackedGame());
        Assert.Equal(VersionsManager.Version + " trial", AnalyticsManager.AnalyticsVersion);
    }

    [Fact]
    public void ShareAndRateOpenTheStorePage()
    {
        SharePreferenceUtils.Put(GGConst.GamePackageName + WebConst.GUID_KEY, "player1");
        AnalyticsManager.Share();
        AnalyticsManager.Rate();
        // The share goes out as a chooser, with the real intent under ExtraIntent.
        Intent share = (Intent)Window.Activity.Started[0].Extras[Intent.ExtraIntent];
        Assert.Equal(GGConst.GamePlaystoreUrl + "?utm_source=game&utm_medium=share&utm_campaign=player1", share.Extras[Intent.ExtraText]);
        Assert.Equal(GGConst.GamePlaystoreUrl, Window.Activity.Started[1].Data.ToString());
    }

    private static string BaseAd(string record)
    {
        // The record goes into the JSON unescaped, so it must hold no quote or backslash.
        return "{\"level\":\"1\",\"extAds\":\"" + record + "\"}";
    }

    private static byte[] Zip(string name, string text)
    {
        MemoryStream stream = new MemoryStream();
        // leaveOpen keeps the stream usable after the archive is disposed. Disposing writes the
        // central directory that ToArray then reads.
        using (ZipArchive zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
        using (StreamWriter writer = new StreamWriter(zip.CreateEntry(name).Open()))
        {
            writer.Write(text);
        }
        return stream.ToArray();
    }
}
