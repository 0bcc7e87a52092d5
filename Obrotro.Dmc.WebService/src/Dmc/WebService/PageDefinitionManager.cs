/*
 * Reads XML display configuration from disk and turns it into plugin panel definitions and page
 * definitions, logging on to single-sign-on plugins along the way. LoadPluginPanelDefinitions runs
 * first, over plugin subfolders. For each plugin file, GetPanelDefinition may read an encrypted
 * key/value file, POST a logon request, turn the JSON reply into query-string values on the panel
 * URLs, and queue matching logoff data in a list the caller owns. LoadPageDefinitions then reads
 * page files from the top-level folder and copies plugin panels out of that map by pluginId, so
 * the map must be built first. PerformLogOffOnPlugins later sends DELETE requests that carry the
 * queued logoff data as cookies. The Load methods log each ConfigurationException per file and
 * move on to the next file.
 */
namespace Obrotro.Dmc.WebService
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Text;
    using System.Web;
    using System.Xml;
    using Obrotro.Dmc.Common;
    using Obrotro.Dmc.Common.Utilities;
    

    /// <summary>
    /// Collection of methods used to read Page Definition configuration
    /// </summary>
    public static class PageDefinitionManager
    {
        /// <summary>
        /// Name of the configuration element which specifies the page definition folder.
        /// </summary>
        private static string PluginPanelDefinitionFolderConfig = "Service.PluginPanelDefintionFolder";

        /// <summary>
        /// Default page definition folder
        /// </summary>
        private static string DefaultPluginPanelDefinitionFolder = @"..\DisplayConfig";
        
        /// <summary>
        /// Name of the configuration element which specifies the page definition folder.
        /// </summary>
        private static string PageDefinitionFolderConfig = "Service.PageDefintionFolder";

        /// <summary>
        /// Default page definition folder
        /// </summary>
        private static string DefaultPageDefinitionFolder = @"..\DisplayConfig";

        /// <summary>
        /// Load the XML file from path specified
        /// </summary>
        /// <param name="filePath">The path to the XML file.</param>
        /// <returns>The XML document</returns>
        static XmlDocument LoadXml(string filePath)
        {
            // Holds whichever listed exception was caught, so that one ConfigurationException can
            // wrap it after the try. Exception types not listed here propagate unchanged.
            Exception exceptionCaught;

            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.Load(filePath);
                return xmlDocument;
            }
            catch (XmlException e)
            {
                exceptionCaught = e;
            }
            catch (ArgumentException e)
            {
                exceptionCaught = e;
            }
            catch (PathTooLongException e)
            {
                exceptionCaught = e;
            }
            catch (DirectoryNotFoundException e)
            {
                exceptionCaught = e;
            }
            catch (IOException e)
            {
                // This IOException handler comes after its derived types
                // DirectoryNotFoundException and PathTooLongException, as C# requires. Each
                // handler only records the exception for the wrap below.
                exceptionCaught = e;
            }
            catch (UnauthorizedAccessException e)
            {
                exceptionCaught = e;
            }
            catch (NotSupportedException e)
            {
                exceptionCaught = e;
            }
            catch (System.Security.SecurityException e)
            {
                exceptionCaught = e;
            }

            // Reached only after a caught failure, because the success path returns inside the
            // try. The message names the file, and the original exception becomes InnerException,
            // whose message the callers' logging prints.
            throw new Common.ConfigurationException(string.Format(CultureInfo.InvariantCulture, Resources.Service.ErrorMessages.LoadXMLFailed, filePath), exceptionCaught);
        }
        
        /// <summary>
        /// Gets the string value based on the culture information provided.
        /// </summary>
        /// <param name="xmlNode">The XML node.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>The appropriate string value</returns>
        static string GetStringValue(XmlNode xmlNode, CultureInfo culture)
        {
            // Stays null when the node has no text child and no element matching the culture or
            // English. Callers store that null as is, for example as a null title.
            string result = null;

            /// The Xml structure would look like:
            /// <XmlNode>
            ///    stringValue
            /// OR
            ///    <languageContext>stringValue</languageContext>
            /// </XmlNode>
            /// where languageContext is the 2 letter ISO language code OR a 
            /// language code which has a dash or an underscore as specified in RFC 1766 

            foreach (XmlNode childNode in xmlNode.ChildNodes)
            {
                // A direct text child means the value is not localized. The first one found ends
                // the search and wins over any English fallback seen before it.
                if (childNode.GetType() == typeof(XmlText))
                {
                    result = childNode.InnerText;
                    break;
                }

                if (childNode.GetType() == typeof(XmlElement))
                {
                    // Matches are tried from most to least specific: the full culture name
                    // (de-DE), the same name with an underscore (de_DE), then the two-letter
                    // language (de). Any of these ends the loop at once.
                    int compareResult = string.Compare(childNode.Name, culture.Name, StringComparison.OrdinalIgnoreCase);

                    if (compareResult == 0)
                    {
                        result = childNode.InnerText;
                        break;
                    }

                    compareResult = string.Compare(childNode.Name, culture.Name.Replace("-", "_"), StringComparison.OrdinalIgnoreCase);

                    if (compareResult == 0)
                    {
                        result = childNode.InnerText;
                        break;
                    }

                    compareResult = string.Compare(childNode.Name, culture.TwoLetterISOLanguageName, StringComparison.OrdinalIgnoreCase);

                    if (compareResult == 0)
                    {
                        result = childNode.InnerText;
                        break;
                    }
                    // English elements are only a fallback: they set result but do not break, so a
                    // later element matching the culture still replaces them. Example: for culture
                    // fr-FR and children <en>Save</en><fr>Enregistrer</fr>, the loop first keeps
                    // Save, then meets fr and returns Enregistrer. With only <de>Speichern</de>
                    // the result is null.
                    compareResult = string.Compare(childNode.Name, "en", StringComparison.OrdinalIgnoreCase);
                    if (0 == compareResult)
                    {
                        result = childNode.InnerText;
                    }
                    else
                    {
                        compareResult = string.Compare(childNode.Name, "en-us", StringComparison.OrdinalIgnoreCase);
                        if (0 == compareResult)
                        {
                            result = childNode.InnerText;
                        }
                        else
                        {
                            compareResult = string.Compare(childNode.Name, "en_us", StringComparison.OrdinalIgnoreCase);
                            if (0 == compareResult)
                            {
                                result = childNode.InnerText;
                            }
                        }
                    }
                }
            }

            return result;
        }
        
        /// <summary>
        /// Gets the page definition.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <param name="pluginPanelDefinitionData">The plugin panel definition data for the panels that are defined in the plugins.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>The page definition object</returns>
        static PageDefinitionData GetPageDefinition(string filePath, Map<string, PanelDefinitionData> pluginPanelDefinitionData, CultureInfo culture)
        {
            // Filled from a single page file. Rows and panels are appended in document order, so
            // the layout follows the XML.
            PageDefinitionData result = new PageDefinitionData();

            XmlDocument xmlDocument = LoadXml(filePath);

            // GetElementsByTagName searches the whole document, so exactly one page element must
            // exist anywhere in the file, not just at the root. Zero or several make the file
            // invalid.
            XmlNodeList pageDefinitionElements = xmlDocument.GetElementsByTagName("page");

            if (pageDefinitionElements.Count != 1)
            {
                throw new Common.ConfigurationException(string.Format(CultureInfo.InvariantCulture, Resources.Service.ErrorMessages.InvalidPageDefinition, filePath));
            }

            XmlNode pageDefinitionElement = pageDefinitionElements[0];

            XmlAttribute idAttribute = pageDefinitionElement.Attributes["id"];

            // The id is the key under which LoadPageDefinitions stores the page, so a page without
            // one is rejected.
            if (idAttribute == null)
            {
                throw new Common.ConfigurationException(string.Format(CultureInfo.InvariantCulture, Resources.Service.ErrorMessages.InvalidPageDefinition, filePath));
            }

            result.Id = idAttribute.Value;

            XmlAttribute columnsAttribute = pageDefinitionElement.Attributes["columns"];
            
            // Without a columns attribute the page has one column. The value is parsed as an
            // integer with the given culture.
            result.NumberOfColumns = columnsAttribute == null ? 1 : int.Parse(columnsAttribute.Value, culture);

            XmlNode rowDefinition;
            RowDefinitionData rowDefinitionObject;

            foreach (XmlNode childNode in pageDefinitionElement.ChildNodes)
            {
                rowDefinition = childNode;
                // A new row object is made for every child node, but only row elements are added
                // below. Names compare case-insensitively, so Row and ROW also count.
                rowDefinitionObject = new RowDefinitionData();

                if (rowDefinition.GetType() == typeof(XmlElement) && string.Compare(rowDefinition.Name, "row", true, culture) == 0)
                {
                    foreach (XmlNode panelDefinition in rowDefinition.ChildNodes)
                    {
                        // Only panel elements (any letter case) inside a row are read. Text,
                        // comments and other elements are skipped.
                        if (panelDefinition.GetType() != typeof(XmlElement) || string.Compare(panelDefinition.Name, "panel", true, culture) != 0)
                        {
                            continue;
                        }

                        XmlAttribute panelTypeAttribute = panelDefinition.Attributes["type"];
                        
                        // A panel with a type attribute is a built-in panel. It keeps only its
                        // type; no Id, title or URL is set for it here.
                        PanelDefinitionData panelData = new PanelDefinitionData
                        {
                            PanelType = panelTypeAttribute == null ? null : panelTypeAttribute.Value,
                            Title = null,
                            UniqueResourceLocation = null,
                            DetailedViewUniqueResourceLocation = null
                        };

                        // Without a type attribute, the panel must name a plugin through pluginId.
                        // If that attribute is absent, or the plugin is not in the map, the panel
                        // is logged and left out, while its row is still added.
                        if (panelTypeAttribute == null)
                        {
                            XmlAttribute pluginIdAttribute = panelDefinition.Attributes["pluginId"];
                            if (pluginIdAttribute == null)
                            {
                                Log.TraceErr("pluginId attribute is not defined in file {0}", filePath);
                                continue;
                            }
                            if (!pluginPanelDefinitionData.ContainsKey(pluginIdAttribute.Value))
                            {
                                Log.TraceErr("plugin file with pluginId {0} is not present", pluginIdAttribute.Value);
                                continue;
                            }
                            // This copies the PanelDefinitionData held in the plugin map into a
                            // new object, so each page keeps its own colspan.
                            PanelDefinitionData pluginPanelData = pluginPanelDefinitionData[pluginIdAttribute.Value];
                            panelData = new PanelDefinitionData
                            {
                                Id = pluginPanelData.Id,
                                PanelType = pluginPanelData.PanelType,
                                Title = pluginPanelData.Title,
                                UniqueResourceLocation = pluginPanelData.UniqueResourceLocation,
                                DetailedViewUniqueResourceLocation = pluginPanelData.DetailedViewUniqueResourceLocation,
                                Height = pluginPanelData.Height,
                                PluginError = pluginPanelData.PluginError
                            };
                        }

                        // colspan comes from the page file for both built-in and plugin panels,
                        // and defaults to 1 when absent.
                        XmlAttribute colSpanAttribue = panelDefinition.Attributes["colspan"];

                        panelData.ColSpan = colSpanAttribue == null ? 1 : int.Parse(colSpanAttribue.Value, culture);
                        
                        rowDefinitionObject.Panels.Add(panelData);
                    }
                    
                    // Rows are added even when none of their panels survived, so an empty row
                    // keeps its place.
                    result.Rows.Add(rowDefinitionObject);
                }
            }

            return result;
        }

        /// <summary>
        /// Gets the panel ids defined in the plugin.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <param name="culture">The culture.</param>
        /// <param name="result">The collection of panel ids defined in the plugin so far</param>
        private static void GetPanelIds(string filePath, CultureInfo culture, ref Collection<string> result)
        {
            // Applies the same single-page check as GetPageDefinition but only gathers plugin
            // references. A file that fails the check throws, and LoadPluginPanelIds logs that
            // before moving on.
            XmlDocument xmlDocument = LoadXml(filePath);

            XmlNodeList pageDefinitionElements = xmlDocument.GetElementsByTagName("page");

            if (pageDefinitionElements.Count != 1)
            {
                throw new Common.ConfigurationException(string.Format(CultureInfo.InvariantCulture, Resources.Service.ErrorMessages.InvalidPageDefinition, filePath));
            }

            XmlNode pageDefinitionElement = pageDefinitionElements[0];
            foreach (XmlNode rowDefinition in pageDefinitionElement.ChildNodes)
            {
                if (rowDefinition.GetType() == typeof(XmlElement) && string.Compare(rowDefinition.Name, "row", true, culture) == 0)
                {
                    foreach (XmlNode panelDefinition in rowDefinition.ChildNodes)
                    {
                        if (panelDefinition.GetType() != typeof(XmlElement) || string.Compare(panelDefinition.Name, "panel", true, culture) != 0)
                        {
                            continue;
                        }

                        XmlAttribute panelTypeAttribute = panelDefinition.Attributes["type"];

                        // Panels with a type attribute are built in and add nothing. For plugin
                        // panels, each pluginId is added once, so result holds no duplicates
                        // across all the files the caller passes in.
                        if (panelTypeAttribute == null)
                        { 
                            XmlAttribute pluginIdAttribute = panelDefinition.Attributes["pluginId"];
                            // A plugin panel without pluginId is logged and skipped, just as
                            // GetPageDefinition treats it.
                            if (pluginIdAttribute == null)
                            {
                                Log.TraceErr("pluginId attribute is not defined in file {0}", filePath);
                                continue;
                            }
                            else if(!result.Contains(pluginIdAttribute.Value))
                            {
                                result.Add(pluginIdAttribute.Value);
                            }
                        }
                    }
                }
            }

            return;
        }

        /// <summary>
        /// Gets the panel definition from XML.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <param name="culture">The culture.</param>
        /// <param name="pluginLogOffInformationList">The plugin log off information list.</param>
        /// <param name="ssoLogOnInformationMap">The map of SSO LogOn information.</param>
        /// <param name="unavailablePluginsList">The ids of plugins that are not available.</param>
        /// <returns>
        /// Panel definition data if its a plugin panel; null otherwise
        /// </returns>
        private static PanelDefinitionData GetPanelDefinition(string filePath,
                                                              CultureInfo culture,
                                                              Collection<SSOInformation> pluginLogOffInformationList,
                                                              Dictionary<string, SSOInformation> ssoLogOnInformationMap,
                                                              Collection<string> unavailablePluginsList)
        {
            // Built up from one plugin file. If a ConfigurationException ends the try, it is still
            // returned, with both URLs cleared and PluginError set, so the caller keeps the plugin
            // id together with an error code.
            PanelDefinitionData result = new PanelDefinitionData();
            SSOInformation ssoLogOnInformation = null;
            SSOInformation ssoLogOffInformation = null;
            // These flags and values are set while walking the XML and acted on only after the
            // walk, so the order of child elements in the file does not matter.
            bool ssoEnabled = false;
            bool constructFullUrl = false;
            string configurationFilePath = null;
            Dictionary<string, string> configInformation = null;
            Dictionary<string, string> logOnResponseValues = null;
            string machineName = null;
            
            // LoadXml sits outside the try, so its ConfigurationException does not become a
            // PluginError result here but passes straight to the caller.
            XmlDocument xmlDocument = LoadXml(filePath);

            // The error code reported if a ConfigurationException ends the try. It stays
            // MissingConfiguration for problems found before the logon request, and becomes
            // AuthenticationFailure just before that request.
            PluginError pluginError = PluginError.MissingConfiguration;
            try
            {
                XmlNodeList panelDefinitionElements = xmlDocument.GetElementsByTagName("plugin");

                string secureConnection = null;
                // Defaults to plain http. It switches to https only when the config file holds
                // secureconnection equal to the string 1.
                string protocolTypeIdentifier = "http://";

                result.PluginError = null;

                // As with pages, exactly one plugin element must exist in the document.
                if (panelDefinitionElements.Count != 1)
                {
                    throw new Common.ConfigurationException(string.Format(CultureInfo.InvariantCulture, Resources.Service.ErrorMessages.InvalidPluginPanelDefinition, filePath));
                }

                XmlNode panelDefinitionElement = panelDefinitionElements[0];

                XmlAttribute idAttribute = panelDefinitionElement.Attributes["id"];

                if (idAttribute == null)
                {
                    throw new Common.ConfigurationException(string.Format(CultureInfo.InvariantCulture, Resources.Service.ErrorMessages.InvalidPluginPanelDefinition, filePath));
                }

                result.Id = idAttribute.Value;

                // Plugins the caller lists as unavailable yield null instead of an entry, before
                // any config-file or SSO work is attempted.
                if (unavailablePluginsList.Contains(result.Id))
                {
                    return null;
                }

                foreach (XmlNode childNode in panelDefinitionElement.ChildNodes)
                {
                    if (childNode.GetType() != typeof(XmlElement))
                    {
                        continue;
                    }

                    // Element names here are matched case-sensitively, unlike row and panel names
                    // in page files. Unknown elements are ignored.
                    switch (childNode.Name)
                    {
                        case "title":
                            result.Title = GetStringValue(childNode, culture);
                            break;
                        case "url":
                            result.UniqueResourceLocation = GetStringValue(childNode, culture);
                            break;
                        case "detailedViewUrl":
                            result.DetailedViewUniqueResourceLocation = GetStringValue(childNode, culture);
                            break;
                        case "height":
                            // height is parsed from the element's whole text with the given
                            // culture, without the language lookup used for title and URLs.
                            result.Height = int.Parse(childNode.InnerText, culture);
                            break;
                        case "constructFullUrl":
                            // Only the presence of a constructFullUrl element matters; its content
                            // is never read.
                            constructFullUrl = true;
                            break;
                        case "configFilePath":
                            configurationFilePath = XmlHelper.GetXmlFilePath(GetStringValue(childNode, culture));
                            break;
                        case "sso":
                            ssoEnabled = true;
                            // Children of sso other than logon and logoff are ignored. If either
                            // one appears twice, the later one replaces the earlier.
                            foreach (XmlNode ssoLogInformationNode in childNode.ChildNodes)
                            {
                                switch (ssoLogInformationNode.Name)
                                {
                                    case "logon":
                                        ssoLogOnInformation = ParseSSOInformation(ssoLogInformationNode, culture);
                                        break;
                                    case "logoff":
                                        ssoLogOffInformation = ParseSSOInformation(ssoLogInformationNode, culture);
                                        break;
                                }
                            }
                            break;
                    }
                }

                // A config file named by configFilePath must exist. Enabling SSO without naming
                // one is also an error, because the logon request values are filled from that
                // file.
                if (!string.IsNullOrEmpty(configurationFilePath))
                {
                    if (File.Exists(configurationFilePath))
                    {
                        configInformation = GetConfigurationInformation(configurationFilePath);
                    }
                    else
                    {
                        throw new Common.ConfigurationException(string.Format(CultureInfo.InvariantCulture, Resources.Service.ErrorMessages.MissingLogonConfigFile, configurationFilePath));
                    }
                }
                else if (ssoEnabled)
                {
                    throw new Common.ConfigurationException(string.Format(CultureInfo.InvariantCulture, Resources.Service.ErrorMessages.MissingLogonConfigFile, configurationFilePath));
                }

                if (constructFullUrl)
                {
                    if (configInformation != null && configInformation.ContainsKey("machinename"))
                    {
                        machineName = configInformation["machinename"];
                        if (configInformation.TryGetValue("secureconnection", out secureConnection) && secureConnection.Equals("1"))
                        {
                            protocolTypeIdentifier = "https://";
                        }

                        if (ssoEnabled)
                        {
                            // The SSO URLs are prefixed here, before the cache lookup below, so
                            // with constructFullUrl the cache is keyed by the full logon URL. The
                            // panel URLs get the same prefix later, in PopulatePluginUrl.
                            ssoLogOnInformation.UniqueResourceLocation = protocolTypeIdentifier + machineName + "/" + ssoLogOnInformation.UniqueResourceLocation;
                            ssoLogOffInformation.UniqueResourceLocation = protocolTypeIdentifier + machineName + "/" + ssoLogOffInformation.UniqueResourceLocation;
                        }

                    }
                    else
                    {
                        throw new Common.ConfigurationException(string.Format(CultureInfo.InvariantCulture, Resources.Service.ErrorMessages.MissingElementInConfigFile, "machinename"));
                    }
                }

                if (ssoEnabled)
                {
                    // ssoLogOnInformationMap is shared by all plugin files in one load. A plugin
                    // whose logon URL is already cached reuses that logon's response values, and
                    // makes no second logon and no logoff entry.
                    if (ssoLogOnInformationMap.ContainsKey(ssoLogOnInformation.UniqueResourceLocation))
                    {
                        logOnResponseValues = ssoLogOnInformationMap[ssoLogOnInformation.UniqueResourceLocation].ResponseInformation;
                    }
                    else
                    {
                        // Each request key is the text of an element under logon/request, and it
                        // must exist in the config file. Its config value replaces the element
                        // name that ParseSSOInformation stored. The keys are copied with ToList so
                        // the dictionary can be updated inside the loop.
                        foreach (string key in ssoLogOnInformation.RequestInformation.Keys.ToList())
                        {
                            if (configInformation.ContainsKey(key))
                            {
                                ssoLogOnInformation.RequestInformation[key] = configInformation[key];
                            }
                            else
                            {
                                throw new Common.ConfigurationException(string.Format(CultureInfo.InvariantCulture, Resources.Service.ErrorMessages.MissingElementInConfigFile, key));
                            }
                        }

                        // From here on, a failure counts as an authentication failure.
                        // PerformLogOn wraps its errors in ConfigurationException, so they reach
                        // the catch below carrying this code.
                        pluginError = PluginError.AuthenticationFailure;
                        PerformLogOn(ssoLogOnInformation);

                        logOnResponseValues = ssoLogOnInformation.ResponseInformation;
                        // The logon is cached, and its logoff queued, only after PerformLogOn
                        // returns. A failed logon therefore leaves nothing queued for logoff.
                        ssoLogOnInformationMap.Add(ssoLogOnInformation.UniqueResourceLocation, ssoLogOnInformation);

                        // Logoff request values that name a logon response key take that key's
                        // URL-encoded value before the logoff data joins the caller's list.
                        PopulateLogOffInformation(ssoLogOffInformation, ssoLogOnInformation.ResponseInformation);
                        pluginLogOffInformationList.Add(ssoLogOffInformation);
                    }
                }

                // logOnResponseValues is null when SSO is off, and machineName is null without
                // constructFullUrl. In those cases PopulatePluginUrl adds no query string or no
                // prefix, respectively.
                result.UniqueResourceLocation = PopulatePluginUrl(result.UniqueResourceLocation, machineName, logOnResponseValues, protocolTypeIdentifier);
                result.DetailedViewUniqueResourceLocation = PopulatePluginUrl(result.DetailedViewUniqueResourceLocation, machineName, logOnResponseValues, protocolTypeIdentifier);

                Log.TraceMsg("Successfully populated plugin url and detailed url");
            }
            catch (Common.ConfigurationException e)
            {
                // Any ConfigurationException raised after LoadXml ends up here, including wrapped
                // logon errors. The inner message is logged when present, because wrapped failures
                // keep the underlying cause there.
                result.UniqueResourceLocation = null;
                result.DetailedViewUniqueResourceLocation = null;
                result.PluginError = pluginError;
                if (null != e.InnerException)
                {
                    Log.TraceErr("Loading plugin panel file {0} failed with exception {1} and inner exception : {2}", filePath, e.Message, e.InnerException.Message);
                }
                else
                {
                    Log.TraceErr("Loading plugin panel file {0} failed with exception {1}", filePath, e.Message);
                }
            }
            return result;
        }

        /// <summary>
        /// Populates the log off information.
        /// </summary>
        /// <param name="pluginLogOffInformation">The plugin log off information.</param>
        /// <param name="logOnResponseValues">The log on response values.</param>
        static void PopulateLogOffInformation(SSOInformation pluginLogOffInformation, Dictionary<string, string> logOnResponseValues)
        {
            // Iterates over a copy because RequestInformation entries are reassigned in the loop.
            // Each pair holds a cookie name and, at first, the element name from the logoff XML.
            // When a logon response key equals that element name, the pair takes the response
            // value. Example: logoff pair {sid: session} and logon response {session: abc} give
            // the cookie sid=abc. Unmatched pairs keep the element name as their value.
            Dictionary<string, string> requestInformationCopy = new Dictionary<string, string>();
            foreach (KeyValuePair<string, string> pair in pluginLogOffInformation.RequestInformation)
            {
                requestInformationCopy.Add(pair.Key, pair.Value);
            }

            foreach (KeyValuePair<string, string> pair in requestInformationCopy)
            {
                if (logOnResponseValues.ContainsKey(pair.Value))
                {
                    pluginLogOffInformation.RequestInformation[pair.Key] = logOnResponseValues[pair.Value];
                }
            }
        }

        /// <summary>
        /// Parses SSO log in or log off information from xml
        /// </summary>
        /// <param name="xmlNode">The XML node.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>The parsed SSO information</returns>
        static SSOInformation ParseSSOInformation(XmlNode xmlNode, CultureInfo culture)
        {
            // Reads one logon or logoff element. url gives the endpoint, while request and
            // response each give an optional path attribute and one dictionary entry per child.
            // Each entry is keyed by the child's localized text and holds the child's element
            // name, which later steps overwrite. Example: <request
            // path="auth"><user>username</user></request> adds {username: user} and sets
            // RequestRootPath to auth. Dictionary.Add throws ArgumentException when two children
            // share the same text.
            SSOInformation ssoInformation = new SSOInformation();
            foreach (XmlNode subChildNode in xmlNode.ChildNodes)
            {
                switch (subChildNode.Name)
                {
                    case "url":
                        ssoInformation.UniqueResourceLocation = GetStringValue(subChildNode, culture);
                        break;
                    case "request":
                        XmlAttribute requestRootPathAttribute = subChildNode.Attributes["path"];
                        if (requestRootPathAttribute != null)
                        {
                            ssoInformation.RequestRootPath = requestRootPathAttribute.Value;
                        }
                        foreach (XmlNode requestInformationNode in subChildNode.ChildNodes)
                        {
                            ssoInformation.RequestInformation.Add(GetStringValue(requestInformationNode, culture), requestInformationNode.Name);
                        }
                        break;
                    case "response":
                        XmlAttribute responseRootPathAttribute = subChildNode.Attributes["path"];
                        if (responseRootPathAttribute != null)
                        {
                            ssoInformation.ResponseRootPath = responseRootPathAttribute.Value;
                        }
                        foreach (XmlNode responseInformationNode in subChildNode.ChildNodes)
                        {
                            ssoInformation.ResponseInformation.Add(GetStringValue(responseInformationNode, culture), responseInformationNode.Name);
                        }
                        break;
                }
            }
            return ssoInformation;
        }

        /// <summary>
        /// Gets the configuration information.
        /// </summary>
        /// <param name="configurationFilePath">The configuration file path.</param>
        /// <returns>The configuration key value pairs</returns>
        /// <exception cref="Obrotro.Dmc.Common.ConfigurationException">failed to get configuration information</exception>
        static Dictionary<string, string> GetConfigurationInformation(string configurationFilePath)
        {
            // Reads the file's bytes, decrypts them with CryptoHelper, decodes the result as
            // ASCII, and splits it into lines on Environment.NewLine, dropping empty lines. Any
            // read, decrypt or parse failure is rethrown as ConfigurationException.
            Dictionary<string, string> configInformation = new Dictionary<string, string>();
            try
            {
                byte[] encryptedData = BinaryFileHelper.ReadFromFile(configurationFilePath);
                byte[] decryptedData = CryptoHelper.DecryptData(encryptedData);
                string configData = Encoding.ASCII.GetString(decryptedData);

                string[] keyValuePairs = configData.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                int index;
                string key;
                foreach (string pair in keyValuePairs)
                {
                    // Each line is split at its first '=', so values may themselves contain '='.
                    // For a repeated key, the first line wins. Example: lines machinename=srv and
                    // token=a=b become {machinename: srv, token: a=b}. A line with no '=' makes
                    // IndexOf return -1 and Substring throw, which the catch wraps.
                    index = pair.IndexOf('=');
                    key = pair.Substring(0, index);
                    if (!configInformation.ContainsKey(key))
                    {
                        configInformation.Add(key, pair.Substring(index + 1, pair.Length - (index + 1)));
                    }
                }
            }
            catch (Exception e)
            {
                throw new Common.ConfigurationException("failed to get configuration information", e);
            }
            
            return configInformation;
        }

        /// <summary>
        /// Performs the logon operation.
        /// </summary>
        /// <param name="pluginLogOnInformation">The plugin log on information.</param>
        /// <exception cref="Obrotro.Dmc.Common.ConfigurationException">could not perform the logon operation</exception>
        static void PerformLogOn(SSOInformation pluginLogOnInformation)
        {
            try
            {
                // Sends the logon as a form POST with a 20000 ms (20 second) timeout. The body is
                // object= followed by the URL-encoded JSON that GetRequestString builds.
                HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(pluginLogOnInformation.UniqueResourceLocation);
                
                httpRequest.ContentType = "application/x-www-form-urlencoded";
                httpRequest.Method = "POST";
                httpRequest.Timeout = 20000;

                using (StreamWriter streamWriter = new StreamWriter(httpRequest.GetRequestStream()))
                {
                    string data = GetRequestString(pluginLogOnInformation.RequestRootPath, pluginLogOnInformation.RequestInformation);

                    streamWriter.Write(data);
                    streamWriter.Flush();
                    // The body is written and the request stream closed before GetResponse is
                    // called. GetResponse sends the request and waits for the reply.
                    streamWriter.Close();

                    HttpWebResponse httpResponse = (HttpWebResponse)httpRequest.GetResponse();

                    using (StreamReader streamReader = new StreamReader(httpResponse.GetResponseStream()))
                    {
                        string result = streamReader.ReadToEnd();

                        // ConvertJsonResponse returns the first object under ResponseRootPath. Its
                        // ConfigurationExceptions are wrapped once more by the outer catch.
                        Dictionary<String, Object> responseValues = ConvertJsonResponse(result.ToString(), pluginLogOnInformation.ResponseRootPath);

                        // Each expected response key takes the URL-encoded reply value, so it can
                        // go straight into a query string. Keys the reply lacks are logged and
                        // removed, so they never reach the plugin URL. The keys are copied first
                        // because entries change and are removed inside the loop.
                        foreach (string key in pluginLogOnInformation.ResponseInformation.Keys.ToList())
                        {
                            if (responseValues.ContainsKey(key))
                            {
                                pluginLogOnInformation.ResponseInformation[key] = System.Web.HttpUtility.UrlEncode(responseValues[key].ToString());
                            }
                            else
                            {
                                Log.TraceErr("Element not found {0}, skipping it", key);
                                
                                pluginLogOnInformation.ResponseInformation.Remove(key);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Every failure, from network errors to missing JSON fields, becomes a
                // ConfigurationException. GetPanelDefinition turns that into an
                // AuthenticationFailure result.
                throw new Common.ConfigurationException("could not perform the logon operation", e);
            }
        }

        /// <summary>
        /// Performs the logoff operation on plugins whose panels have been defined.
        /// </summary>
        /// <param name="pluginLogOffInformationList">list of plugin log off information for SSO enabled plugin panels.</param>
        internal static void PerformLogOffOnPlugins(Collection<SSOInformation> pluginLogOffInformationList)
        {
            // A null list does nothing. The list is normally the one GetPanelDefinition filled
            // during loading.
            if (null != pluginLogOffInformationList)
            {
                foreach (SSOInformation pluginLogOffInformation in pluginLogOffInformationList)
                {
                    // Attempt logoff for each plugin; any exception is logged and the next plugin is attempted
                    try
                    {
                        PerformLogOff(pluginLogOffInformation);
                    }
                    catch (Exception e)
                    {
                        Log.TraceErr(e.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Performs the logoff on a plugin for which SSO was enabled.
        /// </summary>
        /// <param name="pluginLogOffInformation">The plugin log off information.</param>
        internal static void PerformLogOff(SSOInformation pluginLogOffInformation)
        {
            // Sends an HTTP DELETE to the logoff URL with every RequestInformation pair as a
            // cookie. The pairs are joined as name=value separated by '; ', for example sid=abc;
            // lang=en. The URL must be absolute, or the Uri constructor throws. Exceptions are not
            // caught here, so a direct caller must handle them as PerformLogOffOnPlugins does.
            bool isFirstCookie = true;
            StringBuilder cookieValues = new StringBuilder(); 
            Uri uri = new Uri(pluginLogOffInformation.UniqueResourceLocation);
            HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(pluginLogOffInformation.UniqueResourceLocation);

            httpRequest.Method = "DELETE";
            httpRequest.CookieContainer = new CookieContainer();

            // Pairs are joined in dictionary enumeration order. An empty dictionary yields an
            // empty cookie string.
            foreach (KeyValuePair<string, string> pair in pluginLogOffInformation.RequestInformation)
            {
                if (isFirstCookie)
                {
                    isFirstCookie = false;
                }
                else
                {
                    cookieValues.Append("; ");
                }

                cookieValues.Append(pair.Key);
                cookieValues.Append("=");
                cookieValues.Append(pair.Value);
            }

            httpRequest.CookieContainer.SetCookies(uri, cookieValues.ToString());

            // GetResponse sends the request. The reply body is not read, and an error status
            // surfaces as a WebException.
            httpRequest.GetResponse();
        }
        
        /// <summary>
        /// Converts the json response to a dictionary of key value pairs.
        /// </summary>
        /// <param name="result">The result.</param>
        /// <param name="rootPath">The root path.</param>
        /// <returns>The values found under the root path</returns>
        static Dictionary<String, Object> ConvertJsonResponse(string result, string rootPath)
        {
            // JavaScriptSerializer.DeserializeObject yields Dictionary<string, object> for a JSON
            // object and object[] for an array. Parse errors become ConfigurationException
            // carrying the parser's message.
            System.Web.Script.Serialization.JavaScriptSerializer serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
            Dictionary<string, Object> results = null;
            Dictionary<string, Object> parsedDictionary = null;
            Object parsedObject = null;
            try
            {
                parsedObject = serializer.DeserializeObject(result.ToString());
            }
            catch (ArgumentException e)
            {
                throw new Common.ConfigurationException(e.Message);
            }
            catch (InvalidOperationException e)
            {
                throw new Common.ConfigurationException(e.Message);
            }
            // A reply that parses to null, or that lacks the root path, is either a reported login
            // error (it has errorcode) or an unexpected shape, and both throw
            // ConfigurationException. A top-level JSON value that is not an object fails this cast
            // instead.
            parsedDictionary = (Dictionary<string, object>)parsedObject; 
            if (parsedDictionary == null || (!parsedDictionary.ContainsKey(rootPath)))
            {
                if (parsedDictionary != null && parsedDictionary.ContainsKey("errorcode"))
                {
                    // Example: {"errorcode":401,"message":"denied"} logs 401, denied and a null
                    // severity, then throws with the message Login failed.
                    Log.TraceMsg("Login Failed with ErrorCode: {0}, ErrorMessage: {1}, and Severity: {2}",
                        parsedDictionary["errorcode"],
                        parsedDictionary.ContainsKey("message") ? parsedDictionary["message"] : null,
                        parsedDictionary.ContainsKey("severity") ? parsedDictionary["severity"] : null);

                    throw new Common.ConfigurationException("Login failed");
                }

                throw new Common.ConfigurationException("Response in unexpected format");
            }

            // The root path must hold an array whose first item is an object, and only that item
            // is returned. Example: rootPath user with {"user":[{"token":"abc","id":7}]} returns
            // {token: abc, id: 7}.
            var objectRoot = (object[])parsedDictionary[rootPath];
            results = (Dictionary<string, Object>)objectRoot[0];

            return results;
        }

        /// <summary>
        /// Gets the request string to be sent during the logon operation.
        /// </summary>
        /// <param name="rootPath">The root path.</param>
        /// <param name="requestValues">The request values.</param>
        /// <returns>The URL encoded request string</returns>
        static string GetRequestString(string rootPath, Dictionary<string, string> requestValues)
        {
            // Builds a form field named object whose value is JSON written directly in
            // percent-encoded form: %7B and %7D are braces, %22 is a double quote, %3A a colon and
            // %2C a comma.
            StringBuilder requestString = new StringBuilder();
            bool isFirstValue = true;
            requestString.Append("object=");
            if (!string.IsNullOrEmpty(rootPath))
            {
                // With a root path, the object is wrapped in one more object under that name. The
                // name is inserted as is, without escaping or encoding.
                requestString.Append("%7B%22");
                requestString.Append(rootPath);
                requestString.Append("%22%3A");
            }
            // Example: rootPath auth with values {user: bob, pass: p@ss} gives
            // object=%7B%22auth%22%3A%7B%22user%22%3A%22bob%22%2C%22pass%22%3A%22p%40ss%22%7D%7D,
            // which decodes to object={"auth":{"user":"bob","pass":"p@ss"}}. An empty dictionary
            // gives an empty inner object.
            requestString.Append("%7B");
            foreach (KeyValuePair<string, string> pair in requestValues)
            {
                if (isFirstValue)
                {
                    isFirstValue = false;
                }
                else
                {
                    // The comma goes before every pair except the first, so no trailing comma is
                    // written.
                    requestString.Append("%2C");
                }

                // Keys are inserted as they are. Values are JSON-escaped and then URL-encoded.
                requestString.Append("%22");
                requestString.Append(pair.Key);
                requestString.Append("%22%3A%22");
                requestString.Append(HttpUtility.UrlEncode(HttpUtility.JavaScriptStringEncode(pair.Value)));
                requestString.Append("%22");
            }
            requestString.Append("%7D");
            // Closes the outer wrapper opened for the root path, keeping the braces balanced.
            if (!string.IsNullOrEmpty(rootPath))
            {
                requestString.Append("%7D");
            }
            return requestString.ToString();
        }

        /// <summary>
        /// Populates the plugin URL using the response values from the logon request. The Qstring parameters returned as a response to the log on request will be part of the plugin url
        /// </summary>
        /// <param name="existingUrl">The existing URL.</param>
        /// <param name="machineName">The machine name.</param>
        /// <param name="responseValues">The response values.</param>
        /// <param name="urlIdentifier">The URL identifier.</param>
        /// <returns>The populated plugin URL</returns>
        private static string PopulatePluginUrl(string existingUrl, string machineName, Dictionary<string, string> responseValues, string urlIdentifier)
        {
            bool isFirstValue = true;
            StringBuilder url = new StringBuilder();
            if (!string.IsNullOrEmpty(machineName))
            {
                url.Append(urlIdentifier);
                url.Append(machineName);
                url.Append("/");
            }
            url.Append(existingUrl);
            if (null != responseValues)
            {
                foreach (string key in responseValues.Keys)
                {
                    if (isFirstValue)
                    {
                        url.Append("?");
                        isFirstValue = false;
                    }
                    else
                    {
                        url.Append("&");
                    }
                    url.Append(key);
                    url.Append("=");
                    url.Append(responseValues[key]);
                }
            }
            return url.ToString();
        }

        /// <summary>
        /// Loads the list of plugin panel ids.
        /// </summary>
        /// <param name="culture">The culture.</param>
        /// <returns>Collection of ids of panels which have been populated by the plugins</returns>
        public static Collection<string> LoadPluginPanelIds(CultureInfo culture)
        {
            // Collects the distinct pluginId values that panels in the top-level page files refer
            // to. It reads the page folder setting, not the plugin folder setting. A missing
            // folder yields an empty collection. A file that throws ConfigurationException is
            // logged and skipped, while ids from the other files are kept.
            Collection<string> result = new Collection<string>();
            String pageDefinitionFolderPath = ConfigStore.GetStringValue(PageDefinitionFolderConfig, DefaultPageDefinitionFolder);
            String fullPath = XmlHelper.GetXmlFilePath(pageDefinitionFolderPath);
            if (Directory.Exists(fullPath))
            {
                /// List of all the xml files in the specified directory
                string[] fileList = Directory.GetFiles(fullPath, "*.xml");
                foreach (String file in fileList)
                {
                    try
                    {
                        GetPanelIds(file, culture, ref result);
                    }
                    catch (Common.ConfigurationException e)
                    {
                        if (null != e.InnerException)
                        {
                            Log.TraceErr("Loading page definition file {0} failed with exception {1} and inner exception : {2}", file, e.Message, e.InnerException.Message);
                        }
                        else
                        {
                            Log.TraceErr("Loading page definition file {0} failed with exception {1}", file, e.Message);
                        }
                    }
                }

            }
            return result;
        }
        
        /// <summary>
        /// Loads the plugin panel definitions.
        /// </summary>
        /// <param name="culture">The culture.</param>
        /// <param name="pluginLogOffInformationList">The plugin log off information list.</param>
        /// <param name="unavailablePluginsList">The ids of plugins that are not available.</param>
        /// <returns>The plugin panel definitions keyed by panel id</returns>
        public static Map<string, PanelDefinitionData> LoadPluginPanelDefinitions(CultureInfo culture, Collection<SSOInformation> pluginLogOffInformationList, Collection<string>unavailablePluginsList)
        {
            // Keyed by plugin id. It is filled once per load and then passed to
            // LoadPageDefinitions.
            Map<string /*Panel definition Id*/, PanelDefinitionData /*Panel definition data*/> result = new Map<string, PanelDefinitionData>();
            // Shared by every plugin file in this load, so plugins with the same logon URL log on
            // only once.
            Dictionary<string, SSOInformation> ssoLogOnInformationMap = new Dictionary<string, SSOInformation>();

            String pluginPanelDefinitionFolderPath = ConfigStore.GetStringValue(PluginPanelDefinitionFolderConfig, DefaultPluginPanelDefinitionFolder);
            String fullPath = XmlHelper.GetXmlFilePath(pluginPanelDefinitionFolderPath);
            
            // Only XML files directly inside each immediate subfolder are read. Files at the top
            // level, where page files sit when both settings keep their shared default, are not
            // treated as plugins.
            if (Directory.Exists(fullPath))
            {
                /// Get a list of all the immediate sub folders under the panel definitions directory
                string[] subDirectoryList = Directory.GetDirectories(fullPath);
                foreach (string subDirectory in subDirectoryList)
                {
                    /// List of all the xml files in the specified directory
                    string[] fileList = Directory.GetFiles(subDirectory, "*.xml");
                    foreach (string file in fileList)
                    {
                        // A plugin that failed to load is still added, carrying PluginError and
                        // null URLs. Only unavailable plugins come back as null. A file that
                        // cannot be read is logged and skipped.
                        PanelDefinitionData pluginPanelData;
                        try
                        {
                            pluginPanelData = GetPanelDefinition(file, culture, pluginLogOffInformationList, ssoLogOnInformationMap, unavailablePluginsList);
                        }
                        catch (Common.ConfigurationException e)
                        {
                            Log.TraceErr("Loading plugin panel file {0} failed with exception {1}", file, e.Message);
                            continue;
                        }
                        if (null != pluginPanelData)
                        {
                            // The first file loaded for an id wins, and later ones are logged and
                            // dropped. A logon a dropped file performed, and the logoff entry it
                            // queued, remain in place.
                            if (!result.ContainsKey(pluginPanelData.Id))
                            {
                                result.Add(pluginPanelData.Id, pluginPanelData);
                            }
                            else
                            {
                                Log.TraceErr("Plugin Panel with ID {0} has been defined multiple times. Ignoring the one in {1}", pluginPanelData.Id, file);
                            }
                        }
                    }
                }
            }
           
            return result;
        }
        
        /// <summary>
        /// Loads the page definitions.
        /// </summary>
        /// <param name="pluginPanelDefinitionData">The plugin panel definition data for the panels that are defined in the plugins.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>The page definitions keyed by page id</returns>
        public static Map<string, PageDefinitionData> LoadPageDefinitions(Map<string, PanelDefinitionData> pluginPanelDefinitionData,CultureInfo culture)
        {
            // Requires the plugin map from LoadPluginPanelDefinitions, because plugin panels are
            // copied from it. A page that refers to a plugin absent from the map simply loses that
            // panel.
            Map<string /*Page definition Id*/, PageDefinitionData /*Panel definition data*/> result = new Map<string, PageDefinitionData>();

            String pageDefinitionFolderPath = ConfigStore.GetStringValue(PageDefinitionFolderConfig, DefaultPageDefinitionFolder);
            String fullPath = XmlHelper.GetXmlFilePath(pageDefinitionFolderPath);

            if (Directory.Exists(fullPath))
            {
                /// List of all the xml files in the specified directory
                string[] fileList = Directory.GetFiles(fullPath, "*.xml");
                foreach (String file in fileList)
                {
                    try
                    {
                        // GetPageDefinition throws ConfigurationException for an unreadable file,
                        // a page element count other than one, or a missing id. These are logged
                        // below and the file is skipped.
                        PageDefinitionData pageDefinitionData = GetPageDefinition(file, pluginPanelDefinitionData, culture);
                        /// Any page id that has been defined multiple times, check for duplicate and throw away the duplicates
                        if (!result.ContainsKey(pageDefinitionData.Id))
                        {
                            result[pageDefinitionData.Id] = pageDefinitionData;
                        }
                        else
                        {
                            Log.TraceErr("Page with ID {0} has been defined multiple times. Ignoring the one in {1}", pageDefinitionData.Id, file);
                        }
                    }
                    catch (Common.ConfigurationException e)
                    {
                        // The inner exception carries the underlying XML or IO error from LoadXml,
                        // so its message is logged as well.
                        if (null != e.InnerException)
                        {
                            Log.TraceErr("Loading page definition file {0} failed with exception {1} and inner exception : {2}", file, e.Message, e.InnerException.Message);
                        }
                        else
                        {
                            Log.TraceErr("Loading page definition file {0} failed with exception {1}", file, e.Message);
                        }
                    }
                }
            }
            
            return result;
        }

        /// <summary>
        /// gets the licensed plugins authorization list.
        /// </summary>
        /// <param name="pluginEnabledPageDefinitions">plugin page definitions which have been defined for the current license</param>
        /// <returns>The distinct ids of the panels in the given page definitions</returns>
        public static List<string> GetLicensedPluginsAuthorizationList(Map<string, PageDefinitionData> pluginEnabledPageDefinitions)
        {
            // Walks every panel of every row of every page and keeps each non-empty panel Id once,
            // in first-seen order. Panels created from a type attribute are never given an Id by
            // GetPageDefinition, while plugin panels carry the plugin's id.
            List<string> enabledPluginIds = new List<string>();
            PageDefinitionData pageDefinition;

            foreach (string key in pluginEnabledPageDefinitions.Keys)
            {
                pageDefinition = pluginEnabledPageDefinitions[key];
                foreach (RowDefinitionData row in pageDefinition.Rows)
                {
                    foreach (PanelDefinitionData panel in row.Panels)
                    {
                        if (!string.IsNullOrEmpty(panel.Id) && !enabledPluginIds.Contains(panel.Id))
                        {
                            enabledPluginIds.Add(panel.Id);
                        }
                    }
                }
            }

            return enabledPluginIds;
        }
    }

    /// <summary>
    /// class to hold the SSO log in and log off information received from the plugin panel definition file
    /// </summary>
    public class SSOInformation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SSOInformation"/> class.
        /// </summary>
        public SSOInformation()
        {
            // Both dictionaries start empty, so ParseSSOInformation can add entries directly.
            // Entries begin as text-to-element-name pairs, and later steps replace the values with
            // config values, reply values or logoff cookie values.
            this.RequestInformation = new Dictionary<string, string>();
            this.ResponseInformation = new Dictionary<string, string>();
        }

        /// <summary>
        /// Gets or sets the unique resource location.
        /// </summary>
        /// <value>
        /// The unique resource location.
        /// </value>
        public string UniqueResourceLocation { get; set; }

        /// <summary>
        /// Gets or sets the request root path.
        /// </summary>
        /// <value>
        /// The request root path.
        /// </value>
        public string RequestRootPath { get; set; }

        /// <summary>
        /// Gets or sets the response root path.
        /// </summary>
        /// <value>
        /// The response root path.
        /// </value>
        public string ResponseRootPath { get; set; }

        /// <summary>
        /// Gets or sets the request information.
        /// </summary>
        /// <value>
        /// The request information.
        /// </value>
        public Dictionary<string, string> RequestInformation { get; set; }

        /// <summary>
        /// Gets or sets the response information.
        /// </summary>
        /// <value>
        /// The response information.
        /// </value>
        public Dictionary<string, string> ResponseInformation { get; set; }
    }
}
