using System;
using System.Runtime.Serialization;
using Obrotro.Console.HDXMonitor.Models.CSharp;
using Obrotro.Dmc.Common.Utilities;

namespace Obrotro.Dmc.Hdx
{
    [DataContract]
    public class MessageData
    {
        /// <summary>
        /// Leaves Message null.
        /// </summary>
        public MessageData()
        {
        }

        public MessageData(Alert alert, string searchText)
        {
            // Requirements. 
            // 1) Have a URL
            // 2) Parse URL split by '/' and check if contains article
            string URL = alert.URL;
            // The URL checks only log an error; a URL whose second-to-last segment is not
            // "article" is still accepted and nothing is changed.
            if (!String.IsNullOrEmpty(URL))
            {
                if (URL.IndexOf('/') == -1)
                {
                    Log.TraceErr("Knowledge base article URL in unsupported format, using alert text as search string");
                }
                else
                {
                    URL = URL.Trim();
                    var parts = URL.Split(new[] {'/'}, StringSplitOptions.RemoveEmptyEntries);
                    // For example, "/kb/article/123" splits into ["kb","article","123"], which
                    // passes; "/kb/123" is logged.
                    if (parts.Length < 2 ||
                        !parts[parts.Length - 2].Equals("article", StringComparison.OrdinalIgnoreCase))
                    {
                        Log.TraceErr(
                            "Knowledge base article URL in unsupported format, using alert text as search string");
                    }
                }
            }

            // The alert class now has 2 'build' functions, so choose the one which returns a full 'Text' description, or if
            // we have a description from the server side, use that.
            string text = String.IsNullOrEmpty(alert.Text) ? alert.GenerateMessage() : alert.Text;
            if (String.IsNullOrEmpty(searchText))
            {
                // searchText is a by-value parameter, so this assignment never reaches the caller.
                searchText = text;
            }


            Message = text;
        }

        [DataMember]
        public string Message { get; set; }
    }
}
