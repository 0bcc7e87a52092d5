/*
 * Declares comparison operators grouped by the value type their names carry (text, time range,
 * number, boolean, enum, string list, enum list, guid), plus a struct holding a field name and a
 * type name.
 */
namespace Obrotro.Dmc.WebService
{
    public enum FieldComparisonType
    {
        /// <summary>
        /// IsNull is the only member without a value-type prefix, and as value 0 it is also
        /// default(FieldComparisonType).
        /// </summary>
        IsNull,
        TextStartsWith,
        TextIs,
        TextContains,
        TextEndsWith,
        TimeRangeWithin,
        TimeRangeNotWithin,
        NumberLessThan,
        NumberLessThanOrEqual,
        NumberEqual,
        NumberGreaterThanOrEqual,
        NumberGreaterThan,
        BooleanIs,
        EnumIs,
        EnumIsNot,
        StringListContains,
        StringListIs,
        StringListIsEmpty,
        StringListStartsWith,
        StringListEndsWith,
        EnumListIs,
        EnumListIsNotEmpty,
        EnumListIsEmpty,
        GuidIs
    }

    internal struct FieldAndTypeData
    {
        internal string FieldName;
        internal string TypeName;
    }
}
