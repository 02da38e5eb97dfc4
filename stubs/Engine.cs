// Stand-in for the game engine: the window and its activity, the log, and the engine's utilities.
using System;
using Android.App;
using Android.Content;

namespace Engine
{
    public static class Window
    {
        public static Activity Activity;

        public static event Action Activated;
        public static event Action Deactivated;
        public static event Action Closed;

        public static void Activate()
        {
            Activated?.Invoke();
        }

        public static void Deactivate()
        {
            Deactivated?.Invoke();
        }

        public static void Close()
        {
            Closed?.Invoke();
        }
    }

    public static class Log
    {
        public static void Warning(string message)
        {
            Console.WriteLine("Warning: " + message);
        }

        public static void Debug(string message)
        {
            Console.WriteLine("Debug: " + message);
        }
    }

    public static class Utilities
    {
        // The engine's signing hash: 0, for no signed app runs here.
        public static int GetHash()
        {
            return 0;
        }

        public static void OpenUrlBrowser(string url)
        {
            Window.Activity.StartActivity(new Intent().SetAction(Intent.ActionView).SetData(Android.Net.Uri.Parse(url)));
        }
    }
}
