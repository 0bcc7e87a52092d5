using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml;
using Obrotro.Dmc.Connector;
using Obrotro.Dmc.Common;

using Obrotro.WmiProxyPlugin;

namespace Obrotro.Dmc.WebService.Wmi
{
    /// <summary>
    /// Class for querying Windows Core Service object.
    /// </summary>
    public class WinRMConnectorQuery
    {
        /// <summary>
        /// Initializes a new instance of the WinRMConnectorQuery class.
        /// </summary>
        /// <param name="machineName">The machine name.</param>
        /// <param name="osVersion">The OS version of the remote host.</param>
        /// <param name="connectorFactory">The WCF connector factory.</param>
        public WinRMConnectorQuery(string machineName, Version osVersion, SessionConnectorFactory connectorFactory)
        {
            // Uses plain HTTP on the default WinRM port 5985.
            string uri = "http://" + machineName + ":5985/wsman";
            ConnectorAddress address = new ConnectorAddress
            {
                Address = new Uri(uri),
                Version = osVersion,
            };
            this.winRMConnector = connectorFactory.GetWinRM(address);
        }

        #region Winrm WMI object wrappers

        private ConnectorWrapper<IWinRMConnector> winRMConnector;

        /// <summary>
        /// Translate a hex-string, which was not directly print-able, to an Unicode string which we can print.
        /// </summary>
        /// <param name="hexString">An hex-string.</param>
        /// <returns>The corresponding Unicode string.</returns>
        private static string HexString2Ascii(string hexString)
        {
            // Expects an even-length string of hex pairs. With odd length, the final Substring
            // throws. The bytes are decoded as UTF-8, not ASCII.
            byte[] raw_key = new byte[hexString.Length / 2];
            int i = 0;
            int j = 0;
            while (i < hexString.Length)
            {
                raw_key[j] = byte.Parse(hexString.Substring(i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                i += 2;
                j++;
            }
            
            return Encoding.UTF8.GetString(raw_key);
        }

        /// <summary>
        /// Removes the characters that are not valid in XML 1.0 from the given text.
        /// </summary>
        private static string CleanInvalidXmlChars(string text)
        {
            // From xml spec valid chars: 
            // #x9 | #xA | #xD | [#x20-#xD7FF] | [#xE000-#xFFFD] | [#x10000-#x10FFFF]  
            // any Unicode character, excluding the surrogate blocks, FFFE, and FFFF. 
            // Characters above #xFFFF are represented by surrogate pairs in .NET strings.
            string re = @"[^\x09\x0A\x0D\x20-\uD7FF\uD800-\uDFFF\uE000-\uFFFD]";
            return System.Text.RegularExpressions.Regex.Replace(text, re, "");
        }

        /// <summary>
        /// Produces "SELECT a, b FROM cls". Remove deletes the trailing comma and keeps its space,
        /// so FROM is still separated. An empty where clause still adds " WHERE ".
        /// </summary>
        internal static string PrepareSelectQuery(string className, string[] attributes, string whereClause)
        {
            StringBuilder query = new StringBuilder();
            if (attributes == null || attributes.Length == 0)
            {
                query.Append("SELECT * FROM " + className);
            }
            else
            {
                query.Append("SELECT ");
                foreach (string attribute in attributes)
                {
                    query.Append(attribute);
                    query.Append(", ");
                }
                query.Remove(query.Length - 2, 1);
                query.Append("FROM ");
                query.Append(className);
            }
            if (whereClause != null)
            {
                query.Append(" WHERE ");
                query.Append(whereClause);
            }

            return query.ToString();
        }

        internal void InvalidateWinRMQueryCache(string sessionQuery)
        {
            this.winRMConnector.Invoke(i => i.InvalidateWinRMQueryCache(sessionQuery));
        }

        internal Collection<string> ExecuteWinRMWqlQuery(string query)
        {
            return this.winRMConnector.Invoke(i => i.WinRMWqlQuery(query));
        }

        /// <summary>
        /// Strip out the namespace part of a XMl node name if there is any (mainly done for the Session 
        /// WMIPProvider_ share GetPolicy):
        /// 
        /// Input:
        ///    <p:ProxyOffload xmlns:p="http://schemas.microsoft.com/wbem/wsman/1/wmi/root/obrotro/ica/cimv2/ma_hosting_system/wmiprovider_sessionpolicyservices_masessionpolicy">0</p:ProxyOffload>
        /// Output:
        ///    ProxyOffload
        /// </summary>
        /// <param name="node">The input Xml node.</param>
        /// <returns>The element name without name space.</returns>
        private static string GetXmlNodeName(XmlNode node)
        {
            string elementName = string.Empty;

            if (node != null)
            {
                // Strips only the literal "p:" prefix that WS-Man replies use. Other prefixes stay
                // part of the name.
                if (node.Name.StartsWith("p:", StringComparison.OrdinalIgnoreCase))
                {
                    elementName = node.Name.Substring(2);
                }
                else
                {
                    elementName = node.Name;
                }
            }

            return elementName;
        }

        /// <summary>
        /// Collects every value of an element name that repeats within one reply.
        /// </summary>
        private class XmlNodeValueHolder
        {
            private string nodeName;
            public string NodeName
            {
                get { return nodeName; }
                set { nodeName = value; }
            }

            public Collection<string> Values
            {
                get { return values; }
            }
            private Collection<string> values = new Collection<string>();
        };

        /// <summary>
        /// elementNames is not used. Every child of the document's root element is returned, keyed by
        /// name without the "p:" prefix; an XML declaration or comment before the root is skipped.
        /// </summary>
        internal static Dictionary<string, object> GetXmlElementValue(string[] elementNames, string xmlBuffer)
        {
            Dictionary<string, object> outputParams = new Dictionary<string, object>();

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xmlBuffer);

            // Always begin with the result element.
            XmlNode root_node = doc.DocumentElement;

            // Repeated element names become a string[] and single ones a string, so callers must
            // check the type of each value.
            if ((root_node != null) && root_node.HasChildNodes)
            {
                // WS-MAN XML can repeat the same XML node multiple times, so collect all the
                // given nodes.
                Dictionary<string, XmlNodeValueHolder> storage = new Dictionary<string, XmlNodeValueHolder>();
                for (int i = 0; i < root_node.ChildNodes.Count; i++)
                {
                    string node_name = GetXmlNodeName(root_node.ChildNodes[i]);
                    string node_value = root_node.ChildNodes[i].InnerText;
                    XmlNodeValueHolder value_holder = null;
                    if (storage.TryGetValue(node_name, out value_holder) && (value_holder != null))
                    {
                        value_holder.Values.Add(node_value);
                    }
                    else
                    {
                        value_holder = new XmlNodeValueHolder { NodeName = node_name };
                        value_holder.Values.Add(node_value);
                        storage[node_name] = value_holder;
                    }
                }

                // Convert our list all all XmlNode occurrence into parse values.
                foreach (XmlNodeValueHolder value_holder in storage.Values)
                {
                    object parsed_value = null;

                    // Assign as single value if we only have one entry; multiple if we have more.
                    if (value_holder.Values.Count == 1)
                    {
                        parsed_value = value_holder.Values[0];
                    }
                    else if (value_holder.Values.Count >= 1)
                    {
                        parsed_value = value_holder.Values.ToArray();
                    }

                    outputParams.Add(value_holder.NodeName, parsed_value);
                }
            }

            return outputParams;
        }

        /// <summary>
        /// Looks up each requested name at position index among all matching elements anywhere in
        /// the document. Names with no element at that index are left out of the result, not set to
        /// null.
        /// </summary>
        internal static Dictionary<string, object> GetXmlElementValue(string[] elementNames, int index, string xmlBuffer)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;

            try
            {
                doc.LoadXml(xmlBuffer);
            }
            catch (XmlException)
            {
                // Only on a parse failure are characters invalid in XML 1.0 removed and the parse
                // retried once. A second failure propagates.
                xmlBuffer = CleanInvalidXmlChars(xmlBuffer);
                doc.LoadXml(xmlBuffer);
            }

            Dictionary<string, object> outputParams = new Dictionary<string, object>();
            if (elementNames != null)
            {
                foreach (string name in elementNames)
                {
                    // The indexer returns null when index is out of range, and that is handled
                    // below.
                    XmlNode node = doc.GetElementsByTagName(name)[index];
                    if (node != null)
                    {
                        outputParams.Add(name, node.InnerText);
                    }
                }
            }
            else
            {
                // input attribute names are null, need to extract xml schema information for
                // returned attributes.
                foreach (XmlNode root in doc)
                {
                    // Takes direct children of each top-level node, keyed by LocalName. A repeated
                    // name throws ArgumentException from Add.
                    foreach (XmlNode eachChild in root)
                    {
                        outputParams.Add(eachChild.LocalName, eachChild.InnerText);
                    }
                }
            }

            return outputParams;
        }

        /// <summary>
        /// Returns distinct "setting/policy" strings in HashSet enumeration order, which is not
        /// guaranteed to be sorted or to follow document order.
        /// </summary>
        internal static Collection<string> ExtractPolicyNamesFromXml(string xmlBuffer)
        {
            string policyName;
            char[] separator = { '_' };
            XmlNodeList nodeList;
            string[] nameSets;
            Collection<string> policyNames = new Collection<string>();
            HashSet<string> uniquenames = new HashSet<string>();
            
            // We need to parse the XML buffer to extract WS-MAN response. The XML buffer contains
            // simple "Windows" settings (which should be ignored) and also difficult to parse "Obrotro"
            // settings - there is no XML object about "Obrotro" policies. Basically, we need to extract
            // the policy name from the setting value, and then convert it back to text from Hex.
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xmlBuffer);
            nodeList = doc.GetElementsByTagName("SettingItem");

            foreach (XmlNode node in nodeList)
            {
                // The XML object for obrotro settings typically only contains one attribute with
                //   attributeName = winningSetting
                if ((node.Attributes.Count == 2)
                    && (node.Attributes[0].Name.Equals("attributeName"))
                    && (node.Attributes[0].Value.Equals("winningSetting"))
                    && (node.Attributes[1].Name.Equals("attributeValue")))
                {
                    // The value is presented as <setting name>/<prefix>_<part>_<hex-encoded policy name>
                    nameSets = node.Attributes[1].Value.Split(new char[] { '/' });

                    // Values with extra '/' characters, or without one, are skipped silently.
                    if (nameSets.Length == 2)
                    {
                        string settingName = nameSets[0];

                        // Parse out the encoded policy name
                        string[] names = nameSets[1].Split(separator);

                        // The policy name must be the third '_' part. Any further underscores make
                        // the count differ, so that entry is skipped.
                        if (names.Length == 3)
                        {
                            // A part that is not valid hex makes byte.Parse throw and aborts the
                            // whole extraction.
                            policyName = HexString2Ascii(names[2]);
                            uniquenames.Add(settingName + '/' + policyName);
                        }
                    }
                }
            }
            foreach (string eachname in uniquenames)
            {
                policyNames.Add(eachname);
            }
            return policyNames;
        }

        /// <summary>
        /// Returns one reply per record from the query response. Each record is read whole, a
        /// repeated element name becoming a string[].
        /// </summary>
        public List<WmiProxySelectReply> ExecuteSelectQuery(string resourceUri, string className, 
            string[] attributes, string whereClause, int? timeoutInSec)
        {
            string query = PrepareSelectQuery(className, attributes, whereClause);

            Collection<string> response = null;
            if (resourceUri != null)
            {
                // A timeout applies only when resourceUri is given. Without a resourceUri, the
                // default-namespace query is used and timeoutInSec is ignored.
                if (timeoutInSec == null)
                {
                    response = this.winRMConnector.Invoke(i => i.WinRMWqlQuery(query, resourceUri));
                }
                else
                {
                    response = this.winRMConnector.Invoke(i => i.WinRMWqlQuery(query, resourceUri, (int)timeoutInSec));
                }
            }
            else
            {
                response = this.winRMConnector.Invoke(i => i.WinRMWqlQuery(query));
            }

            // Synthesize a return object that can accommodate multiple records returned.
            List<WmiProxySelectReply> outputParams = new List<WmiProxySelectReply>();

            // Passes a copy of the attribute list to the parser. Null attributes mean every
            // returned child element is read.
            string[] attr = null;
            if (attributes != null)
            {
                attr = new string[attributes.Length];
                int i = 0;
                foreach (string s in attributes)
                    attr[i++] = s;
            }

            foreach (var each_record in response)
            {
                var reply = new WmiProxySelectReply();
                reply.Result = GetXmlElementValue(attr, each_record);
                outputParams.Add(reply);
            }
            return outputParams;
        }

        public string ExecuteCallQuery(string resourceUri, string methodName, string xmlInput, 
            int flags, int? timeoutInMillisecond)
        {
            string response = null;

            if (timeoutInMillisecond != null)
            {
                response = this.winRMConnector.Invoke(i => i.WinRMInvoke(resourceUri, methodName, xmlInput, flags, (int)timeoutInMillisecond));
            }
            else
            {
                // With no timeout, only the caller's flags are sent.
                response = this.winRMConnector.Invoke(i => i.WinRMInvoke(resourceUri, methodName, xmlInput, flags));
            }
            return response;
        }

        #endregion // Winrm WMI object wrappers


    }
}
