using System.Collections.Generic;
using System.IO;
using Obrotro.Dmc.Common.Utilities;

namespace Obrotro.Dmc.WebService
{
    /// <summary>
    /// This class encapsulates data required to read the supportLinkData.xml to extract search parameters required to build the support link
    /// corresposnding to a support type. If the file is missing, an empty map is returned. 
    /// </summary>
    public static class SupportLinkData
    {
        /// <summary>
        /// Relative path resolved by XmlHelper.GetXmlFilePath.
        /// </summary>
        static string supportXmlPath = @"..\Config\SupportLinkData.xml";
        /// <summary>
        /// This is loaded once, when the type is first used. Later edits to the file are not picked
        /// up until the process restarts.
        /// </summary>
        static Map<string,SupportSearchParameters> supportData = GenerateSupportLinkData();

        private static Map<string, SupportSearchParameters> GenerateSupportLinkData()
        {
            Map<string, SupportSearchParameters> supportLinkData;
            string path = XmlHelper.GetXmlFilePath(supportXmlPath);

            // A missing file gives an empty map and an error log. A file that exists but cannot be
            // parsed lets the exception from the static initializer escape as
            // TypeInitializationException.
            if (File.Exists(path))
            {
                var dictionary = XmlHelper.GetDataFromXml<Dictionary<string, SupportSearchParameters>>(path);
                supportLinkData = new Map<string, SupportSearchParameters>(dictionary);
            }
            else
            {
                supportLinkData = new Map<string, SupportSearchParameters>();
                Log.TraceErr("SupportLinkData.xml is not present in config folder. Support links will not work.");
            }
            return supportLinkData;
        }


        /// <summary>
        /// Get the SupportLinkData as map. The 'key' is the support type and the 'value' is the corresponding search parameters object
        /// which encapsulates information for the SupportSearchQuery type, the Product codes used to filter the results. For example
        /// for a troubleshooting support type, search type = "PRODUCT_ONLY", product codes = ["MCS", "Provisioning Services"]
        /// Map object is success because Map<TKey,TValue> throws KeyNotFoundException if an requested key is missing.
        /// </summary>
        public static Map<string, SupportSearchParameters> SupportData
        {
            get
            {
                return supportData;
            }
        }
    
    }
}
