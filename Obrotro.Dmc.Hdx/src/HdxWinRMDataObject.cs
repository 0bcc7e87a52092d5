using System.Collections.Generic;
using Obrotro.Console.HDXMonitor.Models.DataAccess;

namespace Obrotro.Dmc.Hdx
{
    /// <summary>
    /// WinRM data object class to represent each WinRM Result 
    /// </summary>
    public class HdxWinRMDataObject : WinRMDataObject
    {
        /// <summary>
        /// Copies every entry of the given dictionary into the base attribute store, then records
        /// the class name; a null dictionary throws at the loop.
        /// </summary>
        public HdxWinRMDataObject(Dictionary<string,object> attributes, string className)
        { 
            foreach (KeyValuePair<string, object> attribute in attributes)
            {
                AddAttribute(attribute.Key, attribute.Value);
            }

            ClassName = className;
        }
    }
}
