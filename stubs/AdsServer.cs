// Stand-in for the game's ads server: answers GET requests on loopback with the bytes registered for a
// path (404 otherwise), and keeps each request's path and query.
using System;
using System.Collections.Generic;
using System.Net;

namespace Game
{
    public class AdsServer : IDisposable
    {
        public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
        public readonly List<string> Requests = new List<string>();
        private readonly HttpListener mListener = new HttpListener();

        public AdsServer(int port)
        {
            mListener.Prefixes.Add($"http://localhost:{port}/");
            mListener.Start();
            Serve();
        }

        private async void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = await mListener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }
                byte[] body;
                lock (Requests)
                {
                    Requests.Add(context.Request.Url.PathAndQuery);
                    Files.TryGetValue(context.Request.Url.AbsolutePath, out body);
                }
                context.Response.StatusCode = body == null ? 404 : 200;
                if (body != null)
                {
                    await context.Response.OutputStream.WriteAsync(body);
                }
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            mListener.Close();
        }
    }
}
