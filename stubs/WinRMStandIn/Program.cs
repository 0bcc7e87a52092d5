// Stands in for the WinRM listener (HTTP, port 5985, path /wsman) of every machine the console
// reaches over WinRM: one HTTP/1.1 listener on this machine's address that takes the machine a
// request is for from its Host header (or from the absolute URI of a request sent through it as
// the site's HTTP proxy), answers POSTs of SOAP envelopes to the path with the machine's
// WS-Management service, and refuses machines that are unknown or switched off as unreachable
// hosts are. Runs until SIGTERM or SIGINT.
namespace WinRMStandIn
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;
    using Mono.Unix;
    using Mono.Unix.Native;

    /// <summary>
    /// The stand-in program.
    /// </summary>
    public static class Program
    {
        private static Machines machines;
        private static WsManService service;
        private static string path;

        /// <summary>
        /// Reads the models, listens and waits for SIGTERM or SIGINT.
        /// </summary>
        /// <returns>The exit code.</returns>
        public static int Main()
        {
            string host = Setting("Host", "127.0.0.1");
            int port = int.Parse(Setting("Port", "5985"), CultureInfo.InvariantCulture);
            path = Setting("Path", "/wsman");
            string siteFile = DataFile(Setting("SiteFile", string.Empty));
            string farmFile = DataFile(Setting("FarmFile", string.Empty));

            machines = Machines.Load(siteFile, farmFile, DateTime.UtcNow);
            service = new WsManService(machines);
            var listener = new TcpListener(IPAddress.Parse(host), port);
            listener.Start();
            Console.WriteLine("WinRM stand-in: {0} machines from {1} and {2}", machines.All.Count, siteFile, farmFile);
            foreach (Machine machine in machines.All)
            {
                Console.WriteLine("  {0} ({1}){2}", machine.Name, string.Join(", ", machine.HostNames), machine.Reachable ? string.Empty : ": not reachable");
            }

            Console.WriteLine("Listening on http://{0}:{1}{2}", host, port, path);
            var accept = new Thread(() =>
            {
                while (true)
                {
                    TcpClient client;
                    try
                    {
                        client = listener.AcceptTcpClient();
                    }
                    catch (SocketException)
                    {
                        return;
                    }
                    catch (ObjectDisposedException)
                    {
                        return;
                    }

                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true };
            accept.Start();

            UnixSignal.WaitAny(new[] { new UnixSignal(Signum.SIGTERM), new UnixSignal(Signum.SIGINT) });
            Console.WriteLine("Stopping");
            listener.Stop();
            return 0;
        }

        /// <summary>
        /// Serves the requests of one connection (kept alive as the client asks).
        /// </summary>
        private static void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                try
                {
                    bool keepAlive = true;
                    while (keepAlive)
                    {
                        string requestLine = ReadLine(stream);
                        if (string.IsNullOrEmpty(requestLine))
                        {
                            return;
                        }

                        var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        for (string line = ReadLine(stream); !string.IsNullOrEmpty(line); line = ReadLine(stream))
                        {
                            int colon = line.IndexOf(':');
                            if (colon > 0)
                            {
                                headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                            }
                        }

                        string[] parts = requestLine.Split(' ');
                        string connection = Header(headers, "Connection") ?? Header(headers, "Proxy-Connection");
                        keepAlive = parts.Length > 2 && parts[2] == "HTTP/1.1" ? !string.Equals(connection, "close", StringComparison.OrdinalIgnoreCase) : string.Equals(connection, "keep-alive", StringComparison.OrdinalIgnoreCase);
                        if (string.Equals(Header(headers, "Expect"), "100-continue", StringComparison.OrdinalIgnoreCase))
                        {
                            Write(stream, "HTTP/1.1 100 Continue\r\n\r\n");
                        }

                        byte[] body = ReadBody(stream, headers);
                        Respond(stream, parts, headers, body, keepAlive);
                    }
                }
                catch (IOException)
                {
                }
                catch (SocketException)
                {
                }
            }
        }

        /// <summary>
        /// Answers one request: the machine named by the request URI or Host header, the path, the method.
        /// </summary>
        private static void Respond(NetworkStream stream, string[] requestLine, IDictionary<string, string> headers, byte[] body, bool keepAlive)
        {
            string method = requestLine[0];
            string target = requestLine.Length > 1 ? requestLine[1] : "/";
            string host = Header(headers, "Host") ?? string.Empty;
            Uri absolute;
            if (target.StartsWith("http://", StringComparison.OrdinalIgnoreCase) && Uri.TryCreate(target, UriKind.Absolute, out absolute))
            {
                // Sent through the stand-in as an HTTP proxy: the URI names the machine.
                host = absolute.Authority;
                target = absolute.PathAndQuery;
            }

            string hostName = host.StartsWith("[", StringComparison.Ordinal) ? host.Substring(0, host.IndexOf(']') + 1) : host.Split(':')[0];
            Machine machine = machines.Find(hostName);
            string requestPath = target.Split('?')[0].TrimEnd('/');
            if (machine == null || !machine.Reachable)
            {
                Console.WriteLine("{0:u} {1} {2}: {3}", DateTime.UtcNow, method, host, machine == null ? "no such machine" : "machine not reachable");
                // Unknown or switched-off machines get a 503 reply from this stub. A real host
                // that cannot be reached sends no HTTP response at all, so a client there sees a
                // failed or timed-out connection instead of a status code.
                Send(stream, 503, "Service Unavailable", "text/plain", Encoding.UTF8.GetBytes("No WinRM service answers at " + host + "."), false);
                return;
            }

            if (!string.Equals(requestPath, path.TrimEnd('/'), StringComparison.OrdinalIgnoreCase))
            {
                Send(stream, 404, "Not Found", "text/plain", Encoding.UTF8.GetBytes("No WinRM listener at " + target + "."), keepAlive);
                return;
            }

            if (method != "POST")
            {
                Send(stream, 405, "Method Not Allowed", "text/plain", new byte[0], keepAlive);
                return;
            }

            // This stub reads the body as plain UTF-8 SOAP and checks no Authorization header. By
            // default, the real WinRM listener answers 401 to a request without accepted
            // credentials, and over plain HTTP it also refuses SOAP bodies that are not encrypted.
            bool isFault;
            string answer = service.Handle(machine, Encoding.UTF8.GetString(body), out isFault);
            Send(stream, isFault ? 500 : 200, isFault ? "Internal Server Error" : "OK", "application/soap+xml;charset=UTF-8", Encoding.UTF8.GetBytes(answer), keepAlive);
        }

        private static void Send(NetworkStream stream, int status, string reason, string contentType, byte[] content, bool keepAlive)
        {
            Write(stream, string.Format(CultureInfo.InvariantCulture,
                "HTTP/1.1 {0} {1}\r\nServer: Microsoft-HTTPAPI/2.0\r\nContent-Type: {2}\r\nContent-Length: {3}\r\nConnection: {4}\r\n\r\n",
                status, reason, contentType, content.Length, keepAlive ? "keep-alive" : "close"));
            stream.Write(content, 0, content.Length);
            stream.Flush();
        }

        private static void Write(NetworkStream stream, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }

        private static string Header(IDictionary<string, string> headers, string name)
        {
            string value;
            return headers.TryGetValue(name, out value) ? value : null;
        }

        /// <summary>Reads a CRLF-terminated line; null at the end of the stream.</summary>
        private static string ReadLine(Stream stream)
        {
            var line = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) >= 0)
            {
                if (b == '\n')
                {
                    return line.ToString().TrimEnd('\r');
                }

                line.Append((char)b);
            }

            return line.Length == 0 ? null : line.ToString();
        }

        /// <summary>Reads the body: Content-Length bytes, or the chunks of a chunked body.</summary>
        private static byte[] ReadBody(Stream stream, IDictionary<string, string> headers)
        {
            var body = new MemoryStream();
            if (string.Equals(Header(headers, "Transfer-Encoding"), "chunked", StringComparison.OrdinalIgnoreCase))
            {
                while (true)
                {
                    int size = int.Parse((ReadLine(stream) ?? "0").Split(';')[0].Trim(), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                    if (size == 0)
                    {
                        while (!string.IsNullOrEmpty(ReadLine(stream)))
                        {
                        }

                        return body.ToArray();
                    }

                    Copy(stream, body, size);
                    ReadLine(stream);
                }
            }

            int length;
            if (int.TryParse(Header(headers, "Content-Length"), NumberStyles.Integer, CultureInfo.InvariantCulture, out length) && length > 0)
            {
                Copy(stream, body, length);
            }

            return body.ToArray();
        }

        private static void Copy(Stream from, Stream to, int count)
        {
            var buffer = new byte[8192];
            while (count > 0)
            {
                int read = from.Read(buffer, 0, Math.Min(buffer.Length, count));
                if (read <= 0)
                {
                    throw new IOException("The connection closed in the middle of a request body.");
                }

                to.Write(buffer, 0, read);
                count -= read;
            }
        }

        private static string DataFile(string relative)
        {
            return string.IsNullOrEmpty(relative) ? null : Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, relative));
        }

        private static string Setting(string key, string defaultValue)
        {
            string value = ConfigurationManager.AppSettings[key];
            return string.IsNullOrEmpty(value) ? defaultValue : value;
        }
    }
}
