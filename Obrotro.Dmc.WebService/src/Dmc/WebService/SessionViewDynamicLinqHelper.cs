/*
 * Turns a session search request into Dynamic LINQ filter, projection and sort strings, which
 * DynamicQueryInput carries with the limit and offset, and then maps the projected rows back into
 * SessionDetailsData. ConvertToDynamicLinqQuery calls GetFilterString. That method writes fixed
 * lifecycle and connection-state conditions first and then adds one clause per criterion, built by
 * GetComparisonString and its formatters. SessionFieldMap links each SessionField to its
 * repository path and type name. The projection aliases each visible column by its enum name, and
 * GetSessionDetailsData reads and writes properties by those same names, so the map, the
 * projection and the Fields type must agree.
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

    internal static class SessionViewDynamicLinqHelper
    {
        /// <summary>
        /// Builds a projection of the form New(SessionKey as SessionKey, user sid as
        /// AssociatedUserId, machine sid as AssociatedMachineId, &lt;column expression&gt; as
        /// &lt;ColumnName&gt;, ...). The sort is the mapped path plus asc or desc, so StartTime
        /// ascending gives "StartDate asc". An unmapped SortField or column throws
        /// KeyNotFoundException.
        /// </summary>
        internal static DynamicQueryInput ConvertToDynamicLinqQuery(SearchConfig<SessionField> searchConfig, int utcOffset)
        {
            StringBuilder selectKeyStringBuilder = new StringBuilder();
            string filterKeyString = null;
            string sortKeyString = null;

            filterKeyString = GetFilterString(searchConfig.Filters, utcOffset);
            sortKeyString = SessionFieldMap[searchConfig.SortField].FieldName + (searchConfig.Ascending ? " asc" : " desc");

            selectKeyStringBuilder.Append("New(");
            selectKeyStringBuilder.Append("SessionKey as SessionKey");
            selectKeyStringBuilder.Append(", ");
            // The conditional yields null when the session has no user instead of dereferencing
            // User, and the machine member below follows the same pattern. GetSessionDetailsData
            // turns null or empty text into a null id.
            selectKeyStringBuilder.Append("(User != null ? String(User.Sid) : null) as AssociatedUserId");
            selectKeyStringBuilder.Append(", ");
            selectKeyStringBuilder.Append("(Machine != null ? String(Machine.Sid) : null) as AssociatedMachineId");
            // Column aliases are enum names, so SessionField.OSType becomes OSType, which
            // GetSessionDetailsData reads back with column.ToString().
            foreach (SessionField column in searchConfig.VisibleColumns)
            {
                selectKeyStringBuilder.Append(", ");
                selectKeyStringBuilder.Append(CommonDynamicLinqHelper.GetFullExpressionForFieldName(SessionFieldMap[column]));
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
        /// Always restricts to LifecycleState 0 and excludes the PreparingSession and Failed connection
        /// states before adding criteria, so the result never includes those sessions even with no
        /// filters.
        /// </summary>
        internal static string GetFilterString(Collection<SearchCriterion<SessionField>> searchCriterionCollection, int utcOffset)
        {
            StringBuilder filterBuilder = new StringBuilder();

            //Filter on Lifecycle State and connectionState
            int connectionState = 0;
            int lifeCycleState = 0;
            filterBuilder.Append("LifecycleState == ");
            filterBuilder.Append(lifeCycleState.ToString(CultureInfo.InvariantCulture));
            filterBuilder.Append(" and ");
            filterBuilder.Append("ConnectionState != ");
            // Parsing the name of SessionState.PreparingSession gives that same value, which the
            // converter maps to its repository number. The prefix therefore reads LifecycleState
            // == 0 and ConnectionState != <that number> and ConnectionState != <the number for
            // Failed>.
            connectionState = (int)WebService.SliceAndDice.Converters.SessionStateEnum[(SessionState)Enum.Parse(typeof(SessionState), SessionState.PreparingSession.ToString())];
            filterBuilder.Append(connectionState.ToString(CultureInfo.CurrentCulture));
            filterBuilder.Append(" and ");
            filterBuilder.Append("ConnectionState != ");
            connectionState = (int)WebService.SliceAndDice.Converters.SessionStateEnum[(SessionState)Enum.Parse(typeof(SessionState), SessionState.Failed.ToString())];
            filterBuilder.Append(connectionState.ToString(CultureInfo.CurrentCulture));

            // Each criterion adds " and " and its clause in order after the fixed prefix, so
            // filters can only narrow the session set. Unlike the connection view, no enum value
            // gets special handling, and a null collection throws at the foreach.
            foreach (SearchCriterion<SessionField> criterion in searchCriterionCollection)
            {
                // Add "and" as search criterion to be added.
                filterBuilder.Append(" and ");
                
                // For example, DeliveryGroupName with a text comparison gives
                // Machine.DesktopGroup.Name, the comparison fragment, the escaped text, and a
                // closing quote and parenthesis.
                filterBuilder.Append(SessionFieldMap[criterion.Field].FieldName + CommonDynamicLinqHelper.FieldComparisonMap[criterion.ComparisonType] + GetComparisonString(criterion, utcOffset));
            }

            return filterBuilder.ToString();
        }

        /// <summary>
        /// Formats only the value side by comparison type. Text and time values carry their own
        /// closing characters, while null, number, boolean and enum values do not. Unknown
        /// comparison types throw ArgumentException.
        /// </summary>
        internal static string GetComparisonString(SearchCriterion<SessionField> searchCriterion, int utcOffset)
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
                    // A text value a\b is written as a\\b"), so the backslash cannot escape the
                    // closing quote.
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
                    //because of ambiguity in DateTime.Parse.
                    comparisonStringBuilder.Append(GetTimeString(searchCriterion, utcOffset));
                    comparisonStringBuilder.Append(")");
                    break;
                default:
                    throw new ArgumentException("Unsupported comparision type");
            }

            return comparisonStringBuilder.ToString();
        }

        /// <summary>
        /// Backslashes must be doubled first. Escaping quotes first would let the later doubling
        /// turn each added \" into \\", which ends the literal.
        /// </summary>
        private static string EscapeTextValue(string value)
        {
            // A backslash before any quote or backslash so the value cannot end the string literal early.
            return value == null ? null : value.Replace("\\", "\\\\").Replace("\"", "\\\"");
        }

        /// <summary>
        /// Only text that decimal.Parse accepts with Float style and the invariant culture gets
        /// through. "-3.5" comes out as -3.5 and "3,5" throws FormatException. The value is
        /// reprinted, so only digits, a sign and a point reach the query.
        /// </summary>
        private static string GetNumberString(string value)
        {
            return decimal.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Only text that bool.Parse accepts (true or false in any case, with optional surrounding
        /// whitespace) gets through, and it is written as lower-case true or false.
        /// </summary>
        private static string GetBooleanString(string value)
        {
            return bool.Parse(value) ? "true" : "false";
        }

        /// <summary>
        /// Supports only SessionState and SessionSupport. The name is parsed into the public enum,
        /// mapped through the SliceAndDice converter to the repository value and written as its
        /// integer. Any other field throws ArgumentException, as does a name that Enum.Parse
        /// rejects.
        /// </summary>
        private static string GetEnumString(SearchCriterion<SessionField> searchCriterion)
        {
            int enumValue = 0;

            switch (searchCriterion.Field)
            {
                case SessionField.SessionState:
                    {
                        enumValue = (int)WebService.SliceAndDice.Converters.SessionStateEnum[(SessionState)Enum.Parse(typeof(SessionState), searchCriterion.Value)];
                        break;
                    }
                case SessionField.SessionSupport:
                    {
                        enumValue = (int)WebService.SliceAndDice.Converters.SessionSupportEnum[(SessionSupport)Enum.Parse(typeof(SessionSupport), searchCriterion.Value)];
                        break;
                    }
                default:
                    throw new ArgumentException("unsupported enum type");
            }

            return enumValue.ToString(CultureInfo.CurrentCulture);
        }

        private static string GetTimeString(SearchCriterion<SessionField> searchCriterion, int utcOffset)
        {
            // Converts the entered time to UTC with the caller's utcOffset and writes its ticks;
            // GetComparisonString then closes the expression with a parenthesis.
            long ticks = CommonDynamicLinqHelper.ConvertToUtcDateTime(searchCriterion.Value, utcOffset).Ticks;
            return ticks.ToString(CultureInfo.CurrentCulture);
        }


        /// <summary>
        /// TotalLength is the caller's count of all matches, not Items.Count. Rows keep their given
        /// order, and an empty page returns an empty Items list with the requested Offset.
        /// </summary>
        internal static PagingResult<SessionDetailsData> GetPagingSessionDetailsData(SearchConfig<SessionField> searchConfig, Collection<object> allMachinesData, int totalMachineCount)
        {
            PagingResult<SessionDetailsData> pagingResult = new PagingResult<SessionDetailsData>()
            {
                Items = new Collection<SessionDetailsData>(),
                Offset = searchConfig.Offset,
                TotalLength = totalMachineCount
            };

            foreach (object machineData in allMachinesData)
            {
                pagingResult.Items.Add(GetSessionDetailsData(machineData, searchConfig));
            }

            return pagingResult;
        }

        /// <summary>
        /// Reads the projected row by reflection, using the aliases from ConvertToDynamicLinqQuery.
        /// A name that was not projected makes GetProperty return null, and the read throws
        /// NullReferenceException.
        /// </summary>
        internal static SessionDetailsData GetSessionDetailsData(object machineData, SearchConfig<SessionField> searchConfig)
        {
            SessionDetailsData curSessionDetailsData = new SessionDetailsData();
            // SessionKey is converted with ToString directly, so it must be non-null in every row.
            curSessionDetailsData.Id = machineData.GetType().GetProperty("SessionKey").GetValue(machineData, null).ToString();

            object id = machineData.GetType().GetProperty("AssociatedUserId").GetValue(machineData, null);
            // Null or empty id text becomes a null UserId, and MachineId below follows the same
            // rule. The casts require the projected values to be strings or null.
            curSessionDetailsData.UserId = String.IsNullOrEmpty((string)id) ? null : id.ToString();

            object mid = machineData.GetType().GetProperty("AssociatedMachineId").GetValue(machineData, null);
            curSessionDetailsData.MachineId = String.IsNullOrEmpty((string)mid) ? null : mid.ToString();


            object columnValue;

            foreach (SessionField column in searchConfig.VisibleColumns)
            {
                columnValue = machineData.GetType().GetProperty(column.ToString()).GetValue(machineData, null);

                switch (column)
                {
                    case SessionField.AssociatedUserName:
                    case SessionField.AssociatedUserUpn:
                    case SessionField.AssociatedUserFullName:
                    case SessionField.ClientAddress:
                    case SessionField.ClientVersion:
                    case SessionField.Protocol:
                    case SessionField.MachineName:
                    case SessionField.DnsName:
                    case SessionField.CatalogName:
                    case SessionField.IPAddress:
                    case SessionField.AgentVersion:
                    case SessionField.DeliveryGroupName:
                    case SessionField.OSType:
                        {
                            // Empty strings are set to null before being written to the Fields
                            // property of the same name; a non-string value throws
                            // InvalidCastException at the cast.
                            if (String.IsNullOrEmpty((string)columnValue))
                            {
                                columnValue = null;
                            }
                            curSessionDetailsData.Fields.GetType().GetProperty(column.ToString()).SetValue(curSessionDetailsData.Fields, columnValue, null);


                            break;
                        }
                    case SessionField.ClientName:
                        {
                            // ClientName skips the empty-to-null step, so an empty name is kept as
                            // "" both in Fields and in EndpointId, which receives the same value
                            // as text.
                            curSessionDetailsData.Fields.GetType().GetProperty(column.ToString()).SetValue(curSessionDetailsData.Fields, columnValue, null);

                            //set the endpoint id as well in in the session.
                            curSessionDetailsData.EndpointId = columnValue != null ? columnValue.ToString() : null;

                            break;
                        }
                    case SessionField.SessionState:
                        {
                            // The repository ConnectionState value is mapped back through the
                            // reverse converter, the inverse of the lookup that GetEnumString and
                            // GetFilterString use, and null stays null.
                            curSessionDetailsData.Fields.SessionState = columnValue == null ? null : (SessionState?)WebService.SliceAndDice.Converters.SessionStateEnumRev[(Monitoring.Repository.Enums.ConnectionState)columnValue];
                            break;
                        }
                    case SessionField.SessionSupport:
                        {
                            curSessionDetailsData.Fields.SessionSupport = columnValue == null ? null : (SessionSupport?)WebService.SliceAndDice.Converters.SessionSupportEnumRev[(Monitoring.Repository.Enums.SessionSupportCode)columnValue];
                            break;
                        }
                    case SessionField.StartTime:
                        {
                            // Both time columns are stored on Fields as epoch milliseconds
                            // produced by DateTimeHelper from the nullable DateTime.
                            DateTime? time = (DateTime?)columnValue;

                            curSessionDetailsData.Fields.StartTime = DateTimeHelper.ConvertToEpochMilliseconds(time);

                            break;
                        }
                    case SessionField.SessionStateChangeTime:
                        {
                            DateTime? time = (DateTime?)columnValue;

                            curSessionDetailsData.Fields.SessionStateChangeTime = DateTimeHelper.ConvertToEpochMilliseconds(time);

                            break;
                        }
                    case SessionField.Anonymous:
                        {
                            // Unboxing to bool? accepts a boxed bool or null; any other type
                            // throws InvalidCastException.
                            curSessionDetailsData.Fields.Anonymous = (bool?)columnValue;

                            break;
                        }
                    default:
                        {
                            // Every SessionFieldMap key has a case above, so this throws only for
                            // a SessionField that the map also lacks.
                            throw new ArgumentException("unsupported data type");
                        }
                }
            }

            return curSessionDetailsData;
        }

        /// <summary>
        /// Paths are relative to the session row: client details come from CurrentConnection and
        /// machine details from Machine. FieldName is used as is in filters and sorts, and TypeName
        /// joins it in the projection expression. Looking up an absent field throws
        /// KeyNotFoundException.
        /// </summary>
        private static Dictionary<SessionField, FieldAndTypeData> SessionFieldMap = new Dictionary<SessionField, FieldAndTypeData>
        {
            { SessionField.AssociatedUserName, new FieldAndTypeData { FieldName = "User.UserName", TypeName = "String"} },
            { SessionField.AssociatedUserUpn, new FieldAndTypeData { FieldName = "User.Upn", TypeName = "String"} },
            { SessionField.AssociatedUserFullName, new FieldAndTypeData { FieldName = "User.FullName", TypeName = "String"} },
            { SessionField.SessionState, new FieldAndTypeData { FieldName = "ConnectionState", TypeName = "Int32?"} },
            { SessionField.StartTime, new FieldAndTypeData { FieldName = "StartDate", TypeName = "DateTime?"} },
            { SessionField.SessionStateChangeTime, new FieldAndTypeData { FieldName = "ConnectionStateChangeDate", TypeName="DateTime?"} },
            { SessionField.ClientName, new FieldAndTypeData { FieldName = "CurrentConnection.ClientName", TypeName="String"}},
            { SessionField.ClientAddress, new FieldAndTypeData { FieldName = "CurrentConnection.ClientAddress", TypeName="String"}},
            { SessionField.ClientVersion, new FieldAndTypeData { FieldName = "CurrentConnection.ClientVersion", TypeName="String"}},
            { SessionField.Anonymous, new FieldAndTypeData { FieldName = "IsAnonymous", TypeName="Boolean?"}},
            { SessionField.MachineName, new FieldAndTypeData { FieldName = "Machine.Name", TypeName="String"}},
            { SessionField.DnsName, new FieldAndTypeData { FieldName = "Machine.DnsName", TypeName="String"}},
            { SessionField.CatalogName, new FieldAndTypeData { FieldName = "Machine.Catalog.Name", TypeName="String"}},
            { SessionField.IPAddress, new FieldAndTypeData { FieldName = "Machine.IPAddress", TypeName="String"}},
            { SessionField.AgentVersion, new FieldAndTypeData { FieldName = "Machine.AgentVersion", TypeName="String"}},
            { SessionField.DeliveryGroupName, new FieldAndTypeData { FieldName = "Machine.DesktopGroup.Name", TypeName="String"}},
            { SessionField.SessionSupport, new FieldAndTypeData { FieldName = "Machine.DesktopGroup.SessionSupport", TypeName="Int32?"}},
            { SessionField.OSType, new FieldAndTypeData { FieldName = "Machine.OSType", TypeName="String"}},
            { SessionField.Protocol, new FieldAndTypeData { FieldName = "CurrentConnection.Protocol", TypeName="String"}}
        };
    }
}
