/*
 * Runs the service's web endpoint inside a separate ASP.NET application domain and posts three
 * JSON requests to it. The test copies the test directory's assemblies into a temporary site's bin
 * folder, creates SiteRunner in that domain and gets back one status-and-body string per request.
 * SiteRunner builds the host through the factory, posts over HTTP and aborts the host afterwards.
 */
namespace Obrotro.Dmc.Tests.Service
{
    using System;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.ServiceModel;
    using System.Text;
    using System.Web.Hosting;
    using Obrotro.Dmc.WebService;
    using Xunit;

    /// <summary>
    /// The service as the .svc file hosts it (the factory's host and its /web endpoint, inside an
    /// ASP.NET application domain): wrapped JSON requests in, JSON replies and faults out.
    /// </summary>
    public class ServiceHostTests
    {
        [Fact]
        public void WrappedJsonRequestsReachTheOperations()
        {
            // A fresh folder per run; ApplicationHost loads SiteRunner from this site's bin
            // folder, so every DLL beside the tests is copied there first.
            string site = Path.Combine(Path.GetTempPath(), "dmc-site-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(site, "bin"));
            foreach (string dll in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
            {
                File.Copy(dll, Path.Combine(site, "bin", Path.GetFileName(dll)));
            }

            try
            {
                // SiteRunner derives from MarshalByRefObject, so Run executes inside the new
                // domain and only its string array crosses back.
                SiteRunner runner = (SiteRunner)ApplicationHost.CreateApplicationHost(typeof(SiteRunner), "/Director", site);
                string[] replies = runner.Run();

                Assert.Equal("200 {\"PingResult\":\"pong\"}", replies[0]);

                // Both parameters arrive, so the call gets as far as the session check.
                Assert.StartsWith("500 ", replies[1]);
                Assert.Contains("\"ErrorCode\":101", replies[1]);

                // A missing parameter is caught by the operation's own argument check.
                Assert.Contains("\"ErrorCode\":104", replies[2]);
            }
            finally
            {
                // Removes the site folder and its copied assemblies even when an assertion fails.
                Directory.Delete(site, true);
            }
        }

        public sealed class SiteRunner : MarshalByRefObject
        {
            public string[] Run()
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                string baseAddress = "http://127.0.0.1:" + port + "/Director/Service.svc";

                // The host is built from the service type's full name and the single base address,
                // and it is opened before any request is posted.
                ServiceHostBase host = new RenvarelWebHostFactory().CreateServiceHost(typeof(ConsoleService).FullName, new[] { new Uri(baseAddress) });
                host.Open();
                try
                {
                    return new[]
                    {
                        Post(baseAddress, "Ping", "{}"),
                        Post(baseAddress, "GetMachineCompleteData", "{\"siteId\":\"s1\",\"machineId\":\"m1\"}"),
                        Post(baseAddress, "GetMachineCompleteData", "{\"siteId\":\"s1\"}")
                    };
                }
                finally
                {
                    // Abort tears the host down at once, whether the posts returned or threw.
                    host.Abort();
                }
            }

            private static string Post(string baseAddress, string operation, string json)
            {
                // Each operation is addressed as the base address plus /web/ and its name, with
                // the JSON object carrying the wrapped parameters.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(baseAddress + "/web/" + operation);
                request.Method = "POST";
                request.ContentType = "application/json";
                byte[] body = Encoding.UTF8.GetBytes(json);
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }

                HttpWebResponse response;
                try
                {
                    response = (HttpWebResponse)request.GetResponse();
                }
                catch (WebException e)
                {
                    // A non-success status surfaces as WebException, whose Response still carries
                    // the status code and the fault body. A failure with no response leaves
                    // response null, and reading it below then throws.
                    response = (HttpWebResponse)e.Response;
                }

                using (response)
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    // The status code comes first, then a space, then the raw JSON body, which is
                    // the shape the assertions compare against.
                    return (int)response.StatusCode + " " + reader.ReadToEnd();
                }
            }
        }
    }
}
