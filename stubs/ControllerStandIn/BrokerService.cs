// Stands in for the delivery controller's broker service (the broker connector's IBrokerAdminService):
// the operations the broker connector calls, answered from and changing the site model: the
// record queries (GetChbCommon / GroupChbCommon), resources, icons, the session and machine actions
// (log off, disconnect, message, maintenance mode, power, assign and unassign users, machine
// commands such as profile resets) and the synchronous machine commands.
namespace ControllerStandIn
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Obrotro.Dmc.Connector.Broker.Wcf;

    /// <summary>
    /// The broker service. Every action is checked against the calling administrator's rights.
    /// </summary>
    internal sealed class BrokerService
    {
        private readonly SiteModel model;
        private readonly BrokerRecords records;
        private readonly Func<Administrator> caller;
        private readonly string wmiProxyConfigPath;

        public BrokerService(SiteModel model, Func<Administrator> caller, string wmiProxyConfigPath, Uri licenceServer)
        {
            this.model = model;
            this.records = new BrokerRecords(model, licenceServer);
            this.caller = caller;
            this.wmiProxyConfigPath = wmiProxyConfigPath;
        }

        private static ReturnRecord Result(string value, Dictionary<string, string> errorData = null)
        {
            return new ReturnRecord { ReturnValue = value, ReturnType = "Broker", ErrorData = errorData ?? new Dictionary<string, string>() };
        }

        private static ReturnRecord Failed(QueryException e)
        {
            return Result(e.ReturnCode, new Dictionary<string, string> { { "Exception", e.Message } });
        }

        /// <summary>
        /// The result of an action on several objects: Success, or the counts of what failed.
        /// </summary>
        private static ReturnRecord Counted(int succeeded, int failed)
        {
            return failed == 0
                ? Result("Success")
                : Result("OperationsFailed", new Dictionary<string, string>
                {
                    { "OperationsSucceededCount", succeeded.ToString(CultureInfo.InvariantCulture) },
                    { "OperationsFailedCount", failed.ToString(CultureInfo.InvariantCulture) },
                });
        }

        private bool Admits(string operation)
        {
            return this.model.ScopesAdmitting(this.caller(), operation).Any();
        }

        public ReturnRecord GetServiceStatus(out string status, out Dictionary<string, string> extraInfo, Version snapinVersion)
        {
            status = this.model.Services.Single(s => s.Type == "Broker").Status;
            extraInfo = new Dictionary<string, string>();
            return Result("Success");
        }

        public Guid GetSdkDetails(out int majorVersion, out Version version, Version snapinVersion)
        {
            version = new Version(this.model.Controller.Version);
            majorVersion = this.model.Services.Single(s => s.Type == "Broker").Version;
            return this.model.BrokerServiceGroupGuid;
        }

        public ReturnRecord GetChbCommon(out int totalAvailableResultCount, out object[] records, Version snapinVersion, string name, Dictionary<string, object> arguments, Dictionary<string, object> variables, string[] propertyList, int skip, int maximumResultCount, bool returnTotalAvailableResultCount)
        {
            totalAvailableResultCount = 0;
            records = new object[0];
            try
            {
                var selection = this.Select(name, "Get", arguments, variables);
                if (selection == null)
                {
                    return Result("UnknownObject", new Dictionary<string, string> { { "Exception", "No records named " + name } });
                }

                int total;
                records = RecordQuery.Page(selection, skip, maximumResultCount, out total);
                totalAvailableResultCount = returnTotalAvailableResultCount ? total : 0;
                return Result("Success");
            }
            catch (QueryException e)
            {
                return Failed(e);
            }
        }

        public ReturnRecord GroupChbCommon(out int totalAvailableResultCount, out GroupInfo[] records, Version snapinVersion, string name, Dictionary<string, object> arguments, Dictionary<string, object> variables, string groupByProperty, int skip, int maximumResultCount, bool returnTotalAvailableResultCount, object ignoredAlwaysPassNull)
        {
            totalAvailableResultCount = 0;
            records = new GroupInfo[0];
            try
            {
                // SortBy sorts the groups (Name, Count), not the records grouped.
                var recordArguments = arguments == null ? null : arguments.Where(a => !string.Equals(a.Key, "SortBy", StringComparison.OrdinalIgnoreCase)).ToDictionary(a => a.Key, a => a.Value);
                var selection = this.Select(name, "Group", recordArguments, variables);
                if (selection == null)
                {
                    return Result("UnknownObject", new Dictionary<string, string> { { "Exception", "No records named " + name } });
                }

                var groups = RecordQuery.Select(
                    selection
                        .GroupBy(r => Convert.ToString(RecordQuery.Property(r, groupByProperty), CultureInfo.InvariantCulture) ?? string.Empty)
                        .Select(g => (object)new GroupInfo { Name = g.Key, Count = g.Count() }),
                    new Dictionary<string, object> { { "SortBy", RecordQuery.Argument(arguments, "SortBy") } },
                    null);
                int total;
                records = RecordQuery.Page(groups, skip, maximumResultCount, out total).Cast<GroupInfo>().ToArray();
                totalAvailableResultCount = returnTotalAvailableResultCount ? total : 0;
                return Result("Success");
            }
            catch (QueryException e)
            {
                return Failed(e);
            }
        }

        /// <summary>
        /// The records named after the prefix (Get/Group), selected by the arguments and filter.
        /// Get-BrokerUser -MachineUid reads the machine's assigned users.
        /// </summary>
        private List<object> Select(string name, string prefix, Dictionary<string, object> arguments, Dictionary<string, object> variables)
        {
            if (name == null || !name.StartsWith(prefix, StringComparison.Ordinal))
            {
                return null;
            }

            string recordName = name.Substring(prefix.Length);
            object machineUid = recordName == "User" ? RecordQuery.Argument(arguments, "MachineUid") : null;
            if (machineUid != null)
            {
                var rest = arguments.Where(a => !string.Equals(a.Key, "MachineUid", StringComparison.OrdinalIgnoreCase)).ToDictionary(a => a.Key, a => a.Value);
                return RecordQuery.Select(this.records.UsersOfMachine(Convert.ToInt32(machineUid, CultureInfo.InvariantCulture)), rest, variables);
            }

            var all = this.records.All(recordName);
            return all == null ? null : RecordQuery.Select(all, arguments, variables);
        }

        public ReturnRecord GetChbResource(out object[] resources, string user, string[] groups, string clientName, string clientIP, bool? viaAG, string[] smartAccessTags)
        {
            resources = this.records.Resources(user, groups);
            return Result("Success");
        }

        public ReturnRecord AddChbUserByUniqueId(out string errorUniqueID, Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string[] uniqueIDs, string[] parameterNames, object[] parameterValues, Guid? loggingId)
        {
            return this.ChangeAssignment(out errorUniqueID, relationshipName, relatedObject, uniqueIDs, "Broker:AddUserToMachine_Target", true);
        }

        public ReturnRecord RemoveChbUserByUniqueId(out string errorUniqueID, Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string[] uniqueIDs, string[] parameterNames, object[] parameterValues, Guid? loggingId)
        {
            return this.ChangeAssignment(out errorUniqueID, relationshipName, relatedObject, uniqueIDs, "Broker:RemoveUserFromMachine_Target", false);
        }

        private ReturnRecord ChangeAssignment(out string errorUniqueID, string relationshipName, SdkObjectReference relatedObject, string[] userSids, string operation, bool assign)
        {
            errorUniqueID = null;
            if (!this.Admits(operation))
            {
                return Result("AccessDenied");
            }

            var machine = relationshipName == "UserMachine" && relatedObject != null && relatedObject.TypeName == "Machine"
                ? this.FindMachine(relatedObject)
                : null;
            if (machine == null)
            {
                return Result("UnknownObject", new Dictionary<string, string> { { "Exception", "No machine " + (relatedObject == null ? null : relatedObject.PropertyValue) } });
            }

            foreach (string sid in userSids ?? new string[0])
            {
                if (assign && !machine.AssignedUserSids.Contains(sid, StringComparer.OrdinalIgnoreCase))
                {
                    machine.AssignedUserSids.Add(sid);
                }
                else if (!assign && machine.AssignedUserSids.RemoveAll(s => string.Equals(s, sid, StringComparison.OrdinalIgnoreCase)) == 0)
                {
                    errorUniqueID = sid;
                    return Result("UnknownObject", new Dictionary<string, string> { { "Exception", sid + " is not assigned to " + machine.Name } });
                }
            }

            return Result("Success");
        }

        private Machine FindMachine(SdkObjectReference reference)
        {
            return this.model.Machines.FirstOrDefault(m => Matches(this.records.Machine(m), reference));
        }

        private Session FindSession(SdkObjectReference reference)
        {
            return reference == null || reference.TypeName != "Session"
                ? null
                : this.model.Sessions.FirstOrDefault(s => Matches(this.records.Session(s), reference));
        }

        /// <summary>An object reference names a record by one of its properties.</summary>
        private static bool Matches(object record, SdkObjectReference reference)
        {
            try
            {
                return RecordQuery.Select(new[] { record }, new Dictionary<string, object> { { reference.PropertyName, reference.PropertyValue } }, null).Count == 1;
            }
            catch (QueryException)
            {
                return false;
            }
        }

        /// <summary>Applies an action to the sessions referenced; counts those found and not found.</summary>
        private ReturnRecord OnSessions(SdkObjectReference[] objRefs, string operation, Action<Session> action)
        {
            if (!this.Admits(operation))
            {
                return Result("AccessDenied");
            }

            int succeeded = 0, failed = 0;
            foreach (var reference in objRefs ?? new SdkObjectReference[0])
            {
                var session = this.FindSession(reference);
                if (session == null)
                {
                    failed++;
                    continue;
                }

                action(session);
                succeeded++;
            }

            return Counted(succeeded, failed);
        }

        public ReturnRecord SendBrokerSessionMessage(Version snapinVersion, SdkObjectReference[] objRefs, SendMessageStyle MessageStyle, string Title, string Text, Guid? loggingId)
        {
            return this.OnSessions(objRefs, "Broker:SendSessionMessage", s => this.model.Messages.Add(new SessionMessage
            {
                SessionKey = s.SessionKey,
                Style = MessageStyle.ToString(),
                Title = Title,
                Text = Text,
                Time = DateTime.UtcNow,
            }));
        }

        public ReturnRecord StopBrokerSession(Version snapinVersion, SdkObjectReference[] objRefs, Guid? loggingId)
        {
            return this.OnSessions(objRefs, "Broker:StopSession", this.model.EndSession);
        }

        public ReturnRecord DisconnectBrokerSession(Version snapinVersion, SdkObjectReference[] objRefs, Guid? loggingId)
        {
            return this.OnSessions(objRefs, "Broker:DisconnectSession", s =>
            {
                if (s.State != "Disconnected")
                {
                    s.State = "Disconnected";
                    s.StateChangeTime = DateTime.UtcNow;
                }
            });
        }

        public ReturnRecord SetBrokerMachineMaintenanceMode(Version snapinVersion, SdkObjectReference[] objRefs, bool MaintenanceMode, Guid? loggingId)
        {
            if (!this.Admits("Broker:SetMachineMaintenanceMode"))
            {
                return Result("AccessDenied");
            }

            int succeeded = 0, failed = 0;
            foreach (var reference in objRefs ?? new SdkObjectReference[0])
            {
                var machine = reference != null && reference.TypeName == "Machine" ? this.FindMachine(reference) : null;
                if (machine == null)
                {
                    failed++;
                    continue;
                }

                machine.InMaintenanceMode = MaintenanceMode;
                succeeded++;
            }

            return Counted(succeeded, failed);
        }

        public ReturnRecord NewChbHostingPowerAction(out HostingPowerAction sdkObject, Version snapinVersion, string[] propertyName, object[] propertyValue, Guid? loggingId)
        {
            sdkObject = null;
            var properties = Properties(propertyName, propertyValue);
            string name = Convert.ToString(RecordQuery.Argument(properties, "MachineName"), CultureInfo.InvariantCulture);
            var machine = this.model.Machines.FirstOrDefault(m => string.Equals(m.Name, name, StringComparison.OrdinalIgnoreCase) || string.Equals(m.DnsName, name, StringComparison.OrdinalIgnoreCase));
            if (machine == null)
            {
                return Result("UnknownObject", new Dictionary<string, string> { { "Exception", "No machine " + name } });
            }

            var catalog = this.model.FindCatalog(machine.CatalogUid);
            if (!this.Admits(catalog != null && catalog.SessionSupport == "MultiSession" ? "Broker:NewHostingPowerAction_rds" : "Broker:NewHostingPowerAction_vdi"))
            {
                return Result("AccessDenied");
            }

            object actionValue = RecordQuery.Argument(properties, "Action");
            PowerManagementAction action = actionValue is PowerManagementAction
                ? (PowerManagementAction)actionValue
                : BrokerRecords.Enum<PowerManagementAction>(Convert.ToString(actionValue, CultureInfo.InvariantCulture));
            if (catalog == null || catalog.HypervisorConnectionUid == 0 || machine.IsPhysical)
            {
                return Result("InvalidParameterCombination", new Dictionary<string, string> { { "Exception", machine.Name + " is not power managed" } });
            }

            this.ApplyPower(machine, action);
            var request = new PowerAction { Uid = this.model.PowerActions.Count + 1, MachineUid = machine.Uid, Action = action.ToString(), RequestTime = DateTime.UtcNow };
            this.model.PowerActions.Add(request);
            sdkObject = new HostingPowerAction
            {
                Uid = request.Uid,
                Action = action,
                MachineName = machine.Name,
                DNSName = machine.DnsName,
                HostedMachineName = machine.HostedMachineName,
                HypervisorConnectionUid = catalog.HypervisorConnectionUid,
                RequestTime = request.RequestTime,
                ActionStartTime = request.RequestTime,
                ActionCompletionTime = DateTime.UtcNow,
                State = PowerActionState.Completed,
                MetadataMap = new Dictionary<string, string>(),
            };
            return Result("Success");
        }

        /// <summary>
        /// A power action takes effect at once: turning off, shutting down, restarting or resetting
        /// ends the machine's sessions; off and suspended machines are unregistered.
        /// </summary>
        private void ApplyPower(Machine machine, PowerManagementAction action)
        {
            switch (action)
            {
                case PowerManagementAction.TurnOn:
                case PowerManagementAction.Resume:
                    machine.PowerState = "On";
                    machine.RegistrationState = "Registered";
                    return;
                case PowerManagementAction.Suspend:
                    machine.PowerState = "Suspended";
                    machine.RegistrationState = "Unregistered";
                    machine.LastDeregistrationReason = "AgentSuspended";
                    break;
                case PowerManagementAction.Reset:
                case PowerManagementAction.Restart:
                    machine.PowerState = "On";
                    machine.RegistrationState = "Registered";
                    break;
                default:
                    machine.PowerState = "Off";
                    machine.RegistrationState = "Unregistered";
                    machine.LastDeregistrationReason = "AgentShutdown";
                    break;
            }

            machine.LastDeregistrationMinutesAgo = (this.model.LoadedAt - DateTime.UtcNow).TotalMinutes;
            if (action != PowerManagementAction.Suspend)
            {
                foreach (var session in this.model.Sessions.Where(s => s.MachineUid == machine.Uid).ToList())
                {
                    this.model.EndSession(session);
                }

                machine.Processes.RemoveAll(p => p.WindowsSessionId != 0);
            }
        }

        /// <summary>The form names take in operation ids: first letter upper case, the rest lower case.</summary>
        private static string Title(string name)
        {
            return string.IsNullOrEmpty(name) ? string.Empty : name.Substring(0, 1).ToUpperInvariant() + name.Substring(1).ToLowerInvariant();
        }

        private static Dictionary<string, object> Properties(string[] names, object[] values)
        {
            var properties = new Dictionary<string, object>();
            for (int i = 0; names != null && i < names.Length; i++)
            {
                properties[names[i]] = values != null && i < values.Length ? values[i] : null;
            }

            return properties;
        }

        public ReturnRecord NewChbMachineCommand(out Obrotro.Dmc.Connector.Broker.Wcf.MachineCommand sdkObject, string[] propertyName, object[] propertyValue, Guid? loggingId, string cmdletName)
        {
            sdkObject = null;
            var properties = Properties(propertyName, propertyValue);
            string category = Convert.ToString(RecordQuery.Argument(properties, "Category"), CultureInfo.InvariantCulture);
            string commandName = Convert.ToString(RecordQuery.Argument(properties, "CommandName"), CultureInfo.InvariantCulture);
            if (!this.Admits("Broker:NewMachineCommand_" + Title(category) + Title(commandName)))
            {
                return Result("AccessDenied");
            }

            var groups = (RecordQuery.Argument(properties, "DesktopGroups") as SdkObjectReference[] ?? new SdkObjectReference[0])
                .Select(r => this.model.DeliveryGroups.FirstOrDefault(g => Matches(this.records.DesktopGroup(g), r)))
                .Where(g => g != null)
                .ToList();
            object trigger = RecordQuery.Argument(properties, "SendTrigger");
            var command = new MachineCommand
            {
                Uid = this.model.MachineCommands.Count + 1,
                Category = category,
                CommandName = commandName,
                User = Convert.ToString(RecordQuery.Argument(properties, "User"), CultureInfo.InvariantCulture),
                CommandData = RecordQuery.Argument(properties, "CommandData") as byte[],
                SendTrigger = trigger == null ? "NextContact" : trigger.ToString(),
                DeliveryGroupUids = groups.Select(g => g.Uid).ToList(),
                RequestTime = DateTime.UtcNow,
            };
            this.model.MachineCommands.Add(command);
            sdkObject = new Obrotro.Dmc.Connector.Broker.Wcf.MachineCommand
            {
                Uid = command.Uid,
                Category = command.Category,
                CommandName = command.CommandName,
                User = command.User,
                CommandData = command.CommandData,
                SendTrigger = BrokerRecords.Enum<MachineCommandTrigger>(command.SendTrigger),
                DesktopGroupNames = groups.Select(g => g.Name).ToArray(),
                RequestTime = command.RequestTime,
                State = MachineCommandState.Pending,
                Synchronous = false,
                MetadataMap = new Dictionary<string, string>(),
            };
            return Result("Success");
        }

        public ReturnRecord NewChbMachineSynchronousCommand(out MachineSynchronousCommandResponse[] sdkObject, int machineUid, string category, Dictionary<string, object>[] commandList, object ignoredAlwaysPassNull, Guid? loggingId, string cmdletName)
        {
            sdkObject = new MachineSynchronousCommandResponse[0];
            var machine = this.model.FindMachine(machineUid);
            if (machine == null)
            {
                return Result("UnknownObject", new Dictionary<string, string> { { "Exception", "No machine " + machineUid } });
            }

            if (machine.RegistrationState != "Registered")
            {
                return Result("CommunicationError", new Dictionary<string, string> { { "Exception", machine.Name + " is not registered" } });
            }

            var agent = new MachineAgent(this.model, machine, this.wmiProxyConfigPath);
            sdkObject = (commandList ?? new Dictionary<string, object>[0]).Select(command =>
            {
                string name = Convert.ToString(RecordQuery.Argument(command, "CommandName"), CultureInfo.InvariantCulture);
                byte[] data = BrokerClientWrapper.UnzipBytePayloadFromByte(RecordQuery.Argument(command, "CommandData") as byte[]) ?? new byte[0];
                CommandResult result;
                try
                {
                    result = agent.Execute(category, name, data);
                }
                catch (System.Runtime.Serialization.SerializationException e)
                {
                    result = CommandResult.Fail("Malformed payload of " + name + ": " + e.Message);
                }

                if (result.Status != "Ok")
                {
                    Console.Error.WriteLine("{0} {1}/{2}: {3} {4}", machine.Name, category, name, result.Status, result.Error);
                }

                return new MachineSynchronousCommandResponse
                {
                    Category = category,
                    CommandName = name,
                    Status = result.Status,
                    CommandResponseData = BrokerClientWrapper.ZipBytePayloadToByte(result.Data),
                    ErrorMessage = result.Error,
                };
            }).ToArray();
            return Result("Success");
        }
    }
}
