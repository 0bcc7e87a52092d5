/*
 * Holds a result's attributes in a private dictionary keyed by upper-cased name and answers
 * property lookups from it. The constructor copies each attribute, then sets the class name;
 * lookups then match names regardless of case.
 */
using System;
using System.Collections.Generic;
using Obrotro.Console.HDXMonitor.Models.DataAccess;

namespace Obrotro.Dmc.Hdx
{
    /// <summary>
    /// WinRM data object class to represent each KeyValue Test data or WMI Proxy Result 
    /// </summary>
    public class HdxWmiProxyDataObject : WinRMDataObject
    {
        private Dictionary<string, DataObjectPropertyInfo> _newAttribute;

        public HdxWmiProxyDataObject(Dictionary<string, object> attributes, string className)
        {
            _newAttribute = new Dictionary<string, DataObjectPropertyInfo>();
            foreach (KeyValuePair<string, object> attribute in attributes)
            {
                NewAddAttribute(attribute.Key, attribute.Value);
            }

            ClassName = className;
        }

        private void NewAddAttribute(String name, Object value)
        {
            // Keys are upper-cased with the invariant culture so lookups ignore case; the entry
            // keeps the original name, and a later name differing only in case overwrites the
            // earlier one.
            _newAttribute[name != null ? name.ToUpperInvariant() : null] = new DataObjectPropertyInfo
            {
                Name = name,
                Value = value
            };
        }

        public override object GetPropertyValue(string name, Type propertyType, out bool found)
        {
            found = false;
            object value = null;
            DataObjectPropertyInfo info;
            _newAttribute.TryGetValue(name != null ? name.ToUpperInvariant() : null, out info);
            // A stored null value counts as not found, so the caller gets null with found false.
            // Asking for String converts the value with ToString, so an int 5 becomes "5".
            if (info != null && info.Value != null)
            {
                value = info.Value;
                found = true;
                if (propertyType != null && propertyType.Equals(typeof(String)) && info.Value != null)
                {
                    value = info.Value.ToString();
                }
            }
            return value;
        }

    }
    
}
