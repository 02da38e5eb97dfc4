using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace Engine.engine.web
{
    public static class HttpUtils
    {
        /// <summary>
        /// One client serves every request, rather than a new one for each call.
        /// </summary>
        private static readonly HttpClient mClient = new HttpClient();

        public static Task<string> GetRemoteDatas(string url, ParamItems items)
        {
            return GetRemoteDatas(url + (url.Contains("?") ? "&" : "?") + items.ToQuery());
        }

        // The body as text, or null when the request fails or answers an error status.
        public static async Task<string> GetRemoteDatas(string url)
        {
            try
            {
                HttpResponseMessage response = await mClient.GetAsync(url);
                if (!response.IsSuccessStatusCode)
                {
                    return null;
                }
                // Callers can't tell an error status from a network failure, since both give null.
                // Only the failure is logged.
                return await response.Content.ReadAsStringAsync();
            }
            catch (Exception e)
            {
                Log.Warning("GetRemoteDatas failed. Reason: " + e.Message);
                return null;
            }
        }
    }
}
