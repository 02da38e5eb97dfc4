// Plays the game's part once for all tests, as example/Program.cs does, and the signing check fails
// first, as on every run here.
using System;
using Android.App;
using Android.Runtime;
using Com.Unity3d.Ads;
using Engine;
using Game;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The static constructor runs once, on the first Reset, before any test's own code.
/// </summary>
static class Host
{
    public static readonly AdsServer Server;
    public static readonly bool ClosedByCheck;
    public static int Closes;

    static Host()
    {
        Window.Activity = new Activity(GGConst.GamePackageName);
        Server = new AdsServer(new Uri(GGConst.GameUrl).Port);
        // This is subscribed before the check runs, so the close the check triggers is counted.
        Window.Closed += () => Closes++;
        AnalyticsManager.InitBase();
        AnalyticsManager.Initialize();
        AnalyticsManager.IsCrackedGame();
        // Closes is read here because Reset zeroes it before each test.
        ClosedByCheck = Closes == 1;
    }

    // Clears what the stand-ins keep, so that a test reads only its own.
    public static void Reset()
    {
        JNIEnv.Calls.Clear();
        JNIEnv.Answers.Clear();
        Window.Activity.Started.Clear();
        DialogsManager.Shown.Clear();
        UnityAds.Shown.Clear();
        Server.Requests.Clear();
        Closes = 0;
    }

    public static bool Called(string call)
    {
        lock (JNIEnv.Calls)
        {
            return JNIEnv.Calls.Contains(call);
        }
    }
}
