namespace Obrotro.Dmc.WebService;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using Strings = Obrotro.Dmc.Resources.Service.ErrorMessages;

/// <summary>
/// Helper class for dynamic queries.
/// </summary>
internal sealed class CommonDynamicLinqHelper
{
    /// <summary>
    /// And string used in querying data.
    /// </summary>
    internal const string AndString = " and ";

    /// <summary>
    /// Or string used in querying data.
    /// </summary>
    internal const string OrString = " or ";

    /// <summary>
    /// As string used in querying data.
    /// </summary>
    internal const string AsString = " as ";

    /// <summary>
    /// New string used in querying data.
    /// </summary>
    internal const string NewString = "New(";

    /// <summary>
    /// Comma string used in querying data.
    /// </summary>
    internal const string CommaString = ", ";

    /// <summary>
    /// Right parenthesis string used in querying data.
    /// </summary>
    internal const string RightParenthesisString = ")";

    /// <summary>
    /// Left parenthesis string used in querying data.
    /// </summary>
    internal const string LeftParenthesisString = "(";

    /// <summary>
    /// Null string used in querying data.
    /// </summary>
    internal const string NullString = "null";

    /// <summary>
    /// End String.
    /// </summary>
    internal const string TerminateString = "\")";

    /// <summary>
    /// Conditional operator string used for nullable items.
    /// </summary>
    internal const string ConditionalOperatorStringWithType = "({0} != null ? {1}({2}) : null)";

    /// <summary>
    /// Conditional operator string used for nullable items.
    /// </summary>
    internal const string ConditionalOperatorString = "({0} != null ? {1} : null)";    

    /// <summary>
    /// Dictionary that maps a field comparison type to a filter operator
    /// </summary>
    internal static Dictionary<FieldComparisonType, string> FieldComparisonMap = new Dictionary<FieldComparisonType, string>
    {
        { FieldComparisonType.GuidIs, ".Equals(Guid(\"" },
        { FieldComparisonType.IsNull, " == " },
        { FieldComparisonType.TextStartsWith, ".StartsWith(\"" },
        { FieldComparisonType.TextIs, ".Equals(\"" },
        { FieldComparisonType.TextContains, ".Contains(\"" },
        { FieldComparisonType.TextEndsWith, ".EndsWith(\"" },
        { FieldComparisonType.TimeRangeWithin, " >= DateTime(" },
        { FieldComparisonType.TimeRangeNotWithin, " < DateTime(" },
        { FieldComparisonType.NumberLessThan, " < " },
        { FieldComparisonType.NumberLessThanOrEqual, " <= " },
        { FieldComparisonType.NumberEqual, " == " },
        { FieldComparisonType.NumberGreaterThan, " > " },
        { FieldComparisonType.NumberGreaterThanOrEqual, " >= " },        
        { FieldComparisonType.BooleanIs, " == " },
        { FieldComparisonType.EnumIs, " == " },
        { FieldComparisonType.EnumIsNot, " != " }, 

        // example: comma-separated string list: "[Lab, NotLab, Research]":
        // 1. "Lab" gets accepted with StringListContains (a ~ b) to make the search broader
        //     use the simplified syntax "Item.Contains("Lab")"
        // 2. "Research" gets rejected with StringListIs (a == b) to make the search more restrictive
        //     use the more complex syntax "Item.Contains(",Research,") or Item.StartsWith("Research,") or Item.EndsWith(",Research") or Item.Equals("Research")"
        // reason:
        //  when the filter attribute is a comma-separated string of multiple items, the "or" relation between the items cannot be expressed with '=='
        //  so the "or" relationship is emulated in the filter itself
        { FieldComparisonType.StringListContains,                 "({0}.Contains(\"{1}\"))" },
        { FieldComparisonType.StringListIs,                       "({0}.Contains(\",{1},\") or {0}.StartsWith(\"{1},\") or {0}.EndsWith(\",{1}\") or {0}.Equals(\"{1}\"))" }, 
        { FieldComparisonType.StringListIsEmpty,                  "({0} == null or {0} == \"\")" }, 
        { FieldComparisonType.StringListStartsWith,               "({0}.Contains(\",{1}\") or {0}.StartsWith(\"{1}\"))" },
        { FieldComparisonType.StringListEndsWith,                 "({0}.Contains(\"{1},\") or {0}.EndsWith(\"{1}\"))" },
    };    

    /// <summary>
    /// Prevents a default instance of the <see cref="CommonDynamicLinqHelper" /> class from being created.
    /// </summary>
    private CommonDynamicLinqHelper()
    {
    }

    /// <summary>
    /// Converts the local date time as string to a date time in UTC.
    /// </summary>
    /// <param name="value">Value to convert.</param>
    /// <param name="utcOffset">UTC offset in minutes.</param>
    /// <returns>UTC date time.</returns>
    /// <exception cref="ArgumentException">Invalid time range format.</exception>
    internal static DateTime ConvertToUtcDateTime(string value, int utcOffset)
    {            
        TimeRange timeRange;
        try
        {
            // Enum.Parse is case-sensitive here. It also accepts numeric text, so a number outside
            // the defined members reaches the default case instead of failing at this point.
            timeRange = (TimeRange)Enum.Parse(typeof(TimeRange), value);                              
        }
        catch (ArgumentException e)
        {
            // The parse failure is wrapped so callers get the localized message, with the original
            // kept as the inner exception.
            throw new ArgumentException(Strings.InvalidTimeRange, e);
        }

        // One "now" is read for every case, so every range is measured from the same instant.
        var utcDateTime = DateTime.UtcNow;
        switch (timeRange)
        {
            case TimeRange.LastMinute:
                return utcDateTime.AddMinutes(-1);
            case TimeRange.Last5Minutes:
                return utcDateTime.AddMinutes(-5);
            case TimeRange.Last30Minutes:
                return utcDateTime.AddMinutes(-30);
            case TimeRange.LastHour:
                return utcDateTime.AddHours(-1);
            case TimeRange.Last12Hours:
                return utcDateTime.AddHours(-12);
            case TimeRange.Last24Hours:
                return utcDateTime.AddHours(-24);
            case TimeRange.LastWeek:
                return utcDateTime.AddDays(-7);
            case TimeRange.LastMonth:
                // The calendar month is subtracted, so the span varies from 28 to 31 days. For
                // example, 31 March becomes the last day of February.
                return utcDateTime.AddMonths(-1);                    
            case TimeRange.Today:
                var startOfDay = utcDateTime.AddMinutes(utcOffset).Date;
                // Local midnight shifted by the offset gives the start of the caller's day in UTC.
                // With an offset of 120 minutes, local 00:00 today becomes yesterday 22:00 UTC. The
                // day boundary comes from the caller's local date, not from the UTC date.
                return startOfDay.AddMinutes(-1 * utcOffset);                                            
            case TimeRange.Yesterday:
                var startOfLastDay = utcDateTime.AddMinutes(utcOffset).Date;                
                // Same shift as Today, taken from the previous local midnight. With an offset of
                // -300 minutes, yesterday 00:00 becomes yesterday 05:00 UTC.
                return startOfLastDay.AddDays(-1).AddMinutes(-1 * utcOffset);
            default:
                // This is reached for enum members with no case above, and for numeric values that
                // parsed but are not named.
                throw new ArgumentException(Strings.UnrecognizedTimeRange);
        }
    }

    /// <summary>
    /// Gets a property from object details as a string list.
    /// </summary>
    /// <param name="objectDetails">Collection of object detail.</param>
    /// <param name="property">Property name.</param>
    /// <returns>Property of object details as a string list.</returns>
    internal static List<string> GetObjectDetails(Collection<object> objectDetails, string property)
    {
        // An empty collection yields an empty list. The order of values follows the order of the
        // collection.
        var propertyList = new List<string>();
        string detailPropertyValue;
        foreach (var objectDetail in objectDetails)
        {
            // The property is looked up by name on each item's runtime type, so the collection may
            // mix types. An item that lacks the property, or whose value is null, makes this line
            // throw.
            detailPropertyValue = objectDetail.GetType().GetProperty(property).GetValue(objectDetail, null).ToString();
            propertyList.Add(detailPropertyValue);
        }
       
        return propertyList;
    }

    /// <summary>
    /// Gets the full expression, which is the field wrapped by the parent hierarchy.
    /// </summary>
    /// <param name="fieldAndTypeData">Field name and type metadata.</param>
    /// <returns>Expression with parent hierarchy.</returns>
    internal static string GetFullExpressionForFieldName(FieldAndTypeData fieldAndTypeData)
    {
        // The loop rebuilds this expression from the inside out, so the plain field name is the
        // innermost term.
        var fullExpression = fieldAndTypeData.FieldName;                            
        var parent = GetParentFieldName(fieldAndTypeData.FieldName);

        var injectType = true;
        while (!string.IsNullOrEmpty(parent))
        {
            if (injectType)
            {
                // The first wrap is applied to the leaf field and also casts it to the type name,
                // so the result stays typed when a parent is null. Example: "A.B.C" with type
                // "Int32?" becomes "(A.B != null ? Int32?(A.B.C) : null)".
                fullExpression = string.Format(CultureInfo.InvariantCulture, ConditionalOperatorStringWithType, parent, fieldAndTypeData.TypeName, fullExpression);
                injectType = false;
            }
            else
            {
                // Outer levels only add a null guard around the already wrapped text. Continuing
                // the example, the parent "A" gives "(A != null ? (A.B != null ? Int32?(A.B.C) :
                // null) : null)".
                fullExpression = string.Format(CultureInfo.InvariantCulture, ConditionalOperatorString, parent, fullExpression);
            }

            // Walks one level up per pass, from the deepest parent outward, and stops once the
            // name has no dot. A name without a dot is returned unchanged.
            parent = GetParentFieldName(parent);
        }

        return fullExpression;
    }

    /// <summary>
    /// Gets the parent field name from a full expression.
    /// </summary>
    /// <param name="fieldName">Full expression.</param>
    /// <returns>Parent field name.</returns>
    private static string GetParentFieldName(string fieldName)
    {
        // The last dot is used, so each call removes exactly one trailing segment. For example,
        // "A.B.C" gives "A.B".
        var index = fieldName.LastIndexOf('.');
        if (index != -1)
        {
            return fieldName.Substring(0, index);
        }

        // An empty result, rather than null, is what ends the loop in
        // GetFullExpressionForFieldName.
        return string.Empty;
    }    
}
