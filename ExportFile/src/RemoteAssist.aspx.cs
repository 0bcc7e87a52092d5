/*
 * Serves a file download for the id in the query string, taken from the current logon session's
 * caches. Page_Load tries the remote-assistance ticket cache first, then the trends chart cache,
 * and sets status 500 if neither yields a file. Each lookup turns the id into a Guid and reports a
 * bad format or an unknown key through the status description. The Prepare methods clear or add
 * headers, write the body, then flush and end the response.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Web.SessionState;

using Obrotro.Dmc.WebService;



namespace ExportFile {
    public class RemoteAssist : System.Web.UI.Page {

        protected void Page_Load(object sender, EventArgs e) {

            // Flag to determine id was successfully found in cache
            bool isFound = false;

            // Look for the id as part of the querystring
            if (Request.QueryString["id"] != null) {

                // Only reached when an id is present, so the Guid parsing in the lookups never
                // sees a null query value.
                isFound = this.CheckRequestIdInRATicketCache();

                // The chart cache is consulted only after the ticket lookup fails, so an id found
                // in both caches serves the ticket.
                if (!isFound)
                    isFound = this.CheckRequestIdInTrendsChartCache();

            }
            else {
                Response.StatusDescription = "No id found";
            }

            // This also covers a missing id, so every failure gives status 500, with the
            // description set by whichever step failed.
            if (!isFound) {
                Response.StatusCode = 500;
            }
        }

        private bool CheckRequestIdInRATicketCache() {

            bool isFound = false;
            string cachedFileContents = "";

            LogOnSession session = LogOnSessionFactory.Instance.GetCurrent();

            try {

                // new Guid throws FormatException for a malformed id, and the dictionary indexer
                // throws KeyNotFoundException for an unknown one; both land in the catches below.
                cachedFileContents = session.RATicketCache[new Guid(Request.QueryString["id"])].Ticket;

                // The ticket text is sent as a generic octet stream under a fixed download name.
                PrepareStreamResponse(cachedFileContents, "Invite.msrcincident");

                isFound = true;
            }
            catch (System.FormatException) {
                Response.StatusDescription = "Invalid id format";
            }
            catch (System.Collections.Generic.KeyNotFoundException) {
                Response.StatusDescription = "Invalid id";
            }

            return isFound;
            
        }

        private bool CheckRequestIdInTrendsChartCache() {

            bool isFound = false;

            LogOnSession session = LogOnSessionFactory.Instance.GetCurrent();

            try {

                // A null result or a KeyNotFoundException both leave isFound false and lead to the
                // 500 in Page_Load.
                TrendsChartDataContext chartData = session.TrendsChartCache.Remove(new Guid(Request.QueryString["id"]));

                if (chartData != null) {

                    System.IO.MemoryStream stream = chartData.ChartStream;

                    // A format other than these three writes nothing, yet the entry still counts
                    // as found, giving an empty response instead of a 500.
                    if (chartData.Format == ExportFormat.PDF) {
                        PreparePdfResponse(stream, chartData.ReportName + ".pdf");
                    }
                    else if (chartData.Format == ExportFormat.CSV) {
                        PrepareCsvResponse(stream, chartData.ReportName + ".csv");
                    }
                    else if (chartData.Format == ExportFormat.Excel) {
                        PrepareExcelResponse(stream, chartData.ReportName + ".xlsx");
                    }

                    stream.Close();

                    isFound = true;
                }

            }
            catch (System.FormatException) {
                Response.StatusDescription = "Invalid id format";
            }
            catch (System.Collections.Generic.KeyNotFoundException) {
                Response.StatusDescription = "Invalid id";
            }

            return isFound;
        }

        private void PreparePdfResponse(System.IO.MemoryStream stream, string fileName) {

            Response.Clear();

            // The file name goes into the header unquoted, so a report name such as "Q1 sales"
            // becomes "Q1 sales.pdf" as sent.
            Response.AddHeader("Content-Disposition", "attachment; filename=" + fileName);
            Response.ContentType = "application/pdf";

            Response.BinaryWrite(stream.ToArray());

            Response.Flush();
            Response.End();
            stream.Close();
        }

        private void PrepareCsvResponse(System.IO.MemoryStream stream, string fileName) {

            Response.Clear();

            Response.AddHeader("Content-Disposition", "attachment; filename=" + fileName);
            Response.ContentType = "application/CSV";

            Response.BinaryWrite(stream.ToArray());

            Response.Flush();
            Response.End();
        }

        private void PrepareExcelResponse(System.IO.MemoryStream stream, string fileName) {

            Response.Clear();

            Response.AddHeader("Content-Disposition", "attachment; filename=" + fileName);
            Response.ContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";

            Response.BinaryWrite(stream.ToArray());

            Response.Flush();
            Response.End();
        }

        private void PrepareStreamResponse(string contents, string fileName) {

            // Unlike the other Prepare methods, this one does not clear the response before adding
            // its headers.
            Response.AddHeader("Content-Disposition", "attachment; filename=" + fileName);
            Response.ContentType = "application/octet-stream";

            // Response.Write sends the string as text in the response encoding rather than as raw
            // bytes.
            Response.Write(contents);

            Response.Flush();
            Response.End();
        }

    }

}
