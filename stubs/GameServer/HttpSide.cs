// Part of the game server's stand-in: the HTTP side that the client reaches by fixed URLs (the
// maintenance notice, the release-history feed, the upload and delete handlers, the download of
// what was uploaded). A loopback HttpListener; the process's web proxy brings the client's
// requests to it, whatever host they name. A handler "X.ashx" is the method HandleX of this
// partial class; any other GET is answered from the stored files.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Web;

namespace GameServer
{
    public partial class HttpSide : IDisposable
    {
        readonly Store store;
        readonly HttpListener listener = new HttpListener();

        public HttpSide(Store store)
        {
            this.store = store;
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // A proxied request names the client's host, so the prefix takes any host; only
            // requests from this machine are answered.
            listener.Prefixes.Add("http://+:" + port + "/");
            listener.Start();
            Address = "http://127.0.0.1:" + port + "/";
            new Thread(Serve) { IsBackground = true }.Start();
        }

        /// <summary>The address the process's proxy points at.</summary>
        public string Address { get; private set; }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                try { Answer(context); }
                catch (Exception) { context.Response.StatusCode = 500; }
                try { context.Response.Close(); } catch (Exception) { }
            }
        }

        void Answer(HttpListenerContext context)
        {
            var request = context.Request;
            if (!IPAddress.IsLoopback(request.RemoteEndPoint.Address)) { context.Response.StatusCode = 403; return; }
            byte[] body;
            using (var input = new MemoryStream()) { request.InputStream.CopyTo(input); body = input.ToArray(); }
            // The URL as the client named it (the proxied request line), without the listener's port.
            var url = new Uri(request.RawUrl, UriKind.RelativeOrAbsolute);
            if (!url.IsAbsoluteUri) url = new Uri(request.Url.GetLeftPart(UriPartial.Authority) + request.RawUrl);
            var query = HttpUtility.ParseQueryString(url.Query);
            var name = url.Segments.LastOrDefault() ?? "";
            byte[] answer;
            lock (store)
            {
                var handler = name.EndsWith(".ashx", StringComparison.OrdinalIgnoreCase)
                    ? GetType().GetMethod("Handle" + name.Substring(0, name.Length - 5), BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.IgnoreCase, null, new[] { typeof(Uri), typeof(NameValueCollection), typeof(byte[]) }, null)
                    : null;
                if (handler != null) answer = (byte[])handler.Invoke(this, new object[] { url, query, body });
                else if (name == "maintenance.txt") answer = Encoding.UTF8.GetBytes(store.MaintenanceNotice);
                else store.Files.TryGetValue(Store.FileKey(url), out answer);
            }
            if (answer == null) { context.Response.StatusCode = 404; return; }
            context.Response.OutputStream.Write(answer, 0, answer.Length);
        }

        public void Dispose()
        {
            try { listener.Stop(); listener.Close(); } catch (Exception) { }
        }
    }

    public partial class Store
    {
        /// <summary>The maintenance notice: empty while the server is open.</summary>
        public string MaintenanceNotice = "";

        /// <summary>Files served by URL (what was uploaded), keyed by FileKey.</summary>
        public readonly System.Collections.Generic.Dictionary<string, byte[]> Files = new System.Collections.Generic.Dictionary<string, byte[]>();

        /// <summary>A URL's key in Files: host and path, lower case, without port or query.</summary>
        public static string FileKey(Uri url) { return (url.Host + url.AbsolutePath).ToLowerInvariant(); }
    }
}
