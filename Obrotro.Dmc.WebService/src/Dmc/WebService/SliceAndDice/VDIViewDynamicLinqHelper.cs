/*
 * Turns a machine search request into the filter, projection and sort strings of a dynamic LINQ
 * query over machine records. It also turns the projected rows back into paged machine detail
 * objects. A static map ties each VDIMachineField to an entity property path and a type name, and
 * every builder here resolves fields through it. ConvertToDynamicLinqQuery calls GetFilterString,
 * which writes fixed base conditions and then one clause per criterion through
 * GetComparisonString, GetEnumString and GetTimeString. After the query runs, GetVDIMachineDetails
 * hands each row to GetVDIMachineDetailsData, which reads the columns back by reflection under the
 * enum names that the projection used as aliases.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Text;

using Obrotro.Dmc.Common.Utilities;
using Obrotro.Monitoring.Repository.Enums;

namespace Obrotro.Dmc.WebService.SliceAndDice
{
    /// <summary>
    /// VDI View Dynamic Linq helper class
    /// </summary>
    internal static class VDIViewDynamicLinqHelper
    {
        /// <summary>
        /// Collection of VDIMachineField mapping to FieldAndTypeData
        /// </summary>
        private static Dictionary<VDIMachineField, FieldAndTypeData> VdiMachineFieldMap = new Dictionary<VDIMachineField, FieldAndTypeData>()
            {
                { VDIMachineField.MachineName, new FieldAndTypeData{ FieldName = "Name", TypeName = "String" } },
                { VDIMachineField.DnsName, new FieldAndTypeData{ FieldName = "DnsName",  TypeName = "String"  } },
                { VDIMachineField.CatalogName, new FieldAndTypeData{ FieldName = "Catalog.Name", TypeName = "String" } },
                { VDIMachineField.IsPhysical, new FieldAndTypeData{ FieldName = "Catalog.IsMachinePhysical", TypeName = "Boolean?" } },
                { VDIMachineField.PersistUserChanges, new FieldAndTypeData{ FieldName = "Catalog.PersistentUserChanges", TypeName = "Int32?" } },
                { VDIMachineField.ProvisioningType, new FieldAndTypeData{ FieldName = "Catalog.ProvisioningType", TypeName = "Int32?" } },
                { VDIMachineField.DesktopKind, new FieldAndTypeData{ FieldName = "DesktopGroup.DesktopKind", TypeName = "Int32?" } },
                { VDIMachineField.IsAssigned, new FieldAndTypeData{ FieldName = "IsAssigned",TypeName = "Boolean?" } },
                { VDIMachineField.IPAddress, new FieldAndTypeData{ FieldName = "IPAddress", TypeName = "String" } },
                { VDIMachineField.AgentVersion, new FieldAndTypeData{ FieldName = "AgentVersion", TypeName = "String" } },
                { VDIMachineField.IsRemotePC, new FieldAndTypeData{ FieldName = "DesktopGroup.IsRemotePC", TypeName = "Boolean?"} },
                { VDIMachineField.DeliveryGroupName, new FieldAndTypeData{ FieldName = "DesktopGroup.Name", TypeName = "String" } },
                { VDIMachineField.MachineFailureType, new FieldAndTypeData{ FieldName = "FaultState", TypeName = "Int32?" } },
                { VDIMachineField.MachineFailureReason, new FieldAndTypeData{ FieldName = "LastDeregisteredCode", TypeName = "Int32?" } },
                { VDIMachineField.MachineFailureTime, new FieldAndTypeData{ FieldName = "FailureDate", TypeName = "DateTime?" } },
                { VDIMachineField.IsPreparing, new FieldAndTypeData{ FieldName = "IsPreparing", TypeName = "Boolean?"} },
                { VDIMachineField.PowerState, new FieldAndTypeData{ FieldName = "CurrentPowerState", TypeName = "Int32?" } },
                { VDIMachineField.AssociatedUserNames, new FieldAndTypeData{ FieldName = "AssociatedUserNames", TypeName = "String" } },
                { VDIMachineField.AssociatedUserUpns, new FieldAndTypeData{ FieldName = "AssociatedUserUPNs", TypeName = "String" } },
                { VDIMachineField.AssociatedUserFullNames, new FieldAndTypeData{ FieldName = "AssociatedUserFullNames", TypeName = "String" } },
                { VDIMachineField.NumberOfSessions, new FieldAndTypeData{ FieldName = "CurrentSessionCount", TypeName = "Int32?" } },
                { VDIMachineField.OSType, new FieldAndTypeData{ FieldName = "OSType", TypeName = "String" } },
                { VDIMachineField.MaintenanceMode, new FieldAndTypeData{ FieldName = "IsInMaintenanceMode", TypeName = "Boolean?"} },
                { VDIMachineField.ControllerDnsName, new FieldAndTypeData{ FieldName = "ControllerDnsName", TypeName = "String" } },
                { VDIMachineField.HypervisorConnectionName, new FieldAndTypeData{ FieldName = "Hypervisor.Name", TypeName = "String"} },
                { VDIMachineField.HostingServerName, new FieldAndTypeData{ FieldName = "HostingServerName", TypeName = "String" } },
                { VDIMachineField.HostedMachineName, new FieldAndTypeData{ FieldName = "HostedMachineName", TypeName = "String" } },
                { VDIMachineField.ImageOutOfDate, new FieldAndTypeData{ FieldName = "IsPendingUpdate", TypeName = "Boolean?"} },
            };

        /// <summary>
        /// Collection of MachineFailureType matched by the Any filter
        /// </summary>
        private static Collection<MachineFailureType> machineFailureTypeCollectionForAny = new Collection<MachineFailureType>() { MachineFailureType.FailedToStart, MachineFailureType.MaxLoad, 
                            MachineFailureType.StuckOnBoot, MachineFailureType.Unregistered };

        /// <summary>
        /// Converts SearchConfig of machine field type generic to DynamicQueryInput
        /// </summary>
        /// <param name="searchConfig">Machine Search Config</param>
        /// <param name="utcOffset">UTC Offset</param>
        /// <returns>VDIVew DynamicQuery Input</returns>
        internal static DynamicQueryInput ConvertToDynamicLinqQuery(SearchConfig<VDIMachineField> searchConfig, int utcOffset)
        {
            // The filter is built before the projection. Either step throws KeyNotFoundException
            // if a requested field has no entry in VdiMachineFieldMap.
            StringBuilder selectString = new StringBuilder();
            string filterString = GetFilterString(searchConfig.Filters, utcOffset);
            // Sort text is the mapped property path plus a direction. For example, SortField
            // CatalogName with Ascending true gives "Catalog.Name asc". Sorting uses the raw path,
            // not the full expression that the projection uses.
            string sortOrder = VdiMachineFieldMap[searchConfig.SortField].FieldName + (searchConfig.Ascending ? " asc" : " desc");
            selectString.Append("New(");
            // Sid is projected first whatever the visible columns are, because
            // GetVDIMachineDetailsData reads it by that name to fill the Id of each row.
            selectString.Append("Sid as Sid");
            // Each visible column is aliased with its enum name, so columns MachineName and
            // DnsName give New(Sid as Sid, <expr> as MachineName, <expr> as DnsName). An empty
            // column list yields New(Sid as Sid). The aliases have to equal the enum names, since
            // result rows are read back through field.ToString().
            foreach (VDIMachineField field in searchConfig.VisibleColumns)
            {
                selectString.Append(", ");
                // The whole map entry, path and type name together, goes to the common helper to
                // build the projected expression.
                selectString.Append(CommonDynamicLinqHelper.GetFullExpressionForFieldName(VdiMachineFieldMap[field]));
                selectString.Append(" as ");
                selectString.Append(field.ToString());
            }
            selectString.Append(")");
            // Limit and Offset are passed through unchanged, so paging is applied by whoever runs
            // the query.
            DynamicQueryInput vdiViewDynamicQueryInput = new DynamicQueryInput(filterString, selectString.ToString(), sortOrder, searchConfig.Limit, searchConfig.Offset);
            return vdiViewDynamicQueryInput;
        }

        /// <summary>
        /// Prepares the filter string
        /// </summary>
        /// <param name="searchCriterionCollection">Collection of search criteria</param>
        /// <param name="utcOffset">UTC Offset</param>
        /// <returns>Filter String</returns>
        internal static string GetFilterString(Collection<SearchCriterion<VDIMachineField>> searchCriterionCollection, int utcOffset)
        {
            StringBuilder filterString = new StringBuilder();
            // Two base conditions always come first: active lifecycle state and single-session
            // delivery groups. Each criterion is then added with a leading " and ", so an empty
            // collection still gives a valid filter made of just these two terms.
            int lifeCycleState = (int)LifecycleState.Active;
            filterString.Append("LifecycleState == " + lifeCycleState.ToString(CultureInfo.InvariantCulture));
            filterString.Append(" and ");
            // The session support code is written as an invariant integer, so the filter text does
            // not depend on the thread culture.
            filterString.Append("DesktopGroup.SessionSupport == " + Convert.ToInt32(SessionSupportCode.SingleSession, CultureInfo.InvariantCulture).ToString());
            // Criteria are joined in collection order. A null collection makes the foreach throw
            // NullReferenceException.
            foreach (SearchCriterion<VDIMachineField> searchCriterion in searchCriterionCollection)
            {
                filterString.Append(" and ");
                switch (searchCriterion.ComparisonType)
                {
                    case FieldComparisonType.StringListContains:
                    case FieldComparisonType.StringListIs:
                    case FieldComparisonType.StringListIsEmpty:
                    case FieldComparisonType.StringListStartsWith:
                    case FieldComparisonType.StringListEndsWith:
                        // For string-list comparisons the map text is used as a format string,
                        // with the property path as argument 0 and the escaped value as argument
                        // 1. These cases never go through GetComparisonString.
                        filterString.Append(string.Format(CultureInfo.InvariantCulture, CommonDynamicLinqHelper.FieldComparisonMap[searchCriterion.ComparisonType], VdiMachineFieldMap[searchCriterion.Field].FieldName, EscapeStringLiteral(searchCriterion.Value)));
                        break;
                    // Every other comparison type is written as property path, then the comparison
                    // map text, then the value text from GetComparisonString.
                    default:
                        // The Any value matches no stored code of its own, so it is expanded into
                        // a parenthesised OR (AND for is-not) of the four types in
                        // machineFailureTypeCollectionForAny, each using the same comparison.
                        // IsNull is tested first so that Enum.Parse is never run on that
                        // comparison's value.
                        if (searchCriterion.Field == VDIMachineField.MachineFailureType && searchCriterion.ComparisonType != FieldComparisonType.IsNull && (MachineFailureType)Enum.Parse(typeof(MachineFailureType), searchCriterion.Value) == MachineFailureType.Any)
                        {
                            filterString.Append("(");
                            // The flag turns true after the first term is written, so the joiner goes
                            // only between terms. For example, four types give "(a or b or c or
                            // d)", with "and" in place of "or" for is-not.
                            bool termWritten = false;
                            foreach (MachineFailureType machineFailureType in machineFailureTypeCollectionForAny)
                            {
                                if (termWritten)
                                    filterString.Append(searchCriterion.ComparisonType == FieldComparisonType.EnumIsNot ? " and " : " or ");
                                else
                                    termWritten = true;

                                // A new criterion carries the numeric value of one failure type,
                                // so the incoming criterion is not changed on this path.
                                // Enum.Parse in GetEnumString accepts that numeric string, and the
                                // Converters table turns it into the stored code.
                                SearchCriterion<VDIMachineField> machineFailureSearchCriterion = new SearchCriterion<VDIMachineField>()
                                {
                                    Field = searchCriterion.Field,
                                    ComparisonType = searchCriterion.ComparisonType,
                                    Value = ((int)machineFailureType).ToString(CultureInfo.CurrentCulture),
                                };

                                // Each term repeats the full path and comparison, so with four
                                // types the clause holds four FaultState comparisons inside one
                                // pair of parentheses.
                                filterString.Append(VdiMachineFieldMap[searchCriterion.Field].FieldName + CommonDynamicLinqHelper.FieldComparisonMap[searchCriterion.ComparisonType] + GetComparisonString(machineFailureSearchCriterion, utcOffset));
                            }
                            filterString.Append(")");
                        }
                        else
                        {
                            // For an IsNull criterion on MachineFailureType, this call sets
                            // searchCriterion.Value to the None code, so the caller's criterion
                            // object is changed.
                            filterString.Append(VdiMachineFieldMap[searchCriterion.Field].FieldName + CommonDynamicLinqHelper.FieldComparisonMap[searchCriterion.ComparisonType] + GetComparisonString(searchCriterion, utcOffset));
                        }
                        break;
                }
            }

            return filterString.ToString();
        }

        /// <summary>
        /// Prepares the comparison string
        /// </summary>
        /// <param name="searchCriterion">search criteria</param>
        /// <param name="utcOffset">UTC Offset</param>
        /// <returns>Comparision String</returns>
        internal static string GetComparisonString(SearchCriterion<VDIMachineField> searchCriterion, int utcOffset)
        {
            StringBuilder criterionString = new StringBuilder();
            // Only the right-hand text of a clause is returned here; the caller writes the
            // property path and comparison text before it. Comparison types not listed below throw
            // ArgumentException.
            switch (searchCriterion.ComparisonType)
            {

                // For MachineFailureType, "is null" is matched as the None failure code instead of
                // a null literal. The value is set to None's integer and mapped by GetEnumString.
                // All other fields compare against the literal null.
                case FieldComparisonType.IsNull:
                    if (searchCriterion.Field == VDIMachineField.MachineFailureType)
                    {
                        searchCriterion.Value = ((int)MachineFailureType.None).ToString(CultureInfo.CurrentCulture);
                        criterionString.Append(GetEnumString(searchCriterion));
                    }
                    else
                        criterionString.Append("null");
                    break;
                case FieldComparisonType.TextStartsWith:
                case FieldComparisonType.TextIs:
                case FieldComparisonType.TextContains:
                case FieldComparisonType.TextEndsWith:
                    // The value is escaped and then followed by a closing quote and parenthesis,
                    // so the comparison text written before it has to supply the opening ones for
                    // the clause to balance. A null Value appends nothing.
                    criterionString.Append(EscapeStringLiteral(searchCriterion.Value));
                    criterionString.Append("\")");
                    break;
                case FieldComparisonType.NumberLessThan:
                case FieldComparisonType.NumberLessThanOrEqual:
                case FieldComparisonType.NumberEqual:
                case FieldComparisonType.NumberGreaterThanOrEqual:
                case FieldComparisonType.NumberGreaterThan:
                    decimal numberValue;
                    // The value is only validated: invariant culture, an optional leading sign and
                    // a decimal point, with no thousands separators or exponent. " 12.5 " passes
                    // and "12.5" is written; "1,000", "1e3" or null throws. The trimmed text is
                    // written, not the parsed decimal.
                    if (searchCriterion.Value == null || !decimal.TryParse(searchCriterion.Value.Trim(), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out numberValue))
                        throw new ArgumentException("Invalid number value");
                    criterionString.Append(searchCriterion.Value.Trim());
                    break;
                case FieldComparisonType.BooleanIs:
                    bool booleanCriterionValue;
                    // bool.TryParse accepts True or False in any letter case. The trimmed text is
                    // written as given, so " true " becomes "true".
                    if (searchCriterion.Value == null || !bool.TryParse(searchCriterion.Value.Trim(), out booleanCriterionValue))
                        throw new ArgumentException("Invalid boolean value");
                    criterionString.Append(searchCriterion.Value.Trim());
                    break;
                case FieldComparisonType.EnumIs:
                case FieldComparisonType.EnumIsNot:
                    // Enum names from the request are turned into stored integer codes, so the
                    // clause compares against the repository's numbers.
                    criterionString.Append(GetEnumString(searchCriterion));
                    break;
                case FieldComparisonType.TimeRangeWithin:
                case FieldComparisonType.TimeRangeNotWithin:
                    // The time is written as a UTC tick count followed by a closing parenthesis,
                    // so the comparison text before it has to open that parenthesis.
                    criterionString.Append(GetTimeString(searchCriterion, utcOffset));
                    criterionString.Append(")");
                    break;
                default:
                    throw new ArgumentException("Unsupported comparision type");
            }
            return criterionString.ToString();
        }

        /// <summary>
        /// Escapes a value for use inside a double-quoted string literal of the expression
        /// </summary>
        /// <param name="value">string value</param>
        /// <returns>Escaped string value</returns>
        private static string EscapeStringLiteral(string value)
        {
            // A backslash or double quote gets a backslash before it, as the expression parser
            // reads literals, so the value stays inside one quoted literal. For example, a"b
            // becomes a\"b. A null value passes through as null.
            return value == null ? null : value.Replace("\\", "\\\\").Replace("\"", "\\\"");
        }

        /// <summary>
        /// Returns enum string
        /// </summary>
        /// <param name="searchCriterion">search criteria</param>
        /// <returns>Enum String</returns>
        private static string GetEnumString(SearchCriterion<VDIMachineField> searchCriterion)
        {
            // Value is parsed by Enum.Parse, which takes a case-sensitive member name or a numeric
            // string. It is then mapped through the field's Converters table to the stored code,
            // which is returned as an integer string. An unknown name throws from Enum.Parse, and
            // fields outside this switch throw ArgumentException.
            int enumValue = 0;
            switch (searchCriterion.Field)
            {
                case VDIMachineField.PersistUserChanges:
                    enumValue = (int)Converters.PersistUserChangesEnum[(PersistUserChanges)Enum.Parse(typeof(PersistUserChanges), searchCriterion.Value)];
                    break;
                case VDIMachineField.ProvisioningType:
                    enumValue = (int)Converters.ProvisioningTypeEnum[(ProvisioningType)Enum.Parse(typeof(ProvisioningType), searchCriterion.Value)];
                    break;
                case VDIMachineField.DesktopKind:
                    enumValue = (int)Converters.DesktopKindEnum[(Obrotro.Dmc.Connector.Broker.DesktopKind)Enum.Parse(typeof(Obrotro.Dmc.Connector.Broker.DesktopKind), searchCriterion.Value)];
                    break;
                case VDIMachineField.PowerState:
                    enumValue = (int)Converters.PowerStateEnum[(Obrotro.Dmc.Connector.Broker.MachinePowerState)Enum.Parse(typeof(Obrotro.Dmc.Connector.Broker.MachinePowerState), searchCriterion.Value)];
                    break;
                case VDIMachineField.MachineFailureType:
                    // This case is also reached from the Any expansion and from IsNull, where
                    // Value already holds a numeric string.
                    enumValue = (int)Converters.MachineFailureTypeEnum[(MachineFailureType)Enum.Parse(typeof(MachineFailureType), searchCriterion.Value)];
                    break;
                case VDIMachineField.MachineFailureReason:
                    enumValue = (int)Converters.MachineFailureReasonEnum[(MachineFailureReason)Enum.Parse(typeof(MachineFailureReason), searchCriterion.Value)];
                    break;
                case VDIMachineField.MaintenanceMode:
                    // Maintenance mode is stored as a boolean, so the mapping yields a bool and
                    // its text (True or False) is returned in place of an integer code.
                    bool booleanValue = Converters.MaintenanceModeEnum[(MaintenanceMode)Enum.Parse(typeof(MaintenanceMode), searchCriterion.Value)];
                    return booleanValue.ToString(CultureInfo.CurrentCulture);
                default:
                    throw new ArgumentException("unsupported enum type");
            }
            return enumValue.ToString(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Returns Time string
        /// </summary>
        /// <param name="searchCriterion">search criteria</param>
        /// <param name="utcOffset">UTC Offset</param>
        /// <returns>Time String</returns>
        private static string GetTimeString(SearchCriterion<VDIMachineField> searchCriterion, int utcOffset)
        {
            // The common helper applies the caller's UTC offset, and the result is written as a
            // tick count, a plain integer that the expression compares against a date property.
            long localTimeInTicks = CommonDynamicLinqHelper.ConvertToUtcDateTime(searchCriterion.Value, utcOffset).Ticks;
            return localTimeInTicks.ToString(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Prepares list of machine data to return from DynamicQueryResult
        /// </summary>
        /// <param name="searchConfig">search config</param>
        /// <param name="allMachinesData">Collection of all machines data</param> 
        /// <param name="totalMachineCount">the totalMachineCount</param> 
        /// <returns>Paginated List of VDIMachineDetailsData</returns>
        internal static PagingResult<VDIMachineDetailsData> GetVDIMachineDetails(SearchConfig<VDIMachineField> searchConfig, Collection<object> allMachinesData, int totalMachineCount)
        {
            // Items keep the order of allMachinesData. TotalLength is the given total count, not
            // the number of rows on this page, and Offset echoes the request.
            PagingResult<VDIMachineDetailsData> vdiMachineData = new PagingResult<VDIMachineDetailsData>();
            vdiMachineData.Items = new Collection<VDIMachineDetailsData>();
            // An empty row collection gives an empty Items list, with Offset and TotalLength still
            // set.
            foreach (var machineData in allMachinesData)
            {
                VDIMachineDetailsData vdiMachineDetailsData = GetVDIMachineDetailsData(machineData, searchConfig);
                vdiMachineData.Items.Add(vdiMachineDetailsData);
            }
            vdiMachineData.Offset = searchConfig.Offset;
            vdiMachineData.TotalLength = totalMachineCount;
            return vdiMachineData;
        }

        /// <summary>
        /// Prepares VDIMachineDetailsData
        /// </summary>
        /// <param name="machineData">vdi machine data</param>
        /// <param name="searchConfig">search config</param> 
        /// <returns>VDIMachineDetailsData</returns>
        internal static VDIMachineDetailsData GetVDIMachineDetailsData(object machineData, SearchConfig<VDIMachineField> searchConfig)
        {
            VDIMachineDetailsData vdiMachineDetailsData = new VDIMachineDetailsData();
            // The row's type is known only at run time, so properties are read by reflection. Sid
            // has to be present and non-null, because ToString is called on its value.
            vdiMachineDetailsData.Id = machineData.GetType().GetProperty("Sid").GetValue(machineData, null).ToString();
            // Columns are read under the alias names that ConvertToDynamicLinqQuery wrote. If a
            // column was not projected, GetProperty returns null and the GetValue call throws, so
            // the search config passed here has to list the same columns.
            foreach (VDIMachineField field in searchConfig.VisibleColumns)
            {
                object value = machineData.GetType().GetProperty(field.ToString()).GetValue(machineData, null);
                switch (field)
                {
                    case VDIMachineField.MachineName:
                    case VDIMachineField.DnsName:
                    case VDIMachineField.CatalogName:
                    case VDIMachineField.IPAddress:
                    case VDIMachineField.AgentVersion:
                    case VDIMachineField.DeliveryGroupName:
                    case VDIMachineField.AssociatedUserNames:
                    case VDIMachineField.AssociatedUserUpns:
                    case VDIMachineField.AssociatedUserFullNames:
                    case VDIMachineField.OSType:
                    case VDIMachineField.ControllerDnsName:
                    case VDIMachineField.HypervisorConnectionName:
                    case VDIMachineField.HostingServerName:
                    case VDIMachineField.HostedMachineName:
                        // String columns are copied by reflection onto the Fields property with
                        // the same name, so each of these enum names has to match a property of
                        // the Fields object.
                        vdiMachineDetailsData.Fields.GetType().GetProperty(field.ToString()).SetValue(vdiMachineDetailsData.Fields, value, null);
                        break;
                    case VDIMachineField.PersistUserChanges:
                        // Enum columns arrive as repository codes. A null stays null; otherwise
                        // the code is cast to the repository enum and mapped back to the service
                        // enum through the reverse Converters table, undoing what GetEnumString
                        // does for filters.
                        vdiMachineDetailsData.Fields.PersistUserChanges = value == null ? (PersistUserChanges?)null : Converters.PersistUserChangesEnumRev[(PersistentUserChangesType)value];
                        break;
                    case VDIMachineField.ProvisioningType:
                        vdiMachineDetailsData.Fields.ProvisioningType = value == null ? (ProvisioningType?)null : Converters.ProvisioningTypeEnumRev[(Obrotro.Monitoring.Repository.Enums.ProvisioningType)value];
                        break;
                    case VDIMachineField.DesktopKind:
                        vdiMachineDetailsData.Fields.DesktopKind = value == null ? (Obrotro.Dmc.Connector.Broker.DesktopKind?)null : Converters.DesktopKindEnumRev[(Obrotro.Monitoring.Repository.Enums.DesktopKind)value];
                        break;
                    case VDIMachineField.PowerState:
                        vdiMachineDetailsData.Fields.PowerState = value == null ? (Obrotro.Dmc.Connector.Broker.MachinePowerState?)null : Converters.PowerStateEnumRev[(PowerStateCode)value];
                        break;
                    case VDIMachineField.MachineFailureType:
                        vdiMachineDetailsData.Fields.MachineFailureType = value == null ? (MachineFailureType?)null : Converters.MachineFailureTypeEnumRev[(MachineFaultStateCode)value];
                        break;
                    case VDIMachineField.MachineFailureReason:
                        vdiMachineDetailsData.Fields.MachineFailureReason = value == null ? (MachineFailureReason?)null : Converters.MachineFailureReasonEnumRev[(DeregistrationReasonCode)value];
                        break;
                    case VDIMachineField.IsPhysical:
                        // Boolean columns are typed Boolean? in the map, so the boxed value is
                        // cast straight to bool? and null passes through.
                        vdiMachineDetailsData.Fields.IsPhysical = (bool?)value;
                        break;
                    case VDIMachineField.IsAssigned:
                        vdiMachineDetailsData.Fields.IsAssigned = (bool?)value;
                        break;
                    case VDIMachineField.IsRemotePC:
                        vdiMachineDetailsData.Fields.IsRemotePC = (bool?)value;
                        break;
                    case VDIMachineField.MaintenanceMode:
                        // The stored boolean is mapped back to the MaintenanceMode enum, undoing
                        // the bool mapping in GetEnumString; null stays null.
                        vdiMachineDetailsData.Fields.MaintenanceMode = value == null ? (MaintenanceMode?)null : Converters.MaintenanceModeEnumRev[(bool)value];
                        break;
                    case VDIMachineField.ImageOutOfDate:
                        vdiMachineDetailsData.Fields.ImageOutOfDate = (bool?)value;
                        break;
                    case VDIMachineField.IsPreparing:
                        vdiMachineDetailsData.Fields.IsPreparing = (bool?)value;
                        break;
                    case VDIMachineField.NumberOfSessions:
                        // The session count is typed Int32? in the map, so the boxed value is cast
                        // to int? and a null count stays null.
                        vdiMachineDetailsData.Fields.NumberOfSessions = (int?)value;
                        break;
                    case VDIMachineField.MachineFailureTime:
                        DateTime? localTime = (DateTime?)value;
                        // The failure date is returned as epoch milliseconds through
                        // DateTimeHelper; a null date is passed to the helper as it is.
                        vdiMachineDetailsData.Fields.MachineFailureTime = DateTimeHelper.ConvertToEpochMilliseconds(localTime);
                        break;
                    default:
                        // Each field in VdiMachineFieldMap has a case above, so only a field
                        // outside that map reaches this throw.
                        throw new ArgumentException("unsupported data type");
                }
            }
            return vdiMachineDetailsData;
        }
    }
}
