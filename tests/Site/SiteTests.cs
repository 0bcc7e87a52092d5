/*
 * Exercises the running site over HTTP through the shared SiteFixture. It covers the ping
 * endpoint, a service call without log-on, a log-on form round trip and the error page's language
 * fallback. Send makes every request and returns the status code and body as one "code body"
 * string, so tests assert with StartsWith and Contains. Error statuses come back from the
 * WebException's response instead of failing the test.
 */
namespace Obrotro.Dmc.Tests.Site
{
    using System;
    using System.IO;
    using System.Net;
    using System.Text;
    using System.Text.RegularExpressions;
    using Xunit;

    /// <summary>
    /// The started site through nginx and fastcgi-mono-server4: the server check, the session fault
    /// of service calls made without a log-on, the log-on page and the error page.
    /// </summary>
    [Collection("Site")]
    public class SiteTests
    {
        private readonly SiteFixture site;

        public SiteTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void PingAnswersWithoutLogOnInEnglish()
        {
            // The server check is answered before log-on, in en-US whatever the caller asks for.
            Assert.Equal("200 {\"PingResult\":\"pong\"}", this.Send("Service.svc/web/Ping", "application/json", "{}", "fr-FR"));
        }

        [Fact]
        public void ServiceCallWithoutLogOnGetsTheSessionExpiredFault()
        {
            // No log-on cookie is sent, so the service should answer 500 with ErrorCode 101 in the
            // JSON body, whatever the token holds.
            string reply = this.Send("Service.svc/web/SearchMachines", "application/json", "{\"tenantId\":null,\"token\":\"desk\"}", null);

            Assert.StartsWith("500 ", reply);
            Assert.Contains("\"ErrorCode\":101", reply);
        }

        [Fact]
        public void LogOnPageShowsItsLabelsAndRefusesAnEmptyPassword()
        {
            string page = this.Send("LogOn.aspx", null, null, null);
            Assert.StartsWith("200 ", page);
            Assert.Contains(">User name:</label>", page);
            Assert.Contains(">Password:</label>", page);
            Assert.Contains(">Domain:</label>", page);
            Assert.Contains("value=\"Log On\"", page);
            // The failure span must be absent on first load, so the later check proves it came
            // from the post.
            Assert.DoesNotContain("FailureText", page);

            // The page's hidden state fields are echoed back as a browser post back would send
            // them. They are HTML-decoded by Hidden and URL-encoded again for the form body, with
            // the password left empty.
            string form = "__VIEWSTATE=" + Uri.EscapeDataString(Hidden(page, "__VIEWSTATE")) +
                "&__EVENTVALIDATION=" + Uri.EscapeDataString(Hidden(page, "__EVENTVALIDATION")) +
                "&UserName=dir-admin&Password=&Domain=LAB&Submit=Log+On";
            string reply = this.Send("LogOn.aspx", "application/x-www-form-urlencoded", form, null);

            // A failed log-on stays on the page with 200. Redirects are not followed, so a
            // redirect would show here as its own status.
            Assert.StartsWith("200 ", reply);
            Assert.Contains("<span id=\"FailureText\">The logon failed.</span>", reply);
        }

        [Fact]
        public void ErrorPageFallsBackToEnglishForALanguageItDoesNotKnow()
        {
            string page = this.Send("ErrorPage.aspx", null, null, "zz-ZZ");

            Assert.StartsWith("200 ", page);
            Assert.Contains("An error occurred. Please try again later.", page);
        }

        private static string Hidden(string page, string name)
        {
            // The pattern needs the id attribute directly before value. If no field matches,
            // Groups[1].Value is an empty string and the form sends an empty field.
            return WebUtility.HtmlDecode(Regex.Match(page, "id=\"" + name + "\" value=\"([^\"]*)\"").Groups[1].Value);
        }

        /// <summary>
        /// Sends a GET (no body) or a POST and returns the status code, a space and the body.
        /// </summary>
        private string Send(string path, string contentType, string body, string language)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(this.site.BaseUrl + path);
            // Redirects are turned off so that tests see the status the site itself sent.
            request.AllowAutoRedirect = false;
            if (language != null)
            {
                request.Headers[HttpRequestHeader.AcceptLanguage] = language;
            }

            // Any non-null body, even an empty one, makes a POST. A null body makes a GET with no
            // content type.
            if (body != null)
            {
                request.Method = "POST";
                request.ContentType = contentType;
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(bytes, 0, bytes.Length);
                }
            }

            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException e) when (e.Response != null)
            {
                response = (HttpWebResponse)e.Response;
            }

            using (response)
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                // The status is cast to its number, giving strings such as "500 {...}".
                return (int)response.StatusCode + " " + reader.ReadToEnd();
            }
        }
    }
}
