using System;
using System.Collections.Generic;
using System.Globalization;

namespace Obrotro.Console.HDXMonitor.Models.DataAccess
{
    /// <summary>
    /// One property of a data object: its name as the machine reported it and its value.
    /// </summary>
    public class DataObjectPropertyInfo
    {
        /// <summary>
        /// Gets or sets the property name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the property value.
        /// </summary>
        public object Value { get; set; }
    }

    /// <summary>
    /// One instance of a WMI class read from a machine.
    /// </summary>
    public abstract class BaseDataObject
    {
        /// <summary>
        /// Gets or sets the name of the WMI class the instance belongs to.
        /// </summary>
        public string ClassName { get; set; }

        /// <summary>
        /// Gets the value of a property.
        /// </summary>
        /// <param name="name">The property name.</param>
        /// <param name="propertyType">The type wanted, or null for the stored value.</param>
        /// <param name="found">True if the property has a value.</param>
        /// <returns>The value, or null.</returns>
        public abstract object GetPropertyValue(string name, Type propertyType, out bool found);

        /// <summary>
        /// Reads a property as a number. A missing property, or one that is not a number, gives the
        /// default value.
        /// </summary>
        /// <param name="dataObject">The data object.</param>
        /// <param name="name">The property name.</param>
        /// <param name="defaultValue">The value when there is no number.</param>
        /// <returns>The number.</returns>
        public static float GetPropertyDataFloat(BaseDataObject dataObject, string name, float defaultValue)
        {
            bool found;
            object value = dataObject.GetPropertyValue(name, typeof(string), out found);
            float result;
            if (found && float.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out result))
            {
                return result;
            }

            return defaultValue;
        }
    }

    /// <summary>
    /// A data object whose properties were given one by one, as a WinRM enumeration returns them.
    /// </summary>
    public class WinRMDataObject : BaseDataObject
    {
        /// <summary>
        /// The properties by name.
        /// </summary>
        private readonly Dictionary<string, DataObjectPropertyInfo> attributes = new Dictionary<string, DataObjectPropertyInfo>();

        /// <summary>
        /// Initializes a new instance of the <see cref="WinRMDataObject"/> class with no properties.
        /// </summary>
        public WinRMDataObject()
        {
        }

        /// <summary>
        /// Adds or replaces a property.
        /// </summary>
        /// <param name="name">The property name.</param>
        /// <param name="value">The value.</param>
        protected void AddAttribute(string name, object value)
        {
            attributes[name] = new DataObjectPropertyInfo { Name = name, Value = value };
        }

        /// <summary>
        /// Gets the value of a property. WinRM gives every value as text, so a value is converted to
        /// the type asked for when it is not of that type already.
        /// </summary>
        /// <param name="name">The property name.</param>
        /// <param name="propertyType">The type wanted, or null for the stored value.</param>
        /// <param name="found">True if the property has a value.</param>
        /// <returns>The value, or null.</returns>
        public override object GetPropertyValue(string name, Type propertyType, out bool found)
        {
            DataObjectPropertyInfo info;
            found = name != null && attributes.TryGetValue(name, out info) && info.Value != null;
            if (!found)
            {
                return null;
            }

            object value = attributes[name].Value;
            if (propertyType == null || propertyType.IsInstanceOfType(value))
            {
                return value;
            }

            if (propertyType == typeof(string))
            {
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            }

            try
            {
                return Convert.ChangeType(value, propertyType, CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                if (ex is InvalidCastException || ex is FormatException || ex is OverflowException)
                {
                    found = false;
                    return null;
                }

                throw;
            }
        }
    }

    /// <summary>
    /// A WMI query for the instances of one class.
    /// </summary>
    public class WMIQuery
    {
        /// <summary>
        /// How a query is run.
        /// </summary>
        public enum QueryState
        {
            /// <summary>
            /// The data accessor builds the query from the class name when none is set.
            /// </summary>
            Auto
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WMIQuery"/> class. The query text is left
        /// empty, so the data accessor builds "select * from" the class.
        /// </summary>
        /// <param name="owner">The type that sends the query.</param>
        /// <param name="className">The WMI class name.</param>
        /// <param name="namespaceName">The WMI namespace, for example root\CIMV2.</param>
        /// <param name="state">How the query is run.</param>
        /// <param name="required">True if the data of the owner cannot do without this query.</param>
        public WMIQuery(Type owner, string className, string namespaceName, QueryState state, bool required)
        {
            ClassName = className;
            NamespaceName = namespaceName;
        }

        /// <summary>
        /// Gets or sets the WQL text; empty until the data accessor builds it.
        /// </summary>
        public string Query { get; set; }

        /// <summary>
        /// Gets the WMI class name.
        /// </summary>
        public string ClassName { get; private set; }

        /// <summary>
        /// Gets the WMI namespace.
        /// </summary>
        public string NamespaceName { get; private set; }
    }

    /// <summary>
    /// Called when an asynchronous query has ended.
    /// </summary>
    /// <param name="info">The query and its result or error.</param>
    public delegate void DataQueryCompleted(DataQueryInfo info);

    /// <summary>
    /// The state of an asynchronous query.
    /// </summary>
    public class DataQueryInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataQueryInfo"/> class.
        /// </summary>
        /// <param name="machineName">The machine queried.</param>
        /// <param name="wmi">The query.</param>
        /// <param name="completed">The routine called at the end.</param>
        public DataQueryInfo(string machineName, WMIQuery wmi, DataQueryCompleted completed)
        {
            MachineName = machineName;
            Wmi = wmi;
            QueryCompleted = completed;
        }

        /// <summary>
        /// Gets the machine queried.
        /// </summary>
        public string MachineName { get; private set; }

        /// <summary>
        /// Gets the query.
        /// </summary>
        public WMIQuery Wmi { get; private set; }

        /// <summary>
        /// Gets or sets the instances read; null when the query failed.
        /// </summary>
        public List<BaseDataObject> QueryResult { get; set; }

        /// <summary>
        /// Gets or sets the error of a failed query.
        /// </summary>
        public Exception QueryException { get; set; }

        /// <summary>
        /// Gets the routine called at the end.
        /// </summary>
        public DataQueryCompleted QueryCompleted { get; private set; }
    }

    /// <summary>
    /// Reads WMI instances from a machine.
    /// </summary>
    public interface IDataAccessor
    {
        /// <summary>
        /// Gets the instances of the query's class that meet a WQL condition.
        /// </summary>
        /// <param name="machineName">The machine name.</param>
        /// <param name="wmi">The query.</param>
        /// <param name="where">The condition, or null or empty for every instance.</param>
        /// <returns>The instances.</returns>
        List<BaseDataObject> GetObjects(string machineName, WMIQuery wmi, string where);
    }
}
