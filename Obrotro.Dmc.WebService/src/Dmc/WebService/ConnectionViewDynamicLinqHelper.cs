/*
 * Turns a connection search request into three Dynamic LINQ text fragments (filter, projection and
 * sort), which DynamicQueryInput carries along with the limit and offset, and then maps the
 * projected rows that come back into ConnectionDetailsData. ConvertToDynamicLinqQuery calls
 * GetFilterString. That method always begins with a connection-start-time window from
 * ConvertConnectionTimeRange and then appends one clause per criterion, built through
 * GetComparisonString and its value formatters. ConnectionFieldMap is the shared lookup from each
 * ConnectionField to its repository path and type name. The projection names every visible column
 * after its enum name, and GetConnectionDetailsData reads those same names back by reflection, so
 * the two must stay in step.
 */
namespace Obrotro.Dmc.WebService
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Reflection;
    using System.Text;

    using Obrotro.Dmc.Common.Utilities;
    using Obrotro.Dmc.Connector.Broker;
    using Obrotro.Dmc.WebService.SliceAndDice;

    internal static class ConnectionViewDynamicLinqHelper
    {
        /// <summary>
        /// Builds a projection of the form New(Id as Id, &lt;session key expression&gt;as
        /// SessionKey, &lt;sid expression&gt;as Sid, &lt;column expression&gt; as
        /// &lt;ColumnName&gt;, ...). Columns appear in VisibleColumns order. A SortField or visible
        /// column that is absent from ConnectionFieldMap throws KeyNotFoundException.
        /// </summary>
        internal static DynamicQueryInput ConvertToDynamicLinqQuery(ConnectionSearchConfig searchConfig, int utcOffset)
        {
            StringBuilder selectKeyStringBuilder = new StringBuilder();
            
            string filterKeyString = GetFilterString(searchConfig.Filters, searchConfig.TimeRange, utcOffset);
            
            // Sorting uses the bare FieldName path, not the full expression that the projection
            // uses. For example, SortField ConnectionStartTime with Ascending false gives
            // "LogOnStartDate desc".
            string sortKeyString = ConnectionFieldMap[searchConfig.SortField].FieldName + (searchConfig.Ascending ? " asc" : " desc");

            // The fixed members Id, SessionKey and Sid come first because GetConnectionDetailsData
            // reads them by exactly these names before it reads any column.
            selectKeyStringBuilder.Append("New(");
            selectKeyStringBuilder.Append("Id as Id");
            selectKeyStringBuilder.Append(", ");
            selectKeyStringBuilder.Append(CommonDynamicLinqHelper.GetFullExpressionForFieldName(new FieldAndTypeData { FieldName = "Session.SessionKey", TypeName = "Guid?" }));
            selectKeyStringBuilder.Append("as SessionKey");
            selectKeyStringBuilder.Append(", ");
            selectKeyStringBuilder.Append(CommonDynamicLinqHelper.GetFullExpressionForFieldName(new FieldAndTypeData { FieldName = "Session.Machine.Sid", TypeName = "String" }));
            selectKeyStringBuilder.Append("as Sid");
            // Appending the enum value writes its name, so ConnectionField.ClientName becomes the
            // alias ClientName, which is the property name GetConnectionDetailsData later looks up
            // with column.ToString().
            foreach (ConnectionField column in searchConfig.VisibleColumns)
            {
                selectKeyStringBuilder.Append(", ");
                selectKeyStringBuilder.Append(CommonDynamicLinqHelper.GetFullExpressionForFieldName(ConnectionFieldMap[column])); 
                selectKeyStringBuilder.Append(" as ");
                selectKeyStringBuilder.Append(column);
            }
            selectKeyStringBuilder.Append(")");

            // Build config
            DynamicQueryInput dynamicLinqInput = new DynamicQueryInput(
                                                                    filterKeyString,
                                                                    selectKeyStringBuilder.ToString(),
                                                                    sortKeyString,
                                                                    searchConfig.Limit,
                                                                    searchConfig.Offset);

            return dynamicLinqInput;
        }

        /// <summary>
        /// Produces the where clause as one string joined by "and". It always begins with the
        /// start-time window, so an empty criterion collection still restricts results to the
        /// chosen range. For example, Last24Hours gives LogOnStartDate, the TimeRangeWithin
        /// fragment, the ticks of now minus 24 hours and a closing parenthesis.
        /// </summary>
        internal static string GetFilterString(Collection<SearchCriterion<ConnectionField>> searchCriterionCollection, HistoricalSearchTimeRange connectionTimeRange, int utcOffset)
        {
            StringBuilder filterBuilder = new StringBuilder();

            // Time
            string whereTimeUpperBoundsString = (ConvertConnectionTimeRange(connectionTimeRange)).Ticks.ToString(CultureInfo.InvariantCulture);
            // The ticks value is the start of the window, now minus the range: LastHour at 12:00
            // UTC gives the ticks of 11:00 UTC, formatted with the invariant culture.
            filterBuilder.Append(ConnectionFieldMap[ConnectionField.ConnectionStartTime].FieldName);
            filterBuilder.Append(CommonDynamicLinqHelper.FieldComparisonMap[FieldComparisonType.TimeRangeWithin]);
            filterBuilder.Append(whereTimeUpperBoundsString);
            // This parenthesis closes the time comparison, matching the one GetComparisonString
            // appends after its own time values.
            filterBuilder.Append(")");

            // Criteria are appended in collection order with no grouping, so every clause must
            // hold. A null collection throws at the foreach.
            foreach (SearchCriterion<ConnectionField> criterion in searchCriterionCollection)
            {
                // Add "and" as search criterion to be added.
                filterBuilder.Append(" and ");

                //SessionFailureCode.None is handled as a special case. 
                //Inorder to handle SessionFailureCode.None in specialCase we should query for failureObject == null.
                //As ConnectionFailureType will always have a vaule, an explicit null check is needed for all cases.
                if (criterion.Field == ConnectionField.ConnectionFailureType
                     && (criterion.ComparisonType != FieldComparisonType.IsNull)
                     && ((ConnectionFailureType)Enum.Parse(typeof(ConnectionFailureType), criterion.Value)) == ConnectionFailureType.None)
                {
                    // EnumIs on None becomes Session.Failure with the IsNull fragment and null,
                    // and EnumIsNot on None becomes Session.Failure with the EnumIsNot fragment
                    // and null. Any other comparison type on None also falls back to the IsNull
                    // form. The condition's Enum.Parse runs only when the field is
                    // ConnectionFailureType and the comparison is not IsNull, and an unrecognised
                    // name there throws ArgumentException.
                    filterBuilder.Append("Session.Failure" + CommonDynamicLinqHelper.FieldComparisonMap[criterion.ComparisonType == FieldComparisonType.EnumIsNot ? FieldComparisonType.EnumIsNot : FieldComparisonType.IsNull] + "null");
                    // Skipping ahead keeps the generic clause out, so the criterion's own value
                    // never reaches GetComparisonString.
                    continue;
                }

                // The clause is the raw mapped path, the comparison fragment and the formatted
                // value. For example, ClientName with a text comparison on a"b gives ClientName,
                // the fragment, a\"b, and then a closing quote and parenthesis.
                filterBuilder.Append(ConnectionFieldMap[criterion.Field].FieldName + CommonDynamicLinqHelper.FieldComparisonMap[criterion.ComparisonType] + GetComparisonString(criterion, utcOffset));
            }

            return filterBuilder.ToString();
        }

        /// <summary>
        /// Formats only the value side of a clause; the caller prepends the field path and operator
        /// fragment. Text and time values end with their own closing characters, while null,
        /// number, boolean and enum values end bare. Comparison types outside the listed cases
        /// throw ArgumentException.
        /// </summary>
        internal static string GetComparisonString(SearchCriterion<ConnectionField> searchCriterion, int utcOffset)
        {
            StringBuilder comparisonStringBuilder = new StringBuilder();

            switch (searchCriterion.ComparisonType)
            {
                case FieldComparisonType.IsNull:
                    comparisonStringBuilder.Append("null");
                    break;
                case FieldComparisonType.TextStartsWith:
                case FieldComparisonType.TextIs:
                case FieldComparisonType.TextContains:
                case FieldComparisonType.TextEndsWith:
                    // The value is escaped and then closed with a quote and a parenthesis, so
                    // C:\x"y is written as C:\\x\"y"). A null value appends nothing, leaving only
                    // the closing ").
                    comparisonStringBuilder.Append(EscapeTextValue(searchCriterion.Value));
                    comparisonStringBuilder.Append("\")");
                    break;
                case FieldComparisonType.NumberLessThan:
                case FieldComparisonType.NumberLessThanOrEqual:
                case FieldComparisonType.NumberEqual:
                case FieldComparisonType.NumberGreaterThanOrEqual:
                case FieldComparisonType.NumberGreaterThan:
                    comparisonStringBuilder.Append(GetNumberString(searchCriterion.Value));
                    break;
                case FieldComparisonType.BooleanIs:
                    comparisonStringBuilder.Append(GetBooleanString(searchCriterion.Value));
                    break;
                case FieldComparisonType.EnumIs:
                case FieldComparisonType.EnumIsNot:
                    comparisonStringBuilder.Append(GetEnumString(searchCriterion));
                    break;
                case FieldComparisonType.TimeRangeWithin:
                case FieldComparisonType.TimeRangeNotWithin:
                    //DT10114 : PST time representation cannot be converted to Utc 
                    //because of ambiguity in DateTime.Parse
                    comparisonStringBuilder.Append(GetTimeString(searchCriterion, utcOffset));
                    comparisonStringBuilder.Append(")");
                    break;
                default:
                    throw new ArgumentException("Unsupported comparision type");
            }

            return comparisonStringBuilder.ToString();
        }

        /// <summary>
        /// Backslashes are doubled before quotes are escaped. In the reverse order, a"b would
        /// become a\"b and then a\\"b, where the quote would again end the literal.
        /// </summary>
        private static string EscapeTextValue(string value)
        {
            // A backslash before any quote or backslash so the value cannot end the string literal early.
            return value == null ? null : value.Replace("\\", "\\\\").Replace("\"", "\\\"");
        }

        /// <summary>
        /// Round-trips the value through decimal so that only a number reaches the query. Float
        /// style accepts a sign, a decimal point, an exponent and surrounding whitespace, but no
        /// thousands separators. So " 1e3 " becomes 1000, "1,000" throws FormatException, and
        /// values beyond decimal's range throw OverflowException. Both parsing and printing use the
        /// invariant culture, so "2.50" stays 2.50.
        /// </summary>
        private static string GetNumberString(string value)
        {
            return decimal.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// bool.Parse ignores case and surrounding whitespace, so "TRUE" gives true. Other text
        /// such as "1" or "yes" throws FormatException, and null throws ArgumentNullException.
        /// </summary>
        private static string GetBooleanString(string value)
        {
            return bool.Parse(value) ? "true" : "false";
        }

        /// <summary>
        /// The value is a member name of the field's public enum. It is parsed, translated through
        /// the SliceAndDice converter into the repository enum, and written as that enum's integer.
        /// Fields other than the three listed throw ArgumentException, and a name that Enum.Parse
        /// rejects throws as well.
        /// </summary>
        private static string GetEnumString(SearchCriterion<ConnectionField> searchCriterion)
        {
            int enumValue = 0;
            switch (searchCriterion.Field)
            {
                case ConnectionField.SessionSupport:
                    {
                        enumValue = (int)WebService.SliceAndDice.Converters.SessionSupportEnum[(SessionSupport)Enum.Parse(typeof(SessionSupport), searchCriterion.Value)];
                        break;
                    }
                case ConnectionField.ConnectionFailureType:
                    {
                        enumValue = (int)WebService.SliceAndDice.Converters.ConnectionFailureTypeEnum[(ConnectionFailureType)Enum.Parse(typeof(ConnectionFailureType), searchCriterion.Value)];
                        break;
                    }
                case ConnectionField.ConnectionFailureReason:
                    {
                        enumValue = (int)WebService.SliceAndDice.Converters.ConnectionFailureReasonEnum[(ConnectionFailureReason)Enum.Parse(typeof(ConnectionFailureReason), searchCriterion.Value)];
                        break;
                    }
                default:
                    throw new ArgumentException("unsupported enum type");
            }

            return enumValue.ToString(CultureInfo.CurrentCulture);
        }

        private static string GetTimeString(SearchCriterion<ConnectionField> searchCriterion, int utcOffset)
        {
            // The entered time is converted to UTC with the caller's utcOffset before its ticks
            // are taken, putting it on the same UTC tick scale as the start-time window built from
            // DateTime.UtcNow.
            long ticks = CommonDynamicLinqHelper.ConvertToUtcDateTime(searchCriterion.Value, utcOffset).Ticks;
            return ticks.ToString(CultureInfo.CurrentCulture);
        }
            
        /// <summary>
        /// TotalLength comes from the caller rather than from Items, because Items holds only the
        /// current page. Rows are converted in the given order, and an empty collection yields an
        /// empty Items list with the requested Offset.
        /// </summary>
        internal static PagingResult<ConnectionDetailsData> GetPagingConnectionDetailsData(SearchConfig<ConnectionField> searchConfig, Collection<object> allMachinesData, int totalLength)
        {
            PagingResult<ConnectionDetailsData> pagingResult = new PagingResult<ConnectionDetailsData>()
            {
                Items = new Collection<ConnectionDetailsData>(),
                Offset = searchConfig.Offset,
                TotalLength = totalLength,
            };

            foreach (object machineData in allMachinesData)
            {
                pagingResult.Items.Add(GetConnectionDetailsData(machineData, searchConfig));
            }

            return pagingResult;
        }             

        /// <summary>
        /// Reads the projected row by reflection, so each property name must match an alias from
        /// ConvertToDynamicLinqQuery. A name that was not projected makes GetProperty return null,
        /// and the following GetValue throws NullReferenceException.
        /// </summary>
        internal static ConnectionDetailsData GetConnectionDetailsData(object machineData, SearchConfig<ConnectionField> searchConfig)
        {
            ConnectionDetailsData curConnectionDetailsData = new ConnectionDetailsData();
            // Id, SessionKey and Sid are converted with ToString directly, so each of them must be
            // non-null in every row.
            curConnectionDetailsData.Id = machineData.GetType().GetProperty("Id").GetValue(machineData, null).ToString();
            curConnectionDetailsData.SessionId = machineData.GetType().GetProperty("SessionKey").GetValue(machineData, null).ToString();
            curConnectionDetailsData.MachineId = machineData.GetType().GetProperty("Sid").GetValue(machineData, null).ToString();
            
            object columnValue;

            foreach (ConnectionField column in searchConfig.VisibleColumns)
            {
                columnValue = machineData.GetType().GetProperty(column.ToString()).GetValue(machineData, null);

                switch (column)
                {
                    case ConnectionField.AssociatedUserName:
                    case ConnectionField.AssociatedUserUpn:
                    case ConnectionField.AssociatedUserFullName:
                    case ConnectionField.ClientName:
                    case ConnectionField.ClientAddress:
                    case ConnectionField.ClientVersion:
                    case ConnectionField.Protocol:
                    case ConnectionField.ConnectedViaHostName:
                    case ConnectionField.ConnectedViaIP:
                    case ConnectionField.LaunchedViaHostName:    
                    case ConnectionField.LaunchedViaIP:
                    case ConnectionField.MachineName:
                    case ConnectionField.DnsName:
                    case ConnectionField.IPAddress:
                    case ConnectionField.AgentVersion:
                    case ConnectionField.DeliveryGroupName:
                        {
                            // Empty strings are stored as null, so callers see a single absent
                            // value rather than two kinds. The cast needs the projected value to
                            // be a string or null; anything else throws InvalidCastException.
                            if (String.IsNullOrEmpty((string)columnValue))
                            {
                                columnValue = null;
                            }

                            // The target is the Fields property with the same name as the column,
                            // so every column in this case list needs a matching settable property
                            // on that type.
                            curConnectionDetailsData.Fields.GetType().GetProperty(column.ToString()).SetValue(curConnectionDetailsData.Fields, columnValue, null);

                            break;
                        }
                    case ConnectionField.BrokeringDurationInMS:
                        {
                            // Unboxing to long? accepts a boxed long or null; a boxed value of any
                            // other type throws InvalidCastException.
                            curConnectionDetailsData.Fields.BrokeringDurationInMS = (long?)columnValue;

                            break;
                        }
                    case ConnectionField.SecureICAActive:
                        {
                            curConnectionDetailsData.Fields.SecureICAActive = (bool?)columnValue;

                            break;
                        }
                    case ConnectionField.ConnectionFailureType:
                        {
                            // Repository enum values are mapped back to the public enums through
                            // the Rev converters, the reverse of the lookup GetEnumString uses,
                            // and null stays null. The failure reason below is read from
                            // Session.ExitCode and is unboxed as SessionFailureCode before it is
                            // mapped.
                            curConnectionDetailsData.Fields.ConnectionFailureType = columnValue == null ? null : (ConnectionFailureType?)WebService.SliceAndDice.Converters.ConnectionFailureTypeEnumRev[(Monitoring.Repository.Enums.ConnectionFailureType)columnValue];

                            break;
                        }
                    case ConnectionField.ConnectionFailureReason:
                        {
                            curConnectionDetailsData.Fields.ConnectionFailureReason = columnValue == null ? null : (ConnectionFailureReason?)WebService.SliceAndDice.Converters.ConnectionFailureReasonEnumRev[(Monitoring.Repository.Enums.SessionFailureCode)columnValue];

                            break;
                        }
                    case ConnectionField.SessionSupport:
                        {
                            curConnectionDetailsData.Fields.SessionSupport = columnValue == null ? null : (SessionSupport?)WebService.SliceAndDice.Converters.SessionSupportEnumRev[(Monitoring.Repository.Enums.SessionSupportCode)columnValue];

                            break;
                        }
                    case ConnectionField.ConnectionFailureTime:
                        {
                            // Both time columns are stored on Fields as epoch milliseconds
                            // produced by DateTimeHelper from the nullable DateTime.
                            DateTime? time = (DateTime?)columnValue;

                            curConnectionDetailsData.Fields.ConnectionFailureTime = DateTimeHelper.ConvertToEpochMilliseconds(time);

                            break;
                        }
                    case ConnectionField.ConnectionStartTime:
                        {
                            DateTime? time = (DateTime?)columnValue;

                            curConnectionDetailsData.Fields.ConnectionStartTime = DateTimeHelper.ConvertToEpochMilliseconds(time);

                            break;
                        }
                    default:
                        {
                            // Every key in ConnectionFieldMap has a case above, so this is reached
                            // only by a ConnectionField that the map also lacks.
                            throw new ArgumentException("unsupported data type");
                        }
                }
            }

            return curConnectionDetailsData;
        }

        /// <summary>
        /// Returns the start of the search window: UtcNow minus one hour, 24 hours or 7 days. For
        /// example, Last7Days at noon UTC yields noon UTC seven days earlier. UtcNow is read on
        /// each call, and any other range throws ArgumentException.
        /// </summary>
        internal static DateTime ConvertConnectionTimeRange(HistoricalSearchTimeRange timeRange)
        {
            DateTime utcNow = DateTime.UtcNow;

            switch (timeRange)
            {
                case HistoricalSearchTimeRange.LastHour:
                    return utcNow.AddHours(-1);
                case HistoricalSearchTimeRange.Last24Hours:
                    return utcNow.AddHours(-24);
                case HistoricalSearchTimeRange.Last7Days:
                    return utcNow.AddDays(-7);
                default:
                    throw new ArgumentException(Resources.Service.ErrorMessages.UnrecognizedTimeRange);
            }
        }

        /// <summary>
        /// Each entry gives the repository path that filters and sorts use as is, plus a type name
        /// that GetFullExpressionForFieldName combines with the path for the projection. Paths are
        /// relative to the connection row, with session-level data reached through Session. Looking
        /// up a field absent here throws KeyNotFoundException.
        /// </summary>
        private static Dictionary<ConnectionField, FieldAndTypeData> ConnectionFieldMap = new Dictionary<ConnectionField, FieldAndTypeData>
        {
            { ConnectionField.AssociatedUserName, new FieldAndTypeData { FieldName = "Session.User.UserName", TypeName = "String"} },
            { ConnectionField.AssociatedUserUpn, new FieldAndTypeData { FieldName = "Session.User.Upn", TypeName = "String"} },
            { ConnectionField.AssociatedUserFullName, new FieldAndTypeData { FieldName = "Session.User.FullName", TypeName = "String"} },
            { ConnectionField.ConnectionFailureType, new FieldAndTypeData {FieldName = "Session.Failure.Category", TypeName = "Int32?"} },
            { ConnectionField.ConnectionFailureReason, new FieldAndTypeData {FieldName = "Session.ExitCode", TypeName = "Int32?"} },
            { ConnectionField.ConnectionFailureTime, new FieldAndTypeData {FieldName = "Session.FailureDate", TypeName = "DateTime?"} },
            { ConnectionField.ConnectionStartTime, new FieldAndTypeData {FieldName = "LogOnStartDate", TypeName = "DateTime?"} },
            { ConnectionField.BrokeringDurationInMS, new FieldAndTypeData {FieldName = "BrokeringDuration" , TypeName = "Int64?"} },
            { ConnectionField.ClientName, new FieldAndTypeData {FieldName = "ClientName" , TypeName = "String"} },
            { ConnectionField.ClientAddress, new FieldAndTypeData {FieldName = "ClientAddress" , TypeName = "String"} },
            { ConnectionField.ClientVersion, new FieldAndTypeData {FieldName = "ClientVersion" , TypeName = "String"} },
            { ConnectionField.Protocol, new FieldAndTypeData {FieldName = "Protocol" , TypeName = "String"} },
            { ConnectionField.SecureICAActive, new FieldAndTypeData {FieldName = "IsSecureIca" , TypeName = "Boolean?"} },
            { ConnectionField.ConnectedViaHostName, new FieldAndTypeData {FieldName = "ConnectedViaHostName" , TypeName = "String"} },
            { ConnectionField.ConnectedViaIP, new FieldAndTypeData {FieldName = "ConnectedViaIPAddress" , TypeName = "String"} },
            { ConnectionField.LaunchedViaHostName, new FieldAndTypeData {FieldName = "LaunchedViaHostName" , TypeName = "String"} },
            { ConnectionField.LaunchedViaIP, new FieldAndTypeData {FieldName = "LaunchedViaIPAddress" , TypeName = "String"} },
            { ConnectionField.MachineName, new FieldAndTypeData {FieldName = "Session.Machine.Name" , TypeName = "String"} },
            { ConnectionField.DnsName, new FieldAndTypeData {FieldName = "Session.Machine.DnsName" , TypeName = "String"} },
            { ConnectionField.IPAddress, new FieldAndTypeData {FieldName = "Session.Machine.IPAddress" , TypeName = "String"} },
            { ConnectionField.AgentVersion, new FieldAndTypeData {FieldName = "Session.Machine.AgentVersion" , TypeName = "String"} },
            { ConnectionField.DeliveryGroupName, new FieldAndTypeData {FieldName = "Session.Machine.DesktopGroup.Name" , TypeName = "String"} },
            { ConnectionField.SessionSupport, new FieldAndTypeData {FieldName = "Session.Machine.DesktopGroup.SessionSupport" , TypeName = "Int32?"} }
        };
    }

}
