// Stand-in for Xamarin's Android and Java API, with only the members that src calls. JNIEnv plays the
// app's Java class, the bridge to the ad, billing and analytics SDKs; the activity keeps the intents it
// started and its shared preferences in memory.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Android.Content.PM;

namespace Android.Runtime
{
    public struct JValue
    {
        public readonly object Value;

        public JValue(int value)
        {
            Value = value;
        }

        public JValue(Java.Lang.Object value)
        {
            Value = value;
        }
    }

    public enum JniHandleOwnership
    {
        TransferLocalRef
    }

    // Each call is logged as "name(arg,...)" and answered from Answers, which only a test fills (else false, 0, "").
    // The app's signing hash, "check", is never answered from the table: always 0. As JNI's checks do, a call
    // whose arguments don't match the method's signature in number fails, and an object comes back as a
    // handle that only GetString reads.
    public static class JNIEnv
    {
        public static string AppClass = "com/google/android/gms/actions/s";
        public static readonly List<string> Calls = new List<string>();
        public static readonly Dictionary<string, object> Answers = new Dictionary<string, object>();
        private static readonly List<string> mMethods = new List<string>();

        public static IntPtr FindClass(string name)
        {
            if (name != AppClass)
            {
                throw new Exception("java.lang.NoClassDefFoundError: " + name);
            }
            return new IntPtr(1);
        }

        public static IntPtr GetStaticMethodID(IntPtr type, string name, string signature)
        {
            lock (mMethods)
            {
                if (!mMethods.Contains(name + signature))
                {
                    mMethods.Add(name + signature);
                }
                return new IntPtr(mMethods.IndexOf(name + signature) + 1);
            }
        }

        private static object Call(IntPtr method, JValue[] args, object none)
        {
            string name = mMethods[(int)method - 1];
            string parameters = name.Substring(name.IndexOf('(') + 1, name.IndexOf(')') - name.IndexOf('(') - 1);
            if (Regex.Matches(parameters, @"\[*(L[^;]*;|[ZBCSIJFD])").Count != args.Length)
            {
                throw new Exception("JNI DETECTED ERROR IN APPLICATION: wrong number of arguments for " + name);
            }
            name = name.Substring(0, name.IndexOf('('));
            lock (Calls)
            {
                Calls.Add(name + "(" + string.Join(",", args.Select(arg => arg.Value)) + ")");
                object answer;
                return name != "check" && Answers.TryGetValue(name, out answer) ? answer : none;
            }
        }

        public static void CallStaticVoidMethod(IntPtr type, IntPtr method, params JValue[] args)
        {
            Call(method, args, null);
        }

        public static bool CallStaticBooleanMethod(IntPtr type, IntPtr method, params JValue[] args)
        {
            return (bool)Call(method, args, false);
        }

        public static int CallStaticIntMethod(IntPtr type, IntPtr method, params JValue[] args)
        {
            return (int)Call(method, args, 0);
        }

        public static IntPtr CallStaticObjectMethod(IntPtr type, IntPtr method, params JValue[] args)
        {
            return GCHandle.ToIntPtr(GCHandle.Alloc(new Java.Lang.String((string)Call(method, args, ""))));
        }

        public static string GetString(IntPtr handle, JniHandleOwnership transfer)
        {
            GCHandle reference = GCHandle.FromIntPtr(handle);
            string text = reference.Target.ToString();
            reference.Free();
            return text;
        }
    }
}

namespace Java.Lang
{
    public class Object
    {
    }

    public class String : Object
    {
        private readonly string mText;

        public String(string text)
        {
            mText = text;
        }

        public override string ToString()
        {
            return mText;
        }
    }

    public static class JavaSystem
    {
        public static long CurrentTimeMillis()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }
    }
}

namespace Java.Util
{
    public class Locale
    {
        private readonly CultureInfo mCulture;

        private Locale(CultureInfo culture)
        {
            mCulture = culture;
        }

        public static Locale Default
        {
            get { return new Locale(CultureInfo.CurrentCulture); }
        }

        public string GetDisplayLanguage(Locale locale)
        {
            // The argument is ignored and the name comes in .NET's UI language, whereas Java names
            // it in the language of the locale passed.
            return mCulture.IsNeutralCulture || mCulture.Name == "" ? mCulture.DisplayName : mCulture.Parent.DisplayName;
        }

        public string GetDisplayCountry(Locale locale)
        {
            return mCulture.IsNeutralCulture || mCulture.Name == "" ? "" : new RegionInfo(mCulture.Name).DisplayName;
        }
    }
}

namespace Android.OS
{
    public static class Build
    {
        /// <summary>
        /// This is the machine's name, not a device model.
        /// </summary>
        public static readonly string Model = Environment.MachineName;

        public static class VERSION
        {
            /// <summary>
            /// This is fixed at 33, whereas on Android it is the device's API level.
            /// </summary>
            public static readonly int SdkInt = 33;
        }
    }
}

namespace Android.Net
{
    public class Uri
    {
        private readonly string mText;

        private Uri(string text)
        {
            mText = text;
        }

        public static Uri Parse(string text)
        {
            return new Uri(text);
        }

        public override string ToString()
        {
            return mText;
        }
    }
}

namespace Android.Content
{
    public class Intent
    {
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraTitle = "android.intent.extra.TITLE";
        public const string ExtraIntent = "android.intent.extra.INTENT";
        public string Action;
        public string Type;
        public Android.Net.Uri Data;
        public readonly Dictionary<string, object> Extras = new Dictionary<string, object>();

        public Intent SetAction(string action)
        {
            Action = action;
            return this;
        }

        public Intent SetType(string type)
        {
            Type = type;
            return this;
        }

        public Intent SetData(Android.Net.Uri data)
        {
            Data = data;
            return this;
        }

        public Intent PutExtra(string name, string value)
        {
            Extras[name] = value;
            return this;
        }

        public static Intent CreateChooser(Intent target, string title)
        {
            Intent chooser = new Intent().SetAction(ActionChooser).PutExtra(ExtraTitle, title);
            chooser.Extras[ExtraIntent] = target;
            return chooser;
        }

        public override string ToString()
        {
            return $"{Action} {Data} {Type} {{{string.Join(", ", Extras.Select(extra => extra.Key + "=" + extra.Value))}}}";
        }
    }

    public enum FileCreationMode
    {
        Private
    }

    public interface ISharedPreferences
    {
        IDictionary<string, object> All { get; }
        string GetString(string key, string defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        void Apply();
    }

    public class Context : ISharedPreferences, ISharedPreferencesEditor
    {
        public string PackageName;
        public PackageManager PackageManager = new PackageManager();
        public readonly List<Intent> Started = new List<Intent>();
        private readonly Dictionary<string, object> mPreferences = new Dictionary<string, object>();

        /// <summary>
        /// This only records the intent. Android throws ActivityNotFoundException when no app
        /// handles it.
        /// </summary>
        public void StartActivity(Intent intent)
        {
            lock (Started)
            {
                Started.Add(intent);
            }
        }

        // One set of preferences for the app, whatever its name.
        public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            return this;
        }

        public IDictionary<string, object> All
        {
            get { return mPreferences; }
        }

        public string GetString(string key, string defValue)
        {
            object value;
            return mPreferences.TryGetValue(key, out value) ? (string)value : defValue;
        }

        public ISharedPreferencesEditor Edit()
        {
            return this;
        }

        public ISharedPreferencesEditor PutString(string key, string value)
        {
            mPreferences[key] = value;
            return this;
        }

        /// <summary>
        /// Changes are already stored by PutString, whereas on Android an editor's changes reach
        /// the preferences only on Apply or Commit.
        /// </summary>
        public void Apply()
        {
        }
    }
}

namespace Android.Content.PM
{
    public class PackageInfo
    {
        public string VersionName = "1.0";
        public int VersionCode = 1;
    }

    public class PackageManager
    {
        public PackageInfo GetPackageInfo(string packageName, int flags)
        {
            // This ignores both arguments and always answers. Android throws NameNotFoundException
            // for a package that isn't installed.
            return new PackageInfo();
        }
    }
}

namespace Android.App
{
    public class Activity : Android.Content.Context
    {
        public Activity(string packageName)
        {
            PackageName = packageName;
        }
    }
}

// Named by using directives in src, with nothing in them that src calls; a namespace reaches another
// assembly only through a type in it.
namespace Android.Widget { internal class Namespace { } }
namespace Android.Provider { internal class Namespace { } }
namespace Java.Interop { internal class Namespace { } }
namespace Android.Webkit { internal class Namespace { } }
namespace Android.Telephony { internal class Namespace { } }
namespace Engine.Graphics { internal class Namespace { } }
