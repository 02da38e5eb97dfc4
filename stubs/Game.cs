// Stand-in for the game itself: its version, the store's answer (trial, unpaid) and its dialogs.
using System;
using System.Collections.Generic;

namespace Game
{
    public static class VersionsManager
    {
        public static string Version = "1.0";
    }

    public static class MarketplaceManager
    {
        public static bool IsTrialMode
        {
            get { return true; }
        }
    }

    public class Dialog
    {
    }

    public enum MessageDialogButton
    {
        Button1,
        Button2
    }

    public class MessageDialog : Dialog
    {
        public readonly string LargeMessage;
        public readonly string SmallMessage;
        private readonly Action<MessageDialogButton> mHandler;

        public MessageDialog(string largeMessage, string smallMessage, string button1Text, string button2Text, Action<MessageDialogButton> handler, bool isOk)
        {
            LargeMessage = largeMessage;
            SmallMessage = smallMessage;
            mHandler = handler;
        }

        public void Press(MessageDialogButton button)
        {
            mHandler?.Invoke(button);
        }

        public override string ToString()
        {
            return $"{GetType().Name}: {LargeMessage} / {SmallMessage}";
        }
    }

    public static class DialogsManager
    {
        public static readonly List<Dialog> Shown = new List<Dialog>();

        public static void ShowDialog(object parent, Dialog dialog)
        {
            lock (Shown)
            {
                Shown.Add(dialog);
            }
        }
    }
}
