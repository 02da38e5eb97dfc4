using Android.Content;

namespace Engine.engine.web
{
    public static class SharePreferenceUtils
    {
        private static ISharedPreferences mPreferences;

        /// <summary>
        /// This must run before Get, GetLong or Put. Until then mPreferences is null and they
        /// throw.
        /// </summary>
        public static void Initializer(Context context)
        {
            mPreferences = context.GetSharedPreferences(context.PackageName, FileCreationMode.Private);
        }

        public static string Get(string key)
        {
            return mPreferences.GetString(key, null);
        }

        // The stored value, a number or its text, as text.
        public static string GetLong(string key)
        {
            object value;
            if (mPreferences.All.TryGetValue(key, out value) && value != null)
            {
                // A stored number comes back as its digits, so 42 gives "42".
                return value.ToString();
            }
            return null;
        }

        public static void Put(string key, string value)
        {
            mPreferences.Edit().PutString(key, value).Apply();
        }
    }
}
