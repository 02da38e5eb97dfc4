using System;
using System.Linq;

namespace Engine.engine.web
{
    // What Create sends to the ads server, each value under its query parameter's name.
    public class ParamItems
    {
        /// <summary>
        /// Names pair with mValues by position, so both must keep the same order and the same count
        /// of 16.
        /// </summary>
        private static readonly string[] mNames =
        {
            "guid", "ref", "install", "package", "hash", "model", "sdkint", "vname", "vcode",
            "country", "province", "totaltime", "rating", "feedback", "channel", "nativepackage"
        };

        private readonly string[] mValues;

        public ParamItems(string guid, string refstr, string install, string package, string hash, string model,
            string sdkint, string vname, string vcode, string country, string province, string totaltime,
            string rating, string feedback, string channel, string nativePackage)
        {
            mValues = new[] { guid, refstr, install, package, hash, model, sdkint, vname, vcode, country, province, totaltime, rating, feedback, channel, nativePackage };
        }

        public string ToQuery()
        {
            // Values are percent-escaped, and a null value is sent as an empty parameter such as
            // "ref=", never left out.
            return string.Join("&", mNames.Select((name, i) => name + "=" + Uri.EscapeDataString(mValues[i] ?? "")));
        }
    }
}
