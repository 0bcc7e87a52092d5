/*
 * Turns a search configuration over multi-session machine fields into Dynamic LINQ text (a where
 * clause, a projection and a sort clause, plus paging limits), and turns the rows that query
 * yields back into detail objects. RDSMachineFieldMap links each field enum to a property path and
 * type name, and LoadEvaluatorMap adds the four load components. The projection aliases each
 * visible column by its enum name and each load component by its map key. GetRDSMachineDetailsData
 * reads rows back by those same names through reflection, so rows must come from a query built
 * with the same SearchConfig that is later passed to GetRDSMachineDetails.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using System.Globalization;

using Obrotro.Dmc.Common.Utilities;
using Obrotro.Dmc.Connector.Broker;
using Obrotro.Monitoring.Repository.Enums;

namespace Obrotro.Dmc.WebService.SliceAndDice
{
    /// <summary>
    /// Dynamic Linq helpers
    /// </summary>
    internal static class RDSViewDynamicLinqHelper
    {
        #region fields
        /// <summary>
        /// machine columns mapping
        /// </summary>
        private static Dictionary<RDSMachineField, FieldAndTypeData> RDSMachineFieldMap =
            new Dictionary<RDSMachineField, FieldAndTypeData>() {
                { RDSMachineField.MachineName, new FieldAndTypeData() { FieldName = "Name", TypeName = "String" } },
                { RDSMachineField.DnsName, new FieldAndTypeData() { FieldName = "DnsName", TypeName = "String" } },
                { RDSMachineField.CatalogName, new FieldAndTypeData() { FieldName = "Catalog.Name", TypeName = "String" } },
                { RDSMachineField.IsPhysical, new FieldAndTypeData() { FieldName = "Catalog.IsMachinePhysical", TypeName = "Boolean?" } },
                { RDSMachineField.ProvisioningType, new FieldAndTypeData() { FieldName = "Catalog.ProvisioningType", TypeName = "Int32?" } },
                { RDSMachineField.DesktopKind, new FieldAndTypeData() { FieldName = "DesktopGroup.DesktopKind", TypeName = "Int32?" } },
                { RDSMachineField.IPAddress, new FieldAndTypeData() { FieldName = "IPAddress", TypeName = "String" } },
                { RDSMachineField.AgentVersion, new FieldAndTypeData() { FieldName = "AgentVersion", TypeName = "String" } },
                { RDSMachineField.DeliveryGroupName, new FieldAndTypeData() { FieldName = "DesktopGroup.Name", TypeName = "String" } },
                { RDSMachineField.MachineFailureType, new FieldAndTypeData() { FieldName = "FaultState", TypeName = "Int32?" } },
                { RDSMachineField.MachineFailureReason, new FieldAndTypeData() { FieldName = "LastDeregisteredCode", TypeName = "Int32?" } },
                { RDSMachineField.MachineFailureTime, new FieldAndTypeData() { FieldName = "FailureDate", TypeName = "DateTime?" } },
                { RDSMachineField.PowerState, new FieldAndTypeData() { FieldName = "CurrentPowerState", TypeName = "Int32?" } },
                { RDSMachineField.NumberOfSessions, new FieldAndTypeData() { FieldName = "CurrentSessionCount", TypeName = "Int32?" } },
                { RDSMachineField.OSType, new FieldAndTypeData() { FieldName = "OSType", TypeName = "String" } },
                { RDSMachineField.LoadEvaluator, new FieldAndTypeData() { FieldName = "CurrentLoadIndex.EffectiveLoadIndex", TypeName = "Int32?" } },
                { RDSMachineField.MaintenanceMode, new FieldAndTypeData() { FieldName = "IsInMaintenanceMode", TypeName = "Boolean?" } },
                { RDSMachineField.WindowsConnectionSetting, new FieldAndTypeData() { FieldName = "WindowsConnectionSetting", TypeName = "Int32?" } },
                { RDSMachineField.ControllerDnsName, new FieldAndTypeData() { FieldName = "ControllerDnsName", TypeName = "String" } },
                { RDSMachineField.HypervisorConnectionName, new FieldAndTypeData() { FieldName = "Hypervisor.Name", TypeName = "String" } },
                { RDSMachineField.HostingServerName, new FieldAndTypeData() { FieldName = "HostingServerName", TypeName = "String" } },
                { RDSMachineField.HostedMachineName, new FieldAndTypeData() { FieldName = "HostedMachineName", TypeName = "String" } },
                { RDSMachineField.ImageOutOfDate, new FieldAndTypeData() { FieldName = "IsPendingUpdate", TypeName = "Boolean?" } }
            };

        /// <summary>
        /// map for evaluators
        /// </summary>
        private static Dictionary<string, FieldAndTypeData> LoadEvaluatorMap = new Dictionary<string, FieldAndTypeData>() {
            { "CPULoad",
                new FieldAndTypeData() {
                    FieldName = "CurrentLoadIndex.Cpu", TypeName = "Int32?" } },
            { "MemoryLoad",
                new FieldAndTypeData() {
                    FieldName = "CurrentLoadIndex.Memory", TypeName = "Int32?" } },
            { "DiskLoad",
                new FieldAndTypeData() {
                    FieldName = "CurrentLoadIndex.Disk", TypeName = "Int32?" } },
            { "SessionCountLoad",
                new FieldAndTypeData() {
                    FieldName = "CurrentLoadIndex.SessionCount", TypeName = "Int32?" } }
        };

        /// <summary>
        /// any will OR all possible
        /// </summary>
        private static Collection<MachineFailureType> machineFailureTypeCollectionForAny =
            new Collection<MachineFailureType>() {
                MachineFailureType.FailedToStart,
                MachineFailureType.MaxLoad,
                MachineFailureType.StuckOnBoot,
                MachineFailureType.Unregistered
            };
        #endregion

        #region Public Methods
        /// <summary>
        /// Convert SearchConfig model to Dynamic linq query
        /// </summary>
        /// <param name="searchConfig">searchConfig</param>
        /// <param name="utcOffset">utc time offset in miniutes</param>
        /// <returns>Dynamic linq query</returns>
        internal static DynamicQueryInput ConvertToDynamicLinqQuery(SearchConfig<RDSMachineField> searchConfig, int utcOffset)
        {
            // The projection is built piece by piece into one "New(...)" expression, with its
            // entries separated by commas.
            StringBuilder selectExpressionBuilder = new StringBuilder();

            // The where clause always starts with the active-lifecycle and multi-session
            // conditions, so an empty filter collection still narrows the rows.
            string whereClause = GetFilterString(searchConfig.Filters, utcOffset);
            // Sort is the mapped property path plus direction. For example, SortField CatalogName
            // with Ascending false gives "Catalog.Name desc". A sort field with no map entry makes
            // the dictionary indexer throw KeyNotFoundException.
            string sortClause = RDSMachineFieldMap[searchConfig.SortField].FieldName + (searchConfig.Ascending ? " asc" : " desc");

            selectExpressionBuilder.Append("New(");
            // Sid comes first so that every projected row has the property
            // GetRDSMachineDetailsData reads for the detail Id, whichever columns are visible.
            selectExpressionBuilder.Append("Sid as Sid"); // sid is always returned
            // Each column is aliased with its enum name because the reading side looks the
            // property up with column.ToString(); renaming an alias here without changing the
            // reader would break the lookup.
            foreach (RDSMachineField column in searchConfig.VisibleColumns)
            {
                selectExpressionBuilder.Append(", ");
                // The expression for a column is built by the common helper from the whole map
                // entry, path and type name together, not from the path alone.
                selectExpressionBuilder.Append(CommonDynamicLinqHelper.GetFullExpressionForFieldName(RDSMachineFieldMap[column]));
                selectExpressionBuilder.Append(" as ");
                selectExpressionBuilder.Append(column.ToString());

                // LoadEvaluator pulls in the four component loads as extra projected properties
                // named by the LoadEvaluatorMap keys. For example, columns [MachineName,
                // LoadEvaluator] give aliases Sid, MachineName, LoadEvaluator, CPULoad,
                // MemoryLoad, DiskLoad and SessionCountLoad. The reader fetches those same keys
                // when it fills the load details.
                if (column == RDSMachineField.LoadEvaluator)
                {
                    foreach (var evaluator in LoadEvaluatorMap)
                    {
                        selectExpressionBuilder.Append(", ");
                        selectExpressionBuilder.Append(CommonDynamicLinqHelper.GetFullExpressionForFieldName(evaluator.Value));
                        selectExpressionBuilder.Append(" as ");
                        selectExpressionBuilder.Append(evaluator.Key);
                    }
                }
            }
            selectExpressionBuilder.Append(")");

            // Limit and Offset are passed through unchanged from the configuration together with
            // the three built strings.
            return new DynamicQueryInput(whereClause, selectExpressionBuilder.ToString(), sortClause, searchConfig.Limit, searchConfig.Offset);
        }

        /// <summary>
        /// Get where clause for RDS Machine query
        /// </summary>
        /// <param name="searchCriterionCollection">Search criterion collection</param>
        /// <param name="utcOffset">utc offset in miniutes</param>
        /// <returns>Filter string</returns>
        internal static string GetFilterString(Collection<SearchCriterion<RDSMachineField>> searchCriterionCollection, int utcOffset)
        {
            StringBuilder stringBuilder = new StringBuilder();

            // The enum is cast to its integer so the clause compares against the number rather
            // than a name.
            int lifeCycleState = (int)LifecycleState.Active;

            // Only normal machines.
            stringBuilder.Append("LifecycleState == ");
            // Invariant culture keeps the integer as plain digits whatever the thread culture is.
            stringBuilder.Append(lifeCycleState.ToString(CultureInfo.InvariantCulture));
            stringBuilder.Append(" and ");

            // Only RDS machines.
            stringBuilder.Append("DesktopGroup.SessionSupport == " + Convert.ToInt32(SessionSupportCode.MultiSession, CultureInfo.InvariantCulture));

            // Criteria are appended in collection order, each as one more conjunct after the two
            // fixed conditions.
            foreach (var searchCriterion in searchCriterionCollection)
            {
                // The joiner always goes first here, which is valid because the two fixed
                // conditions already precede any criterion.
                stringBuilder.Append(" and ");

                // The && order matters: Enum.Parse runs only for failure-type criteria that carry
                // a value, because IsNull criteria are excluded before parsing. A value that is
                // neither a name nor a number of MachineFailureType makes Enum.Parse throw
                // ArgumentException.
                if (searchCriterion.Field == RDSMachineField.MachineFailureType &&
                    searchCriterion.ComparisonType != FieldComparisonType.IsNull &&
                    (MachineFailureType)Enum.Parse(typeof(MachineFailureType), searchCriterion.Value) == MachineFailureType.Any)
                {
                    // wrap MachineFailureType.Any into OR statement
                    stringBuilder.Append("(");
                    // This flag turns true after the first term, so the joiner
                    // (" and " for EnumIsNot, else " or ") goes before every term but the first.
                    bool termWritten = false;
                    // Any is expanded into one term per failure type in
                    // machineFailureTypeCollectionForAny, four in total. EnumIs yields "(t1 or t2
                    // or t3 or t4)" and EnumIsNot yields "(t1 and t2 and t3 and t4)", so "not Any"
                    // means the machine matches none of the four.
                    foreach (var failureType in machineFailureTypeCollectionForAny)
                    {
                        if (termWritten)
                        {
                            stringBuilder.Append(searchCriterion.ComparisonType == FieldComparisonType.EnumIsNot ? " and " : " or ");
                        }
                        else
                        {
                            termWritten = true;
                        }
                        // A new criterion is built for each term, so the caller's criterion keeps
                        // its Any value. The failure type is written as its number, which
                        // Enum.Parse in GetRDSEnumString accepts just as it accepts a name.
                        var copySearchCriterion = new SearchCriterion<RDSMachineField>()
                        {
                            Field = searchCriterion.Field,
                            ComparisonType = searchCriterion.ComparisonType,
                            Value = ((int)failureType).ToString(CultureInfo.CurrentCulture)
                        };

                        // Each term is the mapped property path, the operator text
                        // FieldComparisonMap gives for the comparison type, and the converted
                        // right-hand side.
                        stringBuilder.Append(RDSMachineFieldMap[searchCriterion.Field].FieldName + CommonDynamicLinqHelper.FieldComparisonMap[searchCriterion.ComparisonType] +
                            GetComparisonString(copySearchCriterion, utcOffset));
                    }
                    // The closing parenthesis keeps the or-group together, so the surrounding "
                    // and " conjuncts cannot split it.
                    stringBuilder.Append(")");
                }
                else
                {
                    // normal step adding filters
                    stringBuilder.Append(RDSMachineFieldMap[searchCriterion.Field].FieldName + CommonDynamicLinqHelper.FieldComparisonMap[searchCriterion.ComparisonType] +
                        GetComparisonString(searchCriterion, utcOffset));
                }
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Get comparison string
        /// </summary>
        /// <param name="searchCriterion">the search criterion</param>
        /// <param name="utcOffset">utc offset in miniutes</param>
        /// <returns>comparison string</returns>
        internal static string GetComparisonString(SearchCriterion<RDSMachineField> searchCriterion, int utcOffset)
        {
            // Only the right-hand side of a comparison is produced here; the caller has already
            // written the property path and operator text.
            StringBuilder stringBuilder = new StringBuilder();

            switch (searchCriterion.ComparisonType)
            {
                case FieldComparisonType.IsNull:
                    // Failure type has no null literal in the query. Instead the None member is
                    // converted through the same enum mapping as EnumIs, and the number it maps to
                    // is emitted. This overwrites Value on the criterion passed in.
                    if (RDSMachineField.MachineFailureType == searchCriterion.Field)
                    {
                        // construct enum null key to query null machine failure type
                        searchCriterion.Value = ((int)MachineFailureType.None).ToString(CultureInfo.CurrentCulture);
                        stringBuilder.Append(GetRDSEnumString(searchCriterion));
                    }
                    else
                    {
                        // Every other field compares against the literal null.
                        stringBuilder.Append("null");
                    }
                    break;
                // For example, the value C:\a"b becomes C:\\a\"b followed by a quote and a
                // parenthesis. A null value appends nothing, which leaves an empty literal.
                case FieldComparisonType.TextStartsWith:
                case FieldComparisonType.TextIs:
                case FieldComparisonType.TextContains:
                case FieldComparisonType.TextEndsWith:
                    // Only the value is escaped here, with a backslash before a quote or a
                    // backslash as a string literal needs; the opening quote and call come from
                    // FieldComparisonMap, so this step closes the literal and the call.
                    stringBuilder.Append(searchCriterion.Value == null ? null : searchCriterion.Value.Replace("\\", "\\\\").Replace("\"", "\\\""));
                    stringBuilder.Append("\")");
                    break;
                case FieldComparisonType.NumberLessThan:
                case FieldComparisonType.NumberLessThanOrEqual:
                case FieldComparisonType.NumberEqual:
                case FieldComparisonType.NumberGreaterThanOrEqual:
                case FieldComparisonType.NumberGreaterThan:
                    // Round-tripping through decimal with invariant culture turns exponent forms
                    // into plain digits: "1e3" becomes "1000" and "2.50" stays "2.50". Text that
                    // is not a number throws FormatException, and thousands separators are
                    // rejected because Float style does not allow them.
                    stringBuilder.Append(decimal.Parse(searchCriterion.Value, NumberStyles.Float, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture));
                    break;
                case FieldComparisonType.BooleanIs:

                    // bool.Parse accepts "true" or "false" in any letter case and throws
                    // FormatException otherwise. The literal is always written in lower case.
                    stringBuilder.Append(bool.Parse(searchCriterion.Value) ? "true" : "false");
                    break;
                // Both enum comparisons use the same converted number; whether it means equal or
                // not-equal comes from the operator text.
                case FieldComparisonType.EnumIs:
                case FieldComparisonType.EnumIsNot:
                    stringBuilder.Append(GetRDSEnumString(searchCriterion));
                    break;
                // The user's time becomes a UTC tick count, and the closing parenthesis after it
                // means the operator text for the two range comparisons must leave a call open.
                case FieldComparisonType.TimeRangeWithin:
                case FieldComparisonType.TimeRangeNotWithin:
                    stringBuilder.Append(GetTimeString(searchCriterion, utcOffset));
                    stringBuilder.Append(")");
                    break;
                default:
                    // Comparison types with no case above throw, so a new FieldComparisonType
                    // needs a case here as well as an entry in FieldComparisonMap.
                    throw new ArgumentException("Unsupported comparision type");
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Get serialized RDS Machine details
        /// </summary>
        /// <param name="searchConfig">searchConfig</param>
        /// <param name="allMachinesData">all machines data</param>
        /// <param name="totalMachineCount">machine count</param>
        /// <returns>serialized RDS Machine details</returns>
        internal static PagingResult<RDSMachineDetailsData> GetRDSMachineDetails(SearchConfig<RDSMachineField> searchConfig, Collection<object> allMachinesData, int totalMachineCount)
        {
            PagingResult<RDSMachineDetailsData> pagingResult = new PagingResult<RDSMachineDetailsData>();

            // Items keep the order of allMachinesData, so any sorting or paging done by the query
            // carries through unchanged.
            pagingResult.Items = new Collection<RDSMachineDetailsData>();
            foreach (var machineData in allMachinesData)
            {
                RDSMachineDetailsData rdsMachineDetailsData = GetRDSMachineDetailsData(machineData, searchConfig);
                pagingResult.Items.Add(rdsMachineDetailsData);
            }

            pagingResult.Offset = searchConfig.Offset;
            // TotalLength is the count supplied by the caller, not the number of items in this
            // page, so the client can page through the full result.
            pagingResult.TotalLength = totalMachineCount;

            return pagingResult;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Convert to MachineDetailsData
        /// </summary>
        /// <param name="machineData">machine data DTO</param>
        /// <param name=" searchConfig"> search config</param>
        /// <returns>machine details</returns>
        internal static RDSMachineDetailsData GetRDSMachineDetailsData(object machineData, SearchConfig<RDSMachineField> searchConfig)
        {
            RDSMachineDetailsData rdsMachineDetailsData = new RDSMachineDetailsData();

            // Id is read from the Sid property that every projection includes, then turned into
            // text.
            rdsMachineDetailsData.Id = machineData.GetType().GetProperty("Sid").GetValue(machineData, null).ToString();

            foreach (RDSMachineField column in searchConfig.VisibleColumns)
            {
                // The property is found by the enum name the projection used as its alias. If a
                // column was not projected, GetProperty returns null and the GetValue call then
                // throws NullReferenceException.
                var value = machineData.GetType().GetProperty(column.ToString()).GetValue(machineData, null);
                switch (column)
                {
                    case RDSMachineField.MachineName:
                    case RDSMachineField.DnsName:
                    case RDSMachineField.CatalogName:
                    case RDSMachineField.IPAddress:
                    case RDSMachineField.AgentVersion:
                    case RDSMachineField.DeliveryGroupName:
                    case RDSMachineField.OSType:
                    case RDSMachineField.ControllerDnsName:
                    case RDSMachineField.HypervisorConnectionName:
                    case RDSMachineField.HostingServerName:
                    case RDSMachineField.HostedMachineName:
                        // Text columns are copied by reflection into the Fields property of the
                        // same name, so every name in this group must also exist on the Fields
                        // type with a type that can hold the value.
                        rdsMachineDetailsData.Fields.GetType().GetProperty(column.ToString()).SetValue(rdsMachineDetailsData.Fields, value, null);
                        break;
                    case RDSMachineField.ProvisioningType:
                        // Each enum column maps a repository code back to the broker enum through
                        // a reverse dictionary in Converters, and null stays null. A code missing
                        // from the dictionary throws KeyNotFoundException.
                        rdsMachineDetailsData.Fields.ProvisioningType = (value == null) ? (ProvisioningType?)null : Converters.ProvisioningTypeEnumRev[(Obrotro.Monitoring.Repository.Enums.ProvisioningType)value];
                        break;
                    case RDSMachineField.DesktopKind:
                        rdsMachineDetailsData.Fields.DesktopKind = (value == null) ? (Obrotro.Dmc.Connector.Broker.DesktopKind?)null : Converters.DesktopKindEnumRev[(Obrotro.Monitoring.Repository.Enums.DesktopKind)value];
                        break;
                    case RDSMachineField.PowerState:
                        rdsMachineDetailsData.Fields.PowerState = (value == null) ? (Obrotro.Dmc.Connector.Broker.MachinePowerState?)null : Converters.PowerStateEnumRev[(Obrotro.Monitoring.Repository.Enums.PowerStateCode)value];
                        break;
                    case RDSMachineField.MachineFailureType:
                        rdsMachineDetailsData.Fields.MachineFailureType = (value == null) ? (MachineFailureType?)null : Converters.MachineFailureTypeEnumRev[(Obrotro.Monitoring.Repository.Enums.MachineFaultStateCode)value];
                        break;
                    case RDSMachineField.MachineFailureReason:
                        rdsMachineDetailsData.Fields.MachineFailureReason = (value == null) ? (MachineFailureReason?)null : Converters.MachineFailureReasonEnumRev[(Obrotro.Monitoring.Repository.Enums.DeregistrationReasonCode)value];
                        break;
                    case RDSMachineField.WindowsConnectionSetting:
                        rdsMachineDetailsData.Fields.WindowsConnectionSetting = (value == null) ? (Obrotro.Dmc.Connector.Broker.WindowsConnectionSetting?)null : Converters.WindowsConnectionSettingEnumRev[(Obrotro.Monitoring.Repository.Enums.WindowsConnectionSettingCode)value];
                        break;
                    case RDSMachineField.IsPhysical:
                        rdsMachineDetailsData.Fields.IsPhysical = (bool?)value;
                        break;
                    case RDSMachineField.MaintenanceMode:
                        // Maintenance mode is stored as a bool, so the reverse map is keyed by
                        // true and false rather than by a code.
                        rdsMachineDetailsData.Fields.MaintenanceMode = (value == null) ? (MaintenanceMode?)null : Converters.MaintenanceModeEnumRev[(bool)value];
                        break;
                    case RDSMachineField.ImageOutOfDate:
                        rdsMachineDetailsData.Fields.ImageOutOfDate = (bool?)value;
                        break;
                    case RDSMachineField.NumberOfSessions:
                        rdsMachineDetailsData.Fields.NumberOfSessions = (int?)value;
                        break;
                    case RDSMachineField.LoadEvaluator:
                        {
                            // The stored load is on a 0 to 10000 scale and is shown as a
                            // percentage. For example, 5000 / 10000.0 * 100 gives 50.0. Because
                            // scale is a double, the division is not an integer division.
                            const double scale = 10000.0;
                            // A null load becomes 0, so TotalLoad is 0.0 rather than null.
                            int total = (int?)value ?? 0;
                            rdsMachineDetailsData.Fields.LoadEvaluator.TotalLoad = total / scale * 100.0;

                            // Each component is read from the projected property named by its map
                            // key and written to the LoadEvaluator property with that same name.
                            // The names in LoadEvaluatorMap must therefore match both the
                            // projection aliases and the properties of the detail type.
                            foreach (var key in LoadEvaluatorMap.Keys)
                            {
                                value = machineData.GetType().GetProperty(key).GetValue(machineData, null);
                                total = (int?)value ?? 0;
                                double? evaluatorLoad = total / scale * 100.0;
                                rdsMachineDetailsData.Fields.LoadEvaluator.GetType().GetProperty(key).SetValue(rdsMachineDetailsData.Fields.LoadEvaluator, evaluatorLoad, null);
                            }

                            break;
                        }
                    case RDSMachineField.MachineFailureTime:
                        DateTime? failureDateTime = (DateTime?)value;
                        // The failure time, which may be null, is handed as is to the common
                        // helper, which turns it into epoch milliseconds.
                        rdsMachineDetailsData.Fields.MachineFailureTime = DateTimeHelper.ConvertToEpochMilliseconds(failureDateTime);
                        break;
                    default:
                        // All 23 fields in RDSMachineFieldMap have a case above, so this throws
                        // only for a field that is not in the map.
                        throw new ArgumentException("unsupported data type");
                }
            }

            return rdsMachineDetailsData;
        }

        /// <summary>
        /// Get the RDS Enum string
        /// </summary>
        /// <param name="searchCriterion">search criterion</param>
        /// <returns>enum string</returns>
        private static string GetRDSEnumString(SearchCriterion<RDSMachineField> searchCriterion)
        {
            int enumValue = 0;
            // Each case parses Value as a member of the broker enum, by name or by number, maps it
            // to the repository code through Converters, and returns that code as an integer. For
            // example, "MaxLoad" for MachineFailureType becomes the number of the mapped fault
            // state.
            switch (searchCriterion.Field)
            {
                case RDSMachineField.ProvisioningType:
                    enumValue = (int)Converters.ProvisioningTypeEnum[(ProvisioningType)Enum.Parse(typeof(ProvisioningType), searchCriterion.Value)];
                    break;
                case RDSMachineField.DesktopKind:
                    enumValue = (int)Converters.DesktopKindEnum[(Obrotro.Dmc.Connector.Broker.DesktopKind)Enum.Parse(typeof(Obrotro.Dmc.Connector.Broker.DesktopKind), searchCriterion.Value)];
                    break;
                case RDSMachineField.PowerState:
                    enumValue = (int)Converters.PowerStateEnum[(Obrotro.Dmc.Connector.Broker.MachinePowerState)Enum.Parse(typeof(Obrotro.Dmc.Connector.Broker.MachinePowerState), searchCriterion.Value)];
                    break;
                case RDSMachineField.MachineFailureType:
                    enumValue = (int)Converters.MachineFailureTypeEnum[(MachineFailureType)Enum.Parse(typeof(MachineFailureType), searchCriterion.Value)];
                    break;
                case RDSMachineField.MachineFailureReason:
                    enumValue = (int)Converters.MachineFailureReasonEnum[(MachineFailureReason)Enum.Parse(typeof(MachineFailureReason), searchCriterion.Value)];
                    break;
                case RDSMachineField.WindowsConnectionSetting:
                    enumValue = (int)Converters.WindowsConnectionSettingEnum[(Obrotro.Dmc.Connector.Broker.WindowsConnectionSetting)Enum.Parse(typeof(Obrotro.Dmc.Connector.Broker.WindowsConnectionSetting), searchCriterion.Value)];
                    break;
                case RDSMachineField.MaintenanceMode:
                    // Maintenance mode maps to a bool, and it returns early because the result is
                    // "True" or "False" rather than a number.
                    bool converted = Converters.MaintenanceModeEnum[(MaintenanceMode)Enum.Parse(typeof(MaintenanceMode), searchCriterion.Value)];
                    return (converted.ToString(CultureInfo.CurrentCulture));
                default:
                    // Fields without enum semantics, such as IsPhysical or the text columns, throw
                    // here if given an enum comparison.
                    throw new ArgumentException("unsupported enum type");
            }
            return (enumValue.ToString(CultureInfo.CurrentCulture));
        }

        /// <summary>
        /// Get the time string for comparison
        /// </summary>
        /// <param name="searchCriterion">search criterion</param>
        /// <param name="utcOffset">utc time offset in miniutes</param>
        /// <returns>Get time string</returns>
        private static string GetTimeString(SearchCriterion<RDSMachineField> searchCriterion, int utcOffset)
        {
            // The value and the offset in minutes go to the common helper. The result is compared
            // as its tick count in 100-nanosecond units, so the matching query side must also
            // compare ticks.
            long ticks = CommonDynamicLinqHelper.ConvertToUtcDateTime(searchCriterion.Value, utcOffset).Ticks;
            return ticks.ToString(CultureInfo.CurrentCulture);
        }
        #endregion
    } // end of RDSViewDynamicLinqHelper
} // end of namespace
