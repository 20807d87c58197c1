/*
 * Serves byte arrays over HTTP for the download tests. A background loop accepts each request,
 * counts it atomically, and hands it to its own task, which writes the file or a 404. Those tasks
 * read Files and Slow without locks, so tests set them before starting a download. Dispose closes
 * the listener, which ends the loop.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace NorsaBex.DrareVan.Tests
{
    /// <summary>
    /// A small HTTP server on 127.0.0.1 that serves the files it is given and answers 404 to the rest.
    /// Slow sends each file in small pieces with a pause between them; Requests counts the requests.
    /// </summary>
    public sealed class TestServer : IDisposable
    {
        readonly HttpListener _listener = new HttpListener();
        public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
        public readonly string Url;
        public bool Slow;
        public int Requests;

        public TestServer()
        {
            // Binding port 0 lets the system pick a free port. The probe is then stopped so
            // HttpListener can take that same port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = $"http://127.0.0.1:{port}/";
            _listener.Prefixes.Add(Url);
            _listener.Start();
            Task.Run(Serve);
        }

        async Task Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                // GetContextAsync throws once Dispose has closed the listener, and that ends the
                // loop.
                try { context = await _listener.GetContextAsync(); } catch { return; }
                Interlocked.Increment(ref Requests);
                _ = Task.Run(() => Answer(context));
            }
        }

        async Task Answer(HttpListenerContext context)
        {
            try
            {
                if (Files.TryGetValue(context.Request.Url.AbsolutePath, out var body))
                {
                    context.Response.ContentLength64 = body.Length;
                    // When not slow, piece is the whole body, so there is a single write. Slow
                    // sends 4096-byte pieces, for example 10000 bytes as 4096, 4096 and 1808.
                    for (int sent = 0, piece = Slow ? 4096 : body.Length; sent < body.Length; sent += piece)
                    {
                        await context.Response.OutputStream.WriteAsync(body, sent, Math.Min(piece, body.Length - sent));
                        if (Slow) await Task.Delay(10);
                    }
                }
                else
                {
                    // Unknown paths, including every path after Files.Clear(), get a 404 with an
                    // empty body.
                    context.Response.StatusCode = 404;
                }
                context.Response.Close();
            }
            catch
            {
                // The client went away.
            }
        }

        public void Dispose() => _listener.Close();
    }
}
