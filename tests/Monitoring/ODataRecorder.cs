/*
 * Stands in for the monitoring OData service over HTTP on a loopback port. The constructor picks a
 * free port and starts an HttpListener plus a background thread running Serve. Serve takes
 * requests one at a time, records each decoded URL in Requests and replies with the oldest body
 * queued by Answer. Feed, Entry and Inline build that Atom text: Inline's result goes into Entry's
 * links, and Entry results are joined into Feed's entries. The test thread and the serving thread
 * share the answer queue under its lock, and Dispose closes the listener, which ends the serving
 * loop.
 */
namespace Obrotro.Dmc.Tests.Monitoring
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;

    /// <summary>
    /// Local HTTP endpoint for the monitoring connector's tests: records each request URL (decoded)
    /// and answers with the body queued for it (Atom, or plain text for a count; an empty feed when
    /// none is queued).
    /// </summary>
    internal sealed class ODataRecorder : IDisposable
    {
        /// <summary>
        /// Namespace declarations placed on every root feed, so the d: and m: prefixes written by
        /// Entry and Inline resolve.
        /// </summary>
        private const string Ns = "xmlns=\"http://www.w3.org/2005/Atom\" xmlns:d=\"http://schemas.microsoft.com/ado/2007/08/dataservices\" xmlns:m=\"http://schemas.microsoft.com/ado/2007/08/dataservices/metadata\"";

        private readonly HttpListener listener = new HttpListener();
        /// <summary>
        /// Status and body pairs answered first in, first out; both Answer and Serve lock the queue
        /// itself before touching it.
        /// </summary>
        private readonly Queue<Tuple<int, string>> answers = new Queue<Tuple<int, string>>();
        private readonly Thread thread;

        public ODataRecorder()
        {
            // Binding a TcpListener to port 0 lets the system choose a free port, which is
            // released at once so the HttpListener can take it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // BaseAddress carries the service path, while the listener prefix covers the whole
            // port, so a request to any path reaches Serve.
            this.BaseAddress = "http://127.0.0.1:" + port + "/Monitor/OData/v1";
            this.listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            this.listener.Start();
            this.thread = new Thread(this.Serve) { IsBackground = true };
            this.thread.Start();
        }

        public string BaseAddress { get; private set; }

        public ConcurrentQueue<string> Requests { get; } = new ConcurrentQueue<string>();

        /// <summary>
        /// Enumerable.Last throws InvalidOperationException when no request has been recorded yet.
        /// </summary>
        public string Last => this.Requests.Last();

        public void Answer(string atom, int status = 200)
        {
            lock (this.answers)
            {
                this.answers.Enqueue(Tuple.Create(status, atom));
            }
        }

        /// <summary>
        /// A non-null count becomes an m:count element ahead of the feed's own fields; with null,
        /// as in Serve's default reply, none is written.
        /// </summary>
        public static string Feed(string entries, string count = null)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><feed " + Ns + ">" + (count == null ? string.Empty : "<m:count>" + count + "</m:count>")
                + "<id>http://x/feed</id><title type=\"text\">f</title><updated>2020-01-01T00:00:00Z</updated>" + entries + "</feed>";
        }

        /// <summary>Entry of the given server type; props are "Name|Edm.Type|value" (value "null" = null).</summary>
        public static string Entry(string type, string id, string links, params string[] props)
        {
            var p = new StringBuilder();
            foreach (var prop in props)
            {
                // Each prop needs at least two bars, or parts[2] throws IndexOutOfRangeException.
                // For example "Age|Edm.Int32|5" becomes a d:Age element of type Edm.Int32 holding
                // 5, and "Age|Edm.Int32|null" an empty d:Age marked m:null.
                var parts = prop.Split('|');
                p.Append(parts[2] == "null"
                    ? "<d:" + parts[0] + " m:type=\"" + parts[1] + "\" m:null=\"true\" />"
                    : "<d:" + parts[0] + " m:type=\"" + parts[1] + "\">" + parts[2] + "</d:" + parts[0] + ">");
            }

            return "<entry><id>http://x/" + id + "</id><title type=\"text\" /><updated>2020-01-01T00:00:00Z</updated><author><name /></author>"
                + "<category term=\"Obrotro.Monitor.Repository." + type + "\" scheme=\"http://schemas.microsoft.com/ado/2007/08/dataservices/scheme\" />"
                + links + "<content type=\"application/xml\"><m:properties>" + p + "</m:properties></content></entry>";
        }

        /// <summary>
        /// Wraps entries as an expanded navigation property called name, meant to be passed as
        /// Entry's links.
        /// </summary>
        public static string Inline(string name, string entries)
        {
            return "<link rel=\"http://schemas.microsoft.com/ado/2007/08/dataservices/related/" + name + "\" type=\"application/atom+xml;type=feed\" title=\"" + name + "\" href=\"x/" + name + "\"><m:inline><feed><id>http://x/" + name + "</id><title type=\"text\" /><updated>2020-01-01T00:00:00Z</updated>" + entries + "</feed></m:inline></link>";
        }

        public void Dispose()
        {
            this.listener.Close();
        }

        private void Serve()
        {
            while (this.listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    // GetContext blocks until a request arrives; once Dispose closes the listener
                    // it throws, and returning ends the background thread.
                    context = this.listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                // The plus-to-space replacement runs after unescaping, so an encoded %2B is also
                // recorded as a space.
                this.Requests.Enqueue(Uri.UnescapeDataString(context.Request.RawUrl).Replace('+', ' '));
                Tuple<int, string> answer;
                lock (this.answers)
                {
                    // With nothing queued, an empty feed is sent with status 200.
                    answer = this.answers.Count > 0 ? this.answers.Dequeue() : Tuple.Create(200, Feed(string.Empty));
                }

                var body = Encoding.UTF8.GetBytes(answer.Item2);
                context.Response.StatusCode = answer.Item1;
                // A body starting with '<' goes out as Atom; anything else, such as a bare count,
                // goes out as plain text.
                context.Response.ContentType = answer.Item2.StartsWith("<", StringComparison.Ordinal) ? "application/atom+xml;charset=utf-8" : "text/plain;charset=utf-8";
                context.Response.AddHeader("DataServiceVersion", "2.0;");
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }
    }
}
