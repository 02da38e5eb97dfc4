// The start: plays the game's part around AnalyticsManager, with the ads server stand-in answering the
// reply file named on the command line.
using System;
using System.Collections;
using System.IO;
using System.Threading;
using Android.App;
using Android.Runtime;
using Com.Unity3d.Ads;
using Engine;
using Game;

Window.Activity = new Activity(GGConst.GamePackageName);
byte[] reply = File.ReadAllBytes(args[0]);
using AdsServer server = new AdsServer(new Uri(GGConst.GameUrl).Port);
// The same reply is registered under all three paths, so the game gets it whichever URL it asks
// and whichever it falls back to.
foreach (string url in new[] { GGConst.GameUrl, GGConst.CrackedGameUrl, GGConst.BACKUP_SERVERURL })
{
    server.Files[new Uri(url).AbsolutePath] = reply;
}

AnalyticsManager.InitBase();
AnalyticsManager.Initialize();
AnalyticsManager.Create();
// Waits up to ten seconds for the reply to reach the bridge. On a timeout the result is ignored
// and the calls below still run.
SpinWait.SpinUntil(() =>
{
    lock (JNIEnv.Calls)
    {
        return JNIEnv.Calls.Exists(call => call.StartsWith("callbackResult("));
    }
}, 10000);
AnalyticsManager.ShowBaseAd();
AnalyticsManager.FullSaving();

Print("Bridge calls", JNIEnv.Calls);
Print("Intents started", Window.Activity.Started);
Print("Dialogs shown", DialogsManager.Shown);
Print("Unity ads shown", UnityAds.Shown);

static void Print(string title, IEnumerable items)
{
    Console.WriteLine(title + ":");
    // Locks the list itself, the same lock its writers take.
    lock (items)
    {
        foreach (object item in items)
        {
            Console.WriteLine("  " + item);
        }
    }
}
