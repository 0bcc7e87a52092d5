/*
 * Provides the monitoring code with a typed client for an OData service. The client is a
 * DataServiceContext subclass rooted at a URI the caller passes in. For each entity set it exposes
 * one query, created on first use and then cached, and one AddTo method that stages a new entity
 * until the inherited SaveChanges sends it. Two resolvers installed in the constructor translate
 * type names between the server schema namespace and the client namespace, so responses load into
 * the local classes and outgoing entities carry server names. The sets, keys, properties and
 * associations are spelled out in an embedded EDMX document split across five string constants,
 * which a private nested class joins and parses once into an XDocument.
 */
#pragma warning disable 1591

namespace Obrotro.Monitoring.Repository.Data
{
    /// <summary>
    /// There are no comments for Obrotro.Monitor.Repository.DatabaseContext in the schema.
    /// </summary>
    public partial class DatabaseContext : global::System.Data.Services.Client.DataServiceContext
    {
        /// <summary>
        /// Initialize a new DatabaseContext object.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public DatabaseContext(global::System.Uri serviceRoot) : 
                base(serviceRoot)
        {
            // Both mapping callbacks are installed before any query is built, so every type name
            // sent to or read from the feed passes through them. The two must stay inverse to each
            // other: a name produced by ResolveNameFromType has to come back as the same client
            // type through ResolveTypeFromName.
            this.ResolveName = new global::System.Func<global::System.Type, string>(this.ResolveNameFromType);
            // Without this resolver, entity type names in responses would be looked up under the
            // server namespace, where no client classes exist, and materializing results would
            // fail.
            this.ResolveType = new global::System.Func<string, global::System.Type>(this.ResolveTypeFromName);
            // The framework client maps properties and navigations by the client classes, so the
            // schema strings below are kept for reference only; if the server model changes, the
            // client classes have to change with it.
        }
        /// <summary>
        /// Since the namespace configured for this service reference
        /// in Visual Studio is different from the one indicated in the
        /// server schema, use type-mappers to map between the two.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        protected global::System.Type ResolveTypeFromName(string typeName)
        {
            // This maps a server-qualified name onto the client namespace. For example,
            // "Obrotro.Monitor.Repository.Session" resolves to the Session class under
            // "Obrotro.Monitoring.Repository.Data". If either namespace string is
            // edited, ResolveNameFromType and the schema's Namespace attribute must be edited to
            // match.
            global::System.Type resolvedType = typeName.StartsWith("Obrotro.Monitor.Repository.", global::System.StringComparison.Ordinal) ? this.GetType().Assembly.GetType("Obrotro.Monitoring.Repository.Data" + typeName.Substring("Obrotro.Monitor.Repository".Length)) : null;
            // A null result here means no client type matched the name. It is passed back to the
            // caller unchanged, and the library's own handling decides what happens next.
            if ((resolvedType != null))
            {
                // A match is searched for only in the assembly of this instance's runtime type, so
                // entity classes compiled into another assembly are not found here even when their
                // names fit. Trace for "Obrotro.Monitor.Repository.Session": the prefix without
                // its trailing dot is 26 characters, so Substring keeps ".Session", and the lookup
                // name becomes the client namespace followed by ".Session".
                return resolvedType;
            }
            // A name such as "Obrotro.Monitor.RepositoryExtra.Item" reaches this line without any
            // assembly lookup. The prefix test includes the trailing dot, so a longer namespace
            // that merely begins with the same letters does not pass.
            return null;
        }
        /// <summary>
        /// Since the namespace configured for this service reference
        /// in Visual Studio is different from the one indicated in the
        /// server schema, use type-mappers to map between the two.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        protected string ResolveNameFromType(global::System.Type clientType)
        {
            // The comparison is ordinal, so it is case-sensitive and exact. A type in any other
            // namespace, including a nested or differently cased one, falls through and returns
            // null.
            if ((clientType.Namespace.Equals("Obrotro.Monitoring.Repository.Data", global::System.StringComparison.Ordinal) == true))
            {
                // Only the simple type name is kept and the server namespace is prefixed to it.
                // For example, Machine becomes "Obrotro.Monitor.Repository.Machine". The client
                // class name therefore has to match the server entity type name exactly.
                return ("Obrotro.Monitor.Repository." + clientType.Name);
            }
            // No prefix is invented for types outside the client namespace. The name mapping is
            // therefore two-way only for classes declared directly in that namespace whose simple
            // names match server entity type names.
            return null;
        }
        /// <summary>
        /// There are no comments for ApplicationActivitySummaries in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public global::System.Data.Services.Client.DataServiceQuery<ApplicationInstanceSummary> ApplicationActivitySummaries
        {
            // The element type ApplicationInstanceSummary is keyed by an Int64 Id. It carries
            // per-summary figures such as PeakConcurrentInstanceCount, TotalLaunchesCount,
            // TotalUsageDuration (a Double) and Granularity. It also has optional links to one
            // Application and one DesktopGroup, each of which can have many such summaries.
            get
            {
                // The query object is created once per context instance on first access, and later
                // calls return the same object. This check-then-assign has no lock, so concurrent
                // first access from several threads may create more than one instance.
                if ((this._ApplicationActivitySummaries == null))
                {
                    // The entity set name "ApplicationActivitySummaries" differs from the element
                    // type name ApplicationInstanceSummary. The set name has to match the
                    // EntitySet declared in the schema, not the class name.
                    this._ApplicationActivitySummaries = base.CreateQuery<ApplicationInstanceSummary>("ApplicationActivitySummaries");
                }
                // Callers compose filters with LINQ on the returned query. Those operators build
                // new query objects, so the cached instance stays unfiltered and later callers of
                // this property can reuse it.
                return this._ApplicationActivitySummaries;
            }
        }
        /// <summary>
        /// Backing field for the summaries set. It is assigned only inside the getter above and
        /// nothing in this class clears it, so one query object serves the context for its whole
        /// lifetime.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private global::System.Data.Services.Client.DataServiceQuery<ApplicationInstanceSummary> _ApplicationActivitySummaries;
        /// <summary>
        /// There are no comments for Applications in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public global::System.Data.Services.Client.DataServiceQuery<Application> Applications
        {
            // Applications are keyed by a Guid Id and carry Name, PublishedName, ApplicationType,
            // Enabled, AdminFolder and LifecycleState. The schema links each one to many
            // ApplicationInstances and, through a many-to-many association, to many DesktopGroups.
            get
            {
                // The field is null only until the first read on this particular context. A second
                // DatabaseContext starts with its own null field and builds its own query.
                if ((this._Applications == null))
                {
                    // The set string matches the EntitySet name in the schema. The request address
                    // is formed from the service root plus this segment, so a rename on the server
                    // must be mirrored here and in AddToApplications.
                    this._Applications = base.CreateQuery<Application>("Applications");
                }
                // The same cached object comes back on every read after the first, whichever
                // thread built it.
                return this._Applications;
            }
        }
        /// <summary>
        /// Holds the Applications query once created. It is private and written only by the getter,
        /// which keeps creation in one place.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private global::System.Data.Services.Client.DataServiceQuery<Application> _Applications;
        /// <summary>
        /// There are no comments for ApplicationInstances in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public global::System.Data.Services.Client.DataServiceQuery<ApplicationInstance> ApplicationInstances
        {
            // ApplicationInstance rows are keyed by an Int64 Id. They record an ApplicationId and
            // a SessionKey, both non-nullable Guids, and a StartDate with an EndDate that may be
            // null. They navigate to one Application and one Session.
            get
            {
                // Until some code reads ApplicationInstances on this context, no query object for
                // it exists, so contexts that never touch the set never allocate one.
                if ((this._ApplicationInstances == null))
                {
                    // Here the set name and the class name differ only by the plural, unlike the
                    // summaries set near the top, whose set name does not follow its class name at
                    // all.
                    this._ApplicationInstances = base.CreateQuery<ApplicationInstance>("ApplicationInstances");
                }
                // Results come from the server only when the query is enumerated or executed.
                // Returning it here sends no request.
                return this._ApplicationInstances;
            }
        }
        /// <summary>
        /// Per-context cache for the ApplicationInstances query. It is not static, so separate
        /// contexts keep separate queries and separate tracking.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private global::System.Data.Services.Client.DataServiceQuery<ApplicationInstance> _ApplicationInstances;
        /// <summary>
        /// There are no comments for Sessions in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public global::System.Data.Services.Client.DataServiceQuery<Session> Sessions
        {
            // Session is keyed by SessionKey, a Guid, rather than by an Id like most types here.
            // Its nullable UserId, MachineId and CurrentConnectionId sit beside navigation links
            // named User, Machine and CurrentConnection. It also links to many Connections and
            // ApplicationInstances and to an optional Failure category.
            get
            {
                // A null field is the only signal that the query has not been built yet. No
                // separate flag is kept.
                if ((this._Sessions == null))
                {
                    // Because Session uses SessionKey as its key, entity addresses the client
                    // builds in this set are keyed by that Guid, not by a numeric Id.
                    this._Sessions = base.CreateQuery<Session>("Sessions");
                }
                // Callers filtering by date should keep in mind that StartDate and EndDate are
                // nullable in the schema, while ConnectionStateChangeDate, CreatedDate and
                // ModifiedDate are not.
                return this._Sessions;
            }
        }
        /// <summary>
        /// Backing store for the Sessions query, reused for the life of the context.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private global::System.Data.Services.Client.DataServiceQuery<Session> _Sessions;
        /// <summary>
        /// There are no comments for Connections in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public global::System.Data.Services.Client.DataServiceQuery<Connection> Connections
        {
            // Connection is keyed by an Int64 Id and records client, routing and logon-phase
            // details. Most timestamps, such as BrokeringDate, HdxStartDate and the GPO, script
            // and profile-load pairs, are nullable. SessionKey is a required Guid, and the Session
            // link is optional.
            get
            {
                // Lazy creation here mirrors every other set property in this class, each guarding
                // only its own field.
                if ((this._Connections == null))
                {
                    // A Session points at Connection in two ways: through the Connections
                    // collection and through a separate CurrentConnection association. Both
                    // resolve to this one Connections set in the schema's association sets.
                    this._Connections = base.CreateQuery<Connection>("Connections");
                }
                // Returns the shared query. Enumerating it issues a request relative to the
                // service root given to the constructor.
                return this._Connections;
            }
        }
        /// <summary>
        /// Holds the Connections query after first use. It stays null for contexts that never read
        /// the property.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private global::System.Data.Services.Client.DataServiceQuery<Connection> _Connections;
        /// <summary>
        /// There are no comments for ConnectionFailureCategories in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public global::System.Data.Services.Client.DataServiceQuery<ConnectionFailureCategory> ConnectionFailureCategories
        {
            // ConnectionFailureCategory has an Int64 Id and two required Int32 values,
            // ConnectionFailureEnumValue and Category. It declares no navigation property of its
            // own, although a Session can point at one through its Failure link.
            get
            {
                // Until this property is read, nothing for this set is allocated on the context.
                if ((this._ConnectionFailureCategories == null))
                {
                    // The set name is the plural "Categories" spelling. The AssociationSet for a
                    // Session's Failure names this exact set, so the two must change together.
                    this._ConnectionFailureCategories = base.CreateQuery<ConnectionFailureCategory>("ConnectionFailureCategories");
                }
                // The result is a query, not data. Callers decide when to run it and how to filter
                // it.
                return this._ConnectionFailureCategories;
            }
        }
        /// <summary>
        /// Cached query for failure categories, created by the getter on first access.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private global::System.Data.Services.Client.DataServiceQuery<ConnectionFailureCategory> _ConnectionFailureCategories;
        /// <summary>
        /// There are no comments for Machines in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public global::System.Data.Services.Client.DataServiceQuery<Machine> Machines
        {
            // Machine is keyed by a Guid Id and carries registration, power, fault and maintenance
            // state plus optional CatalogId, DesktopGroupId, HypervisorId and CurrentLoadIndexId.
            // It reaches LoadIndex through two associations, a single CurrentLoadIndex and a
            // LoadIndex collection, and also links to failure logs, hotfix logs and sessions.
            get
            {
                // As with the other sets, the first read on a context builds the query and stores
                // it in the field tested here.
                if ((this._Machines == null))
                {
                    // Many association sets in the schema end at this "Machines" set, so renaming
                    // it affects catalog, desktop group, hypervisor, load index, failure log,
                    // hotfix log and session links alike.
                    this._Machines = base.CreateQuery<Machine>("Machines");
                }
                // The cached Machines query is returned unchanged; any filter a caller applies
                // produces a new query object.
                return this._Machines;
            }
        }
        /// <summary>
        /// Holds the Machines query once built.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private global::System.Data.Services.Client.DataServiceQuery<Machine> _Machines;
        /// <summary>
        /// There are no comments for Catalogs in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public global::System.Data.Services.Client.DataServiceQuery<Catalog> Catalogs
        {
            // Catalog is keyed by a Guid Id with Name, LifecycleState, ProvisioningType,
            // PersistentUserChanges, AllocationType and SessionSupport, the last four required
            // Int32 values. It links to many Machines, and each Machine has at most one Catalog.
            get
            {
                // A null field means the Catalogs query has not been requested on this context
                // yet.
                if ((this._Catalogs == null))
                {
                    // The set name equals the class name pluralized with a plain "s".
                    this._Catalogs = base.CreateQuery<Catalog>("Catalogs");
                }
                // The shared query is handed back; nothing is fetched until it is enumerated.
                return this._Catalogs;
            }
        }
        /// <summary>
        /// Private cache for the Catalogs query, written only in its getter.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private global::System.Data.Services.Client.DataServiceQuery<Catalog> _Catalogs;
        /// <summary>
        /// There are no comments for LoadIndexes in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public global::System.Data.Services.Client.DataServiceQuery<LoadIndex> LoadIndexes
        {
            // LoadIndex is keyed by an Int64 Id. It has a required EffectiveLoadIndex and
            // MachineId and nullable Cpu, Memory, Disk, Network and SessionCount readings. Unlike
            // most types here it has CreatedDate but no ModifiedDate.
            get
            {
                // This guard is per context and per set. Reading LoadIndexes does not create
                // queries for any other set.
                if ((this._LoadIndexes == null))
                {
                    // The set name uses the "Indexes" plural. Two association sets from Machines
                    // point at this set: one for the current index and one for the index history.
                    this._LoadIndexes = base.CreateQuery<LoadIndex>("LoadIndexes");
                }
                // Returns the cached query for load index readings.
                return this._LoadIndexes;
            }
        }
        /// <summary>
        /// Holds the LoadIndexes query after its first creation.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private global::System.Data.Services.Client.DataServiceQuery<LoadIndex> _LoadIndexes;
        /// <summary>
        /// There are no comments for DesktopGroups in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public global::System.Data.Services.Client.DataServiceQuery<DesktopGroup> DesktopGroups
        {
            // DesktopGroup is keyed by a Guid Id with Name, an optional IsRemotePC, DesktopKind,
            // LifecycleState, SessionSupport and DeliveryType. It links to many Machines and,
            // many-to-many, to Applications. Several summary types also point at it.
            get
            {
                // The query is created lazily, like every set property in this class.
                if ((this._DesktopGroups == null))
                {
                    // The application, failure, session activity and machine association sets all
                    // end at "DesktopGroups", so this name has to stay in step with them.
                    this._DesktopGroups = base.CreateQuery<DesktopGroup>("DesktopGroups");
                }
                // The same query object is returned on later reads.
                return this._DesktopGroups;
            }
        }
        /// <summary>
        /// Cached DesktopGroups query for this context.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private global::System.Data.Services.Client.DataServiceQuery<DesktopGroup> _DesktopGroups;
        /// <summary>
        /// There are no comments for Hypervisors in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public global::System.Data.Services.Client.DataServiceQuery<Hypervisor> Hypervisors
        {
            // Hypervisor is keyed by a Guid Id with Name and a required LifecycleState. It links
            // to many Machines, and each Machine refers to at most one Hypervisor.
            get
            {
                // Null here simply means first access on this context.
                if ((this._Hypervisors == null))
                {
                    // The set name is the plain plural of the class name.
                    this._Hypervisors = base.CreateQuery<Hypervisor>("Hypervisors");
                }
                // Returns the cached query without contacting the server.
                return this._Hypervisors;
            }
        }
        /// <summary>
        /// Backing field for the Hypervisors query.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private global::System.Data.Services.Client.DataServiceQuery<Hypervisor> _Hypervisors;
        /// <summary>
        /// There are no comments for MachineFailureLogs in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public global::System.Data.Services.Client.DataServiceQuery<MachineFailureLog> MachineFailureLogs
        {
            // MachineFailureLog is keyed by an Int64 Id with a required MachineId and
            // FailureStartDate, a nullable FailureEndDate, and required FaultState and
            // LastDeregisteredCode values. A null FailureEndDate is how an open failure appears in
            // this schema. Each log links back to at most one Machine.
            get
            {
                // First access builds the query; later accesses skip this branch.
                if ((this._MachineFailureLogs == null))
                {
                    // The Machine type reaches this set through its MachineFailures navigation,
                    // whose AssociationSet names this set string.
                    this._MachineFailureLogs = base.CreateQuery<MachineFailureLog>("MachineFailureLogs");
                }
                // The cached failure log query is returned.
                return this._MachineFailureLogs;
            }
        }
        /// <summary>
        /// Holds the MachineFailureLogs query once it has been created.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private global::System.Data.Services.Client.DataServiceQuery<MachineFailureLog> _MachineFailureLogs;
        /// <summary>
        /// There are no comments for MachineHotfixLogs in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public global::System.Data.Services.Client.DataServiceQuery<MachineHotfixLog> MachineHotfixLogs
        {
            // MachineHotfixLog is keyed by an Int64 Id and ties a MachineId to a HotfixId, both
            // required Guids, with a ChangeType and a required Boolean CurrentState. It navigates
            // to one Hotfix and one Machine.
            get
            {
                // The query is built only on first read.
                if ((this._MachineHotfixLogs == null))
                {
                    // Both the Machine and Hotfix association sets in the schema name this set as
                    // their log end.
                    this._MachineHotfixLogs = base.CreateQuery<MachineHotfixLog>("MachineHotfixLogs");
                }
                // The shared hotfix log query is returned.
                return this._MachineHotfixLogs;
            }
        }
        /// <summary>
        /// Cache for the MachineHotfixLogs query.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private global::System.Data.Services.Client.DataServiceQuery<MachineHotfixLog> _MachineHotfixLogs;
        /// <summary>
        /// There are no comments for Hotfixes in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public global::System.Data.Services.Client.DataServiceQuery<Hotfix> Hotfixes
        {
            // Hotfix is keyed by a Guid Id and carries only optional strings, such as Name,
            // Article, FileName, Version and ComponentName, plus the required date pair. It links
            // to many MachineHotfixLogs.
            get
            {
                // Null means the Hotfixes query has not been created on this context yet.
                if ((this._Hotfixes == null))
                {
                    // The set name uses the "es" plural, so it cannot be derived by appending "s"
                    // to the class name.
                    this._Hotfixes = base.CreateQuery<Hotfix>("Hotfixes");
                }
                // Returns the same query object on every later read.
                return this._Hotfixes;
            }
        }
        /// <summary>
        /// Backing field for the Hotfixes query.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private global::System.Data.Services.Client.DataServiceQuery<Hotfix> _Hotfixes;
        /// <summary>
        /// There are no comments for Users in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public global::System.Data.Services.Client.DataServiceQuery<User> Users
        {
            // User is keyed by an Int64 Id with optional Sid, Upn, UserName, FullName and Domain
            // strings. It links to many Sessions, and a Session refers to its User through a
            // nullable UserId.
            get
            {
                // The first read on a context builds the query.
                if ((this._Users == null))
                {
                    // The set name is the plain plural of the class name.
                    this._Users = base.CreateQuery<User>("Users");
                }
                // The cached Users query is returned.
                return this._Users;
            }
        }
        /// <summary>
        /// Holds the Users query for the life of the context.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private global::System.Data.Services.Client.DataServiceQuery<User> _Users;
        /// <summary>
        /// There are no comments for ConnectionFailureLogs in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public global::System.Data.Services.Client.DataServiceQuery<ConnectionFailureLog> ConnectionFailureLogs
        {
            // ConnectionFailureLog is keyed by an Int64 Id with a required SessionKey, FailureDate
            // and ConnectionFailureEnumValue. It links to at most one Session, and a Session can
            // have many such logs.
            get
            {
                // Until read, this set has no query object on the context.
                if ((this._ConnectionFailureLogs == null))
                {
                    // The schema names this set in its ConnectionFailureLog_Session association
                    // set, so the string has to stay in step with that entry.
                    this._ConnectionFailureLogs = base.CreateQuery<ConnectionFailureLog>("ConnectionFailureLogs");
                }
                // The shared failure log query is returned.
                return this._ConnectionFailureLogs;
            }
        }
        /// <summary>
        /// Cache for the ConnectionFailureLogs query.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private global::System.Data.Services.Client.DataServiceQuery<ConnectionFailureLog> _ConnectionFailureLogs;
        /// <summary>
        /// There are no comments for FailureLogSummaries in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public global::System.Data.Services.Client.DataServiceQuery<FailureLogSummary> FailureLogSummaries
        {
            // FailureLogSummary is keyed by an Int64 Id with SummaryDate, DesktopGroupId,
            // FailureCategory, FailureCode, FailureCount and Granularity, all required. It links
            // to at most one DesktopGroup.
            get
            {
                // The query is created on first access only.
                if ((this._FailureLogSummaries == null))
                {
                    // The set name uses the "ies" plural of the class name.
                    this._FailureLogSummaries = base.CreateQuery<FailureLogSummary>("FailureLogSummaries");
                }
                // Returns the cached summary query.
                return this._FailureLogSummaries;
            }
        }
        /// <summary>
        /// Backing field for the FailureLogSummaries query.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private global::System.Data.Services.Client.DataServiceQuery<FailureLogSummary> _FailureLogSummaries;
        /// <summary>
        /// There are no comments for LoadIndexSummaries in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public global::System.Data.Services.Client.DataServiceQuery<LoadIndexSummary> LoadIndexSummaries
        {
            // LoadIndexSummary is keyed by an Int64 Id and holds a SummaryDate, a MachineId and
            // running totals: SumCount, SumLoadIndex, SumCpu, SumMemory, SumDisk, SumNetwork and
            // SumSessionCount. An average is a sum divided by SumCount; for example, SumCpu 300
            // over SumCount 6 gives 50. When SumCount is 0, that division has no valid result.
            get
            {
                // The first read on a context creates this query.
                if ((this._LoadIndexSummaries == null))
                {
                    // The set name uses the "ies" plural, and the LoadIndexSummary_Machine
                    // association set points at it.
                    this._LoadIndexSummaries = base.CreateQuery<LoadIndexSummary>("LoadIndexSummaries");
                }
                // Returns the cached query over load index summaries.
                return this._LoadIndexSummaries;
            }
        }
        /// <summary>
        /// Holds the LoadIndexSummaries query once built.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private global::System.Data.Services.Client.DataServiceQuery<LoadIndexSummary> _LoadIndexSummaries;
        /// <summary>
        /// There are no comments for SessionActivitySummaries in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public global::System.Data.Services.Client.DataServiceQuery<SessionActivitySummary> SessionActivitySummaries
        {
            // SessionActivitySummary is keyed by an Int64 Id with SummaryDate, DesktopGroupId,
            // ConnectedSessionCount, DisconnectedSessionCount, TotalLogOnCount, Granularity and a
            // Double TotalLogOnDuration. Dividing the duration by the count gives a mean; for
            // example, 120.0 over 4 logons is 30.0, and with a count of 0 there is no valid mean.
            // It links to at most one DesktopGroup.
            get
            {
                // The query is built lazily, like the other sets.
                if ((this._SessionActivitySummaries == null))
                {
                    // Here the set name and the class name match apart from the plural. The
                    // application summaries set near the top is where they diverge.
                    this._SessionActivitySummaries = base.CreateQuery<SessionActivitySummary>("SessionActivitySummaries");
                }
                // The shared session activity query is returned.
                return this._SessionActivitySummaries;
            }
        }
        /// <summary>
        /// Cache for the SessionActivitySummaries query.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private global::System.Data.Services.Client.DataServiceQuery<SessionActivitySummary> _SessionActivitySummaries;
        /// <summary>
        /// There are no comments for TaskLogs in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public global::System.Data.Services.Client.DataServiceQuery<TaskLog> TaskLogs
        {
            // TaskLog is keyed by an Int64 Id with a required RunDate, TaskCategory, Task and
            // Result, an optional ErrorMessage, and the date pair. It declares no navigation
            // properties and takes part in no association.
            get
            {
                // The first read on a context builds this query.
                if ((this._TaskLogs == null))
                {
                    // The set name is the plain plural of the class name.
                    this._TaskLogs = base.CreateQuery<TaskLog>("TaskLogs");
                }
                // Returns the cached TaskLogs query.
                return this._TaskLogs;
            }
        }
        /// <summary>
        /// Backing field for the TaskLogs query.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private global::System.Data.Services.Client.DataServiceQuery<TaskLog> _TaskLogs;
        /// <summary>
        /// There are no comments for Obrotro.Monitor.Repository.ApplicationInstanceSummary in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToApplicationActivitySummaries(ApplicationInstanceSummary applicationInstanceSummary)
        {
            // Only the local context starts tracking the object in the Added state. Nothing is
            // sent until SaveChanges is called, and the set name must match the matching EntitySet
            // in the schema.
            base.AddObject("ApplicationActivitySummaries", applicationInstanceSummary);
        }
        /// <summary>
        /// There are no comments for Obrotro.Monitor.Repository.Application in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToApplications(Application application)
        {
            // AddObject stages only the entity itself. An Application's many-to-many DesktopGroups
            // and its ApplicationInstances are relationships the context tracks through its
            // separate link methods, so adding an Application alone stages no links.
            base.AddObject("Applications", application);
        }
        /// <summary>
        /// There are no comments for Obrotro.Monitor.Repository.ApplicationInstance in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToApplicationInstances(ApplicationInstance applicationInstance)
        {
            // Stages an ApplicationInstance under the same set string the ApplicationInstances
            // property queries. Its ApplicationId and SessionKey are non-nullable Guids in the
            // schema, so they go out with whatever values the object holds.
            base.AddObject("ApplicationInstances", applicationInstance);
        }
        /// <summary>
        /// There are no comments for Obrotro.Monitor.Repository.Session in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToSessions(Session session)
        {
            // Stages a Session in the Sessions set. Its key is SessionKey, not an Id, so that Guid
            // is what identifies the new entity once it is saved.
            base.AddObject("Sessions", session);
        }
        /// <summary>
        /// There are no comments for Obrotro.Monitor.Repository.Connection in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToConnections(Connection connection)
        {
            // Stages a Connection. The schema has two associations from Session to Connection, the
            // Connections collection and CurrentConnection, and neither link is created by this
            // call.
            base.AddObject("Connections", connection);
        }
        /// <summary>
        /// There are no comments for Obrotro.Monitor.Repository.ConnectionFailureCategory in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToConnectionFailureCategories(ConnectionFailureCategory connectionFailureCategory)
        {
            // Stages a failure category with its required enum value and category number.
            base.AddObject("ConnectionFailureCategories", connectionFailureCategory);
        }
        /// <summary>
        /// There are no comments for Obrotro.Monitor.Repository.Machine in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToMachines(Machine machine)
        {
            // Stages a Machine in the set most association sets in the schema point to. Its
            // optional CatalogId, DesktopGroupId and HypervisorId are plain properties, separate
            // from the navigation links.
            base.AddObject("Machines", machine);
        }
        /// <summary>
        /// There are no comments for Obrotro.Monitor.Repository.Catalog in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToCatalogs(Catalog catalog)
        {
            // Stages a Catalog. The set string has to match the Catalogs query property and the
            // schema's EntitySet.
            base.AddObject("Catalogs", catalog);
        }
        /// <summary>
        /// There are no comments for Obrotro.Monitor.Repository.LoadIndex in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToLoadIndexes(LoadIndex loadIndex)
        {
            // Stages a LoadIndex reading. Its required MachineId is sent as a plain property of
            // the object.
            base.AddObject("LoadIndexes", loadIndex);
        }
        /// <summary>
        /// There are no comments for Obrotro.Monitor.Repository.DesktopGroup in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToDesktopGroups(DesktopGroup desktopGroup)
        {
            // Stages a DesktopGroup. Summaries and machines refer to groups, and links to them are
            // tracked separately from this add.
            base.AddObject("DesktopGroups", desktopGroup);
        }
        /// <summary>
        /// There are no comments for Obrotro.Monitor.Repository.Hypervisor in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToHypervisors(Hypervisor hypervisor)
        {
            // Stages a Hypervisor in the Hypervisors set.
            base.AddObject("Hypervisors", hypervisor);
        }
        /// <summary>
        /// There are no comments for Obrotro.Monitor.Repository.MachineFailureLog in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToMachineFailureLogs(MachineFailureLog machineFailureLog)
        {
            // Stages a MachineFailureLog. A null FailureEndDate is allowed by the schema, while
            // FailureStartDate is not.
            base.AddObject("MachineFailureLogs", machineFailureLog);
        }
        /// <summary>
        /// There are no comments for Obrotro.Monitor.Repository.MachineHotfixLog in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToMachineHotfixLogs(MachineHotfixLog machineHotfixLog)
        {
            // Stages a MachineHotfixLog. Its HotfixId and MachineId are required Guid properties
            // in the schema.
            base.AddObject("MachineHotfixLogs", machineHotfixLog);
        }
        /// <summary>
        /// There are no comments for Obrotro.Monitor.Repository.Hotfix in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToHotfixes(Hotfix hotfix)
        {
            // Stages a Hotfix. The set string uses the "es" plural, matching the Hotfixes
            // property.
            base.AddObject("Hotfixes", hotfix);
        }
        /// <summary>
        /// There are no comments for Obrotro.Monitor.Repository.User in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToUsers(User user)
        {
            // Stages a User in the Users set.
            base.AddObject("Users", user);
        }
        /// <summary>
        /// There are no comments for Obrotro.Monitor.Repository.ConnectionFailureLog in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToConnectionFailureLogs(ConnectionFailureLog connectionFailureLog)
        {
            // Stages a ConnectionFailureLog. Its required SessionKey is a plain Guid property,
            // independent of the optional Session navigation link.
            base.AddObject("ConnectionFailureLogs", connectionFailureLog);
        }
        /// <summary>
        /// There are no comments for Obrotro.Monitor.Repository.FailureLogSummary in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToFailureLogSummaries(FailureLogSummary failureLogSummary)
        {
            // Stages a FailureLogSummary under the "ies" plural set name used by its query
            // property.
            base.AddObject("FailureLogSummaries", failureLogSummary);
        }
        /// <summary>
        /// There are no comments for Obrotro.Monitor.Repository.LoadIndexSummary in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToLoadIndexSummaries(LoadIndexSummary loadIndexSummary)
        {
            // Stages a LoadIndexSummary. The Sum fields are required Int32 values, so each is sent
            // as whatever number the object holds, including 0.
            base.AddObject("LoadIndexSummaries", loadIndexSummary);
        }
        /// <summary>
        /// There are no comments for Obrotro.Monitor.Repository.SessionActivitySummary in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToSessionActivitySummaries(SessionActivitySummary sessionActivitySummary)
        {
            // Stages a SessionActivitySummary in its set.
            base.AddObject("SessionActivitySummaries", sessionActivitySummary);
        }
        /// <summary>
        /// There are no comments for Obrotro.Monitor.Repository.TaskLog in the schema.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToTaskLogs(TaskLog taskLog)
        {
            // Stages a TaskLog, the one type here with no navigation links at all.
            base.AddObject("TaskLogs", taskLog);
        }
        /// <summary>
        /// Contains the model information used to build client metadata
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private abstract class GeneratedEdmModel
        {
            /// <summary>
            /// Set by LoadModelFromString when the nested class initializes its static fields,
            /// which happens before ParsedModel is first read. Declaring this field ahead of the
            /// ModelPart constants does no harm, because constants are compile-time values, not
            /// fields initialized in textual order.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
            private static System.Xml.Linq.XDocument ParsedModel = LoadModelFromString();
            /// <summary>
            /// First segment of the EDMX text. The string literals joined with + form a single
            /// constant folded at compile time. It opens the edmx wrapper with DataServiceVersion
            /// 1.0 and MaxDataServiceVersion 3.0, declares the Schema namespace
            /// "Obrotro.Monitor.Repository" that the resolvers strip and restore, and defines
            /// ApplicationInstanceSummary, Application, ApplicationInstance and Session before
            /// breaking off inside Connection.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
            private const string ModelPart0 = "<edmx:Edmx Version=\"1.0\" xmlns:edmx=\"http://schemas.microsoft.com/ado/2007/06/edmx\"><edmx:DataServ" +
                "ices m:DataServiceVersion=\"1.0\" m:MaxDataServiceVersion=\"3.0\" xmlns:m=\"http://" +
                "schemas.microsoft.com/ado/2007/08/dataservices/metadata\"><Schema Namespace=\"Obr" +
                "otro.Monitor.Repository\" xmlns=\"http://schemas.microsoft.com/ado/2009/11/edm\"><" +
                "EntityType Name=\"ApplicationInstanceSummary\"><Key><PropertyRef Name=\"Id\" /></K" +
                "ey><Property Name=\"Id\" Type=\"Edm.Int64\" Nullable=\"false\" /><Property Name=\"Su" +
                "mmaryDate\" Type=\"Edm.DateTime\" Nullable=\"false\" /><Property Name=\"Application" +
                "Id\" Type=\"Edm.Guid\" Nullable=\"false\" /><Property Name=\"DesktopGroupId\" Type=\"Ed" +
                "m.Guid\" Nullable=\"false\" /><Property Name=\"PeakConcurrentInstanceCount\" Type=\"E" +
                "dm.Int32\" Nullable=\"false\" /><Property Name=\"TotalUsageDuration\" Type=\"Edm.Dou" +
                "ble\" Nullable=\"false\" /><Property Name=\"TotalLaunchesCount\" Type=\"Edm.Int32\" Nu" +
                "llable=\"false\" /><Property Name=\"StartingInstanceCount\" Type=\"Edm.Int32\" Nullabl" +
                "e=\"false\" /><Property Name=\"Granularity\" Type=\"Edm.Int32\" Nullable=\"false\" /><P" +
                "roperty Name=\"CreatedDate\" Type=\"Edm.DateTime\" Nullable=\"false\" /><Property Name" +
                "=\"ModifiedDate\" Type=\"Edm.DateTime\" Nullable=\"false\" /><NavigationProperty Name" +
                "=\"Application\" Relationship=\"Obrotro.Monitor.Repository.ApplicationInstanceSummar" +
                "y_Application\" ToRole=\"Application\" FromRole=\"ApplicationInstanceSummary\" /><Na" +
                "vigationProperty Name=\"DesktopGroup\" Relationship=\"Obrotro.Monitor.Repository.Appl" +
                "icationInstanceSummary_DesktopGroup\" ToRole=\"DesktopGroup\" FromRole=\"Application" +
                "InstanceSummary\" /></EntityType><EntityType Name=\"Application\"><Key><PropertyRef" +
                " Name=\"Id\" /></Key><Property Name=\"Id\" Type=\"Edm.Guid\" Nullable=\"false\" /><Proper" +
                "ty Name=\"Name\" Type=\"Edm.String\" /><Property Name=\"PublishedName\" Type=\"Edm.St" +
                "ring\" /><Property Name=\"ApplicationType\" Type=\"Edm.Int32\" Nullable=\"false\" /><Pro" +
                "perty Name=\"Enabled\" Type=\"Edm.Boolean\" Nullable=\"false\" /><Property Name=\"Admin" +
                "Folder\" Type=\"Edm.String\" /><Property Name=\"LifecycleState\" Type=\"Edm.Int32\" Null" +
                "able=\"false\" /><Property Name=\"CreatedDate\" Type=\"Edm.DateTime\" Nullable=\"false" +
                "\" /><Property Name=\"ModifiedDate\" Type=\"Edm.DateTime\" Nullable=\"false\" /><Navigat" +
                "ionProperty Name=\"ApplicationInstances\" Relationship=\"Obrotro.Monitor.Repository.Ap" +
                "plication_ApplicationInstances_ApplicationInstance_Application\" ToRole=\"Applicatio" +
                "nInstance_Application\" FromRole=\"Application_ApplicationInstances\" /><NavigationPr" +
                "operty Name=\"DesktopGroups\" Relationship=\"Obrotro.Monitor.Repository.Application_D" +
                "esktopGroups_DesktopGroup_Applications\" ToRole=\"DesktopGroup_Applications\" FromRol" +
                "e=\"Application_DesktopGroups\" /></EntityType><EntityType Name=\"ApplicationInstanc" +
                "e\"><Key><PropertyRef Name=\"Id\" /></Key><Property Name=\"Id\" Type=\"Edm.Int64\" Nulla" +
                "ble=\"false\" /><Property Name=\"ApplicationId\" Type=\"Edm.Guid\" Nullable=\"false\" /><P" +
                "roperty Name=\"SessionKey\" Type=\"Edm.Guid\" Nullable=\"false\" /><Property Name=\"Start" +
                "Date\" Type=\"Edm.DateTime\" Nullable=\"false\" /><Property Name=\"EndDate\" Type=\"Edm.D" +
                "ateTime\" /><Property Name=\"CreatedDate\" Type=\"Edm.DateTime\" Nullable=\"false\" /><Pr" +
                "operty Name=\"ModifiedDate\" Type=\"Edm.DateTime\" Nullable=\"false\" /><NavigationProp" +
                "erty Name=\"Application\" Relationship=\"Obrotro.Monitor.Repository.Application_Applic" +
                "ationInstances_ApplicationInstance_Application\" ToRole=\"Application_ApplicationIns" +
                "tances\" FromRole=\"ApplicationInstance_Application\" /><NavigationProperty Name=\"Se" +
                "ssion\" Relationship=\"Obrotro.Monitor.Repository.ApplicationInstance_Session_Session" +
                "_ApplicationInstances\" ToRole=\"Session_ApplicationInstances\" FromRole=\"Applicatio" +
                "nInstance_Session\" /></EntityType><EntityType Name=\"Session\"><Key><PropertyRef Na" +
                "me=\"SessionKey\" /></Key><Property Name=\"SessionKey\" Type=\"Edm.Guid\" Nullable=\"fa" +
                "lse\" /><Property Name=\"StartDate\" Type=\"Edm.DateTime\" /><Property Name=\"LogOnDura" +
                "tion\" Type=\"Edm.Int32\" /><Property Name=\"EndDate\" Type=\"Edm.DateTime\" /><Proper" +
                "ty Name=\"ExitCode\" Type=\"Edm.Int32\" Nullable=\"false\" /><Property Name=\"FailureDat" +
                "e\" Type=\"Edm.DateTime\" /><Property Name=\"ConnectionState\" Type=\"Edm.Int32\" Nullab" +
                "le=\"false\" /><Property Name=\"ConnectionStateChangeDate\" Type=\"Edm.DateTime\" Nulla" +
                "ble=\"false\" /><Property Name=\"LifecycleState\" Type=\"Edm.Int32\" Nullable=\"false\" " +
                "/><Property Name=\"CurrentConnectionId\" Type=\"Edm.Int64\" /><Property Name=\"UserId" +
                "\" Type=\"Edm.Int64\" /><Property Name=\"MachineId\" Type=\"Edm.Guid\" /><Property Name" +
                "=\"SessionType\" Type=\"Edm.Int32\" Nullable=\"false\" /><Property Name=\"IsAnonymous\" " +
                "Type=\"Edm.Boolean\" Nullable=\"false\" /><Property Name=\"CreatedDate\" Type=\"Edm.Date" +
                "Time\" Nullable=\"false\" /><Property Name=\"ModifiedDate\" Type=\"Edm.DateTime\" Nulla" +
                "ble=\"false\" /><NavigationProperty Name=\"ApplicationInstances\" Relationship=\"Obro" +
                "tro.Monitor.Repository.ApplicationInstance_Session_Session_ApplicationInstances\" ToR" +
                "ole=\"ApplicationInstance_Session\" FromRole=\"Session_ApplicationInstances\" /><Navig" +
                "ationProperty Name=\"Connections\" Relationship=\"Obrotro.Monitor.Repository.Session_C" +
                "onnections_Connection_Session\" ToRole=\"Connection_Session\" FromRole=\"Session_Conn" +
                "ections\" /><NavigationProperty Name=\"CurrentConnection\" Relationship=\"Obrotro.Moni" +
                "tor.Repository.Session_CurrentConnection\" ToRole=\"CurrentConnection\" FromRole=\"Ses" +
                "sion\" /><NavigationProperty Name=\"Failure\" Relationship=\"Obrotro.Monitor.Repository" +
                ".Session_Failure\" ToRole=\"Failure\" FromRole=\"Session\" /><NavigationProperty Name=" +
                "\"Machine\" Relationship=\"Obrotro.Monitor.Repository.Session_Machine_Machine_Sessions" +
                "\" ToRole=\"Machine_Sessions\" FromRole=\"Session_Machine\" /><NavigationProperty Name" +
                "=\"User\" Relationship=\"Obrotro.Monitor.Repository.Session_User_User_Sessions\" ToRole" +
                "=\"User_Sessions\" FromRole=\"Session_User\" /></EntityType><EntityType Name=\"Connect" +
                "ion\"><Key><PropertyRef Name=\"Id\" /></Key><Property Name=\"Id\" Type=\"Edm.Int64\" Nul" +
                "lable=\"false\" /><Property Name=\"ClientName\" Type=\"Edm.String\" /><Property Name=\"C" +
                "lientAddress\" Type=\"Edm.String\" /><Property Name=\"ClientVersion\" Type=\"Edm.String\"" +
                " /><Property Name=\"ConnectedViaHostName\" Type=\"Edm.String\" /><Property Name=\"Conn" +
                "ectedViaIPAddress\" Type=\"Edm.String\" /><Property Name=\"LaunchedViaHostName\" Type=" +
                "\"Edm.String\" /><Property Name=\"LaunchedViaIPAddress\" Type=\"Edm.String\" /><Property" +
                " Name=\"IsReconnect\" Type=\"Edm.Boolean\" Nullable=\"false\" /><Property Name=\"IsSecur" +
                "eIca\" Type=\"Edm.Boolean\" /><Property Name=\"Protocol\" Type=\"Edm.String\" /><Property" +
                " Name=\"LogOnStartDate\" Type=\"Edm.DateTime\" /><Property Name=\"LogOnEndDate\" Type=\"" +
                "Edm.DateTime\" /><Property Name=\"BrokeringDuration\" Type=\"Edm.Int64\" /><Property Na" +
                "me=\"BrokeringDate\" Type=\"Edm.DateTime\" /><Property Name=\"DisconnectCode\" Type=\"Edm" +
                ".Int64\" /><Property Name=\"DisconnectDate\" Type=\"Edm.DateTime\" /><Property Name=\"VM" +
                "StartStartDate\" Type=\"Edm.DateTime\" /><Property Name=\"VMStartEndDate\" Type=\"Edm.Da" +
                "teTime\" /><Property Name=\"ClientSessionValidateDate\" Type=\"Edm.DateTime\" /><Property" +
                " Name=\"ServerSessionValidateDate\" Type=\"Edm.DateTime\" /><Property Name=\"Establishm" +
                "entDate\" Type=\"Edm.DateTime\" /><Property Name=\"HdxStartDate\" Type=\"Edm.DateTime\" />" +
                "<Property Name=\"HdxEndDate\" Type=\"Edm.DateTime\" /><Property Name=\"Authentication" +
                "Duration\" Type=\"Edm.Int32\" /><Property Name=\"GpoStartDate\" Type=\"Edm.DateTime\" />" +
                "<Property Name=\"GpoEndDate\" Type=\"Edm.DateTime\" /><Property Name=\"LogOnScriptsStar" +
                "tDate\" Type=\"Edm.DateTime\" /><Property Name=\"LogOnScriptsEndDate\" Type=\"Edm.DateTim" +
                "e\" /><Property Name=\"ProfileLoadStartDate\" Type=\"Edm.DateTime\" /><Property Name=\"Pr" +
                "ofileLoadEndDate\" Type=\"Edm.DateTime\" /><Property Name=\"InteractiveStartDate\" Type=" +
                "\"Edm.DateTime\" /><Property Name=\"InteractiveEndD";
            /// <summary>
            /// Second segment. It finishes Connection, including its required SessionKey and its
            /// Session navigation, then defines ConnectionFailureCategory, Machine, Catalog,
            /// LoadIndex and DesktopGroup. It stops inside Hypervisor, partway through the type
            /// name of LifecycleState.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
            private const string ModelPart1 = "ate\" Type=\"Edm.DateTime\" /><Property Name=\"SessionKey\" Type=\"Edm.Guid\" Nullabl" +
                "e=\"false\" /><Property Name=\"CreatedDate\" Type=\"Edm.DateTime\" Nullable=\"false\" />" +
                "<Property Name=\"ModifiedDate\" Type=\"Edm.DateTime\" Nullable=\"false\" /><Navigation" +
                "Property Name=\"Session\" Relationship=\"Obrotro.Monitor.Repository.Session_Connectio" +
                "ns_Connection_Session\" ToRole=\"Session_Connections\" FromRole=\"Connection_Session" +
                "\" /></EntityType><EntityType Name=\"ConnectionFailureCategory\"><Key><PropertyRef Na" +
                "me=\"Id\" /></Key><Property Name=\"Id\" Type=\"Edm.Int64\" Nullable=\"false\" /><Property" +
                " Name=\"ConnectionFailureEnumValue\" Type=\"Edm.Int32\" Nullable=\"false\" /><Property " +
                "Name=\"Category\" Type=\"Edm.Int32\" Nullable=\"false\" /><Property Name=\"CreatedDate\" " +
                "Type=\"Edm.DateTime\" Nullable=\"false\" /><Property Name=\"ModifiedDate\" Type=\"Edm.Da" +
                "teTime\" Nullable=\"false\" /></EntityType><EntityType Name=\"Machine\"><Key><PropertyR" +
                "ef Name=\"Id\" /></Key><Property Name=\"Id\" Type=\"Edm.Guid\" Nullable=\"false\" /><Pro" +
                "perty Name=\"Sid\" Type=\"Edm.String\" /><Property Name=\"Name\" Type=\"Edm.String\" /><P" +
                "roperty Name=\"DnsName\" Type=\"Edm.String\" /><Property Name=\"LifecycleState\" Type=\"" +
                "Edm.Int32\" Nullable=\"false\" /><Property Name=\"IPAddress\" Type=\"Edm.String\" /><Prop" +
                "erty Name=\"HostedMachineId\" Type=\"Edm.String\" /><Property Name=\"HostingServerNam" +
                "e\" Type=\"Edm.String\" /><Property Name=\"HostedMachineName\" Type=\"Edm.String\" /><P" +
                "roperty Name=\"IsAssigned\" Type=\"Edm.Boolean\" /><Property Name=\"IsInMaintenanceMode" +
                "\" Type=\"Edm.Boolean\" /><Property Name=\"IsPendingUpdate\" Type=\"Edm.Boolean\" /><Prop" +
                "erty Name=\"AgentVersion\" Type=\"Edm.String\" /><Property Name=\"AssociatedUserFullNa" +
                "mes\" Type=\"Edm.String\" /><Property Name=\"AssociatedUserNames\" Type=\"Edm.String\" />" +
                "<Property Name=\"AssociatedUserUPNs\" Type=\"Edm.String\" /><Property Name=\"CurrentRegi" +
                "strationState\" Type=\"Edm.Int32\" Nullable=\"false\" /><Property Name=\"RegistrationSt" +
                "ateChangeDate\" Type=\"Edm.DateTime\" /><Property Name=\"LastDeregisteredCode\" Type=\"" +
                "Edm.Int32\" Nullable=\"false\" /><Property Name=\"LastDeregisteredDate\" Type=\"Edm.Date" +
                "Time\" /><Property Name=\"CurrentPowerState\" Type=\"Edm.Int32\" Nullable=\"false\" /><Pr" +
                "operty Name=\"CurrentSessionCount\" Type=\"Edm.Int32\" Nullable=\"false\" /><Property Na" +
                "me=\"ControllerDnsName\" Type=\"Edm.String\" /><Property Name=\"PoweredOnDate\" Type=\"Ed" +
                "m.DateTime\" /><Property Name=\"PowerStateChangeDate\" Type=\"Edm.DateTime\" /><Property" +
                " Name=\"FunctionalLevel\" Type=\"Edm.Int32\" Nullable=\"false\" /><Property Name=\"Failure" +
                "Date\" Type=\"Edm.DateTime\" /><Property Name=\"WindowsConnectionSetting\" Type=\"Edm.In" +
                "t32\" Nullable=\"false\" /><Property Name=\"IsPreparing\" Type=\"Edm.Boolean\" Nullable=\"" +
                "false\" /><Property Name=\"FaultState\" Type=\"Edm.Int32\" Nullable=\"false\" /><Property" +
                " Name=\"OSType\" Type=\"Edm.String\" /><Property Name=\"CurrentLoadIndexId\" Type=\"Edm." +
                "Int64\" /><Property Name=\"CatalogId\" Type=\"Edm.Guid\" /><Property Name=\"DesktopGroup" +
                "Id\" Type=\"Edm.Guid\" /><Property Name=\"HypervisorId\" Type=\"Edm.Guid\" /><Property N" +
                "ame=\"Hash\" Type=\"Edm.String\" /><Property Name=\"MachineRole\" Type=\"Edm.Int32\" Null" +
                "able=\"false\" /><Property Name=\"CreatedDate\" Type=\"Edm.DateTime\" Nullable=\"false\" /" +
                "><Property Name=\"ModifiedDate\" Type=\"Edm.DateTime\" Nullable=\"false\" /><Navigation" +
                "Property Name=\"Catalog\" Relationship=\"Obrotro.Monitor.Repository.Machine_Catalog_Ca" +
                "talog_Machines\" ToRole=\"Catalog_Machines\" FromRole=\"Machine_Catalog\" /><Navigation" +
                "Property Name=\"CurrentLoadIndex\" Relationship=\"Obrotro.Monitor.Repository.Machine_Cu" +
                "rrentLoadIndex\" ToRole=\"CurrentLoadIndex\" FromRole=\"Machine\" /><NavigationProperty" +
                " Name=\"DesktopGroup\" Relationship=\"Obrotro.Monitor.Repository.Machine_DesktopGroup_" +
                "DesktopGroup_Machines\" ToRole=\"DesktopGroup_Machines\" FromRole=\"Machine_DesktopGrou" +
                "p\" /><NavigationProperty Name=\"Hypervisor\" Relationship=\"Obrotro.Monitor.Repository." +
                "Machine_Hypervisor_Hypervisor_Machines\" ToRole=\"Hypervisor_Machines\" FromRole=\"Mach" +
                "ine_Hypervisor\" /><NavigationProperty Name=\"LoadIndex\" Relationship=\"Obrotro.Monito" +
                "r.Repository.Machine_LoadIndex_LoadIndex_Machine\" ToRole=\"LoadIndex_Machine\" FromRol" +
                "e=\"Machine_LoadIndex\" /><NavigationProperty Name=\"MachineFailures\" Relationship=\"O" +
                "brotro.Monitor.Repository.Machine_MachineFailures_MachineFailureLog_Machine\" ToRole=" +
                "\"MachineFailureLog_Machine\" FromRole=\"Machine_MachineFailures\" /><NavigationProper" +
                "ty Name=\"MachineHotfixLogs\" Relationship=\"Obrotro.Monitor.Repository.Machine_Machi" +
                "neHotfixLogs_MachineHotfixLog_Machine\" ToRole=\"MachineHotfixLog_Machine\" FromRole=" +
                "\"Machine_MachineHotfixLogs\" /><NavigationProperty Name=\"Sessions\" Relationship=\"O" +
                "brotro.Monitor.Repository.Session_Machine_Machine_Sessions\" ToRole=\"Session_Machine" +
                "\" FromRole=\"Machine_Sessions\" /></EntityType><EntityType Name=\"Catalog\"><Key><Prop" +
                "ertyRef Name=\"Id\" /></Key><Property Name=\"Id\" Type=\"Edm.Guid\" Nullable=\"false\" />" +
                "<Property Name=\"Name\" Type=\"Edm.String\" /><Property Name=\"LifecycleState\" Type=" +
                "\"Edm.Int32\" Nullable=\"false\" /><Property Name=\"ProvisioningType\" Type=\"Edm.Int32\"" +
                " Nullable=\"false\" /><Property Name=\"PersistentUserChanges\" Type=\"Edm.Int32\" Nullab" +
                "le=\"false\" /><Property Name=\"IsMachinePhysical\" Type=\"Edm.Boolean\" /><Property Na" +
                "me=\"AllocationType\" Type=\"Edm.Int32\" Nullable=\"false\" /><Property Name=\"SessionSup" +
                "port\" Type=\"Edm.Int32\" Nullable=\"false\" /><Property Name=\"ProvisioningSchemeId\" Ty" +
                "pe=\"Edm.Guid\" /><Property Name=\"CreatedDate\" Type=\"Edm.DateTime\" Nullable=\"false" +
                "\" /><Property Name=\"ModifiedDate\" Type=\"Edm.DateTime\" Nullable=\"false\" /><Navigati" +
                "onProperty Name=\"Machines\" Relationship=\"Obrotro.Monitor.Repository.Machine_Catalog" +
                "_Catalog_Machines\" ToRole=\"Machine_Catalog\" FromRole=\"Catalog_Machines\" /></Entity" +
                "Type><EntityType Name=\"LoadIndex\"><Key><PropertyRef Name=\"Id\" /></Key><Property Nam" +
                "e=\"Id\" Type=\"Edm.Int64\" Nullable=\"false\" /><Property Name=\"EffectiveLoadIndex\" Ty" +
                "pe=\"Edm.Int32\" Nullable=\"false\" /><Property Name=\"Cpu\" Type=\"Edm.Int32\" /><Propert" +
                "y Name=\"Memory\" Type=\"Edm.Int32\" /><Property Name=\"Disk\" Type=\"Edm.Int32\" /><Prope" +
                "rty Name=\"Network\" Type=\"Edm.Int32\" /><Property Name=\"SessionCount\" Type=\"Edm.Int3" +
                "2\" /><Property Name=\"MachineId\" Type=\"Edm.Guid\" Nullable=\"false\" /><Property Name=" +
                "\"CreatedDate\" Type=\"Edm.DateTime\" Nullable=\"false\" /><NavigationProperty Name=\"Ma" +
                "chine\" Relationship=\"Obrotro.Monitor.Repository.Machine_LoadIndex_LoadIndex_Machine" +
                "\" ToRole=\"Machine_LoadIndex\" FromRole=\"LoadIndex_Machine\" /></EntityType><EntityTy" +
                "pe Name=\"DesktopGroup\"><Key><PropertyRef Name=\"Id\" /></Key><Property Name=\"Id\" Typ" +
                "e=\"Edm.Guid\" Nullable=\"false\" /><Property Name=\"Name\" Type=\"Edm.String\" /><Propert" +
                "y Name=\"IsRemotePC\" Type=\"Edm.Boolean\" /><Property Name=\"DesktopKind\" Type=\"Edm.In" +
                "t32\" Nullable=\"false\" /><Property Name=\"LifecycleState\" Type=\"Edm.Int32\" Nullable" +
                "=\"false\" /><Property Name=\"SessionSupport\" Type=\"Edm.Int32\" Nullable=\"false\" /><Pr" +
                "operty Name=\"DeliveryType\" Type=\"Edm.Int32\" Nullable=\"false\" /><Property Name=\"Cre" +
                "atedDate\" Type=\"Edm.DateTime\" Nullable=\"false\" /><Property Name=\"ModifiedDate\" Typ" +
                "e=\"Edm.DateTime\" Nullable=\"false\" /><NavigationProperty Name=\"Applications\" Relati" +
                "onship=\"Obrotro.Monitor.Repository.Application_DesktopGroups_DesktopGroup_Application" +
                "s\" ToRole=\"Application_DesktopGroups\" FromRole=\"DesktopGroup_Applications\" /><Navig" +
                "ationProperty Name=\"Machines\" Relationship=\"Obrotro.Monitor.Repository.Machine_Deskt" +
                "opGroup_DesktopGroup_Machines\" ToRole=\"Machine_DesktopGroup\" FromRole=\"DesktopGroup" +
                "_Machines\" /></EntityType><EntityType Name=\"Hypervisor\"><Key><PropertyRef Name=\"Id\"" +
                " /></Key><Property Name=\"Id\" Type=\"Edm.Guid\" Nullable=\"false\" /><Property Name=\"Na" +
                "me\" Type=\"Edm.String\" /><Property Name=\"LifecycleState\" Type=\"Ed";
            /// <summary>
            /// Third segment. It completes Hypervisor and defines MachineFailureLog,
            /// MachineHotfixLog, Hotfix, User, ConnectionFailureLog, FailureLogSummary,
            /// LoadIndexSummary and SessionActivitySummary. It breaks off in TaskLog within the
            /// ErrorMessage property's string type.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
            private const string ModelPart2 = "m.Int32\" Nullable=\"false\" /><Property Name=\"CreatedDate\" Type=\"Edm.DateTime\" Nu" +
                "llable=\"false\" /><Property Name=\"ModifiedDate\" Type=\"Edm.DateTime\" Nullable=\"fal" +
                "se\" /><NavigationProperty Name=\"Machines\" Relationship=\"Obrotro.Monitor.Repository." +
                "Machine_Hypervisor_Hypervisor_Machines\" ToRole=\"Machine_Hypervisor\" FromRole=\"Hyper" +
                "visor_Machines\" /></EntityType><EntityType Name=\"MachineFailureLog\"><Key><PropertyR" +
                "ef Name=\"Id\" /></Key><Property Name=\"Id\" Type=\"Edm.Int64\" Nullable=\"false\" /><Prop" +
                "erty Name=\"MachineId\" Type=\"Edm.Guid\" Nullable=\"false\" /><Property Name=\"FailureSt" +
                "artDate\" Type=\"Edm.DateTime\" Nullable=\"false\" /><Property Name=\"FailureEndDate\" Typ" +
                "e=\"Edm.DateTime\" /><Property Name=\"FaultState\" Type=\"Edm.Int32\" Nullable=\"false\" />" +
                "<Property Name=\"LastDeregisteredCode\" Type=\"Edm.Int32\" Nullable=\"false\" /><Property " +
                "Name=\"CreatedDate\" Type=\"Edm.DateTime\" Nullable=\"false\" /><Property Name=\"ModifiedD" +
                "ate\" Type=\"Edm.DateTime\" Nullable=\"false\" /><NavigationProperty Name=\"Machine\" Relat" +
                "ionship=\"Obrotro.Monitor.Repository.Machine_MachineFailures_MachineFailureLog_Machine\" " +
                "ToRole=\"Machine_MachineFailures\" FromRole=\"MachineFailureLog_Machine\" /></EntityType" +
                "><EntityType Name=\"MachineHotfixLog\"><Key><PropertyRef Name=\"Id\" /></Key><Property Na" +
                "me=\"Id\" Type=\"Edm.Int64\" Nullable=\"false\" /><Property Name=\"MachineId\" Type=\"Edm.Gui" +
                "d\" Nullable=\"false\" /><Property Name=\"HotfixId\" Type=\"Edm.Guid\" Nullable=\"false\" /><P" +
                "roperty Name=\"ChangeType\" Type=\"Edm.Int32\" Nullable=\"false\" /><Property Name=\"Curren" +
                "tState\" Type=\"Edm.Boolean\" Nullable=\"false\" /><Property Name=\"CreatedDate\" Type=\"Edm." +
                "DateTime\" Nullable=\"false\" /><Property Name=\"ModifiedDate\" Type=\"Edm.DateTime\" Nullabl" +
                "e=\"false\" /><NavigationProperty Name=\"Hotfix\" Relationship=\"Obrotro.Monitor.Repository." +
                "MachineHotfixLog_Hotfix_Hotfix_MachineHotfixLogs\" ToRole=\"Hotfix_MachineHotfixLogs\" Fro" +
                "mRole=\"MachineHotfixLog_Hotfix\" /><NavigationProperty Name=\"Machine\" Relationship=\"Obr" +
                "otro.Monitor.Repository.Machine_MachineHotfixLogs_MachineHotfixLog_Machine\" ToRole=\"Machi" +
                "ne_MachineHotfixLogs\" FromRole=\"MachineHotfixLog_Machine\" /></EntityType><EntityType Name" +
                "=\"Hotfix\"><Key><PropertyRef Name=\"Id\" /></Key><Property Name=\"Id\" Type=\"Edm.Guid\" Null" +
                "able=\"false\" /><Property Name=\"Name\" Type=\"Edm.String\" /><Property Name=\"Article\" Type" +
                "=\"Edm.String\" /><Property Name=\"ArticleName\" Type=\"Edm.String\" /><Property Name=\"FileN" +
                "ame\" Type=\"Edm.String\" /><Property Name=\"FileFormat\" Type=\"Edm.String\" /><Property Nam" +
                "e=\"Version\" Type=\"Edm.String\" /><Property Name=\"ComponentName\" Type=\"Edm.String\" /><Pr" +
                "operty Name=\"ComponentVersion\" Type=\"Edm.String\" /><Property Name=\"CreatedDate\" Type=\"Ed" +
                "m.DateTime\" Nullable=\"false\" /><Property Name=\"ModifiedDate\" Type=\"Edm.DateTime\" Nullabl" +
                "e=\"false\" /><NavigationProperty Name=\"MachineHotfixLogs\" Relationship=\"Obrotro.Monitor.Reposi" +
                "tory.MachineHotfixLog_Hotfix_Hotfix_MachineHotfixLogs\" ToRole=\"MachineHotfixLog_Hotfix\" Fro" +
                "mRole=\"Hotfix_MachineHotfixLogs\" /></EntityType><EntityType Name=\"User\"><Key><Property" +
                "Ref Name=\"Id\" /></Key><Property Name=\"Id\" Type=\"Edm.Int64\" Nullable=\"false\" /><Proper" +
                "ty Name=\"Sid\" Type=\"Edm.String\" /><Property Name=\"Upn\" Type=\"Edm.String\" /><Propert" +
                "y Name=\"UserName\" Type=\"Edm.String\" /><Property Name=\"FullName\" Type=\"Edm.String\" /><" +
                "Property Name=\"Domain\" Type=\"Edm.String\" /><Property Name=\"CreatedDate\" Type=\"Edm.Date" +
                "Time\" Nullable=\"false\" /><Property Name=\"ModifiedDate\" Type=\"Edm.DateTime\" Nullable=\"" +
                "false\" /><NavigationProperty Name=\"Sessions\" Relationship=\"Obrotro.Monitor.Repository.Session" +
                "_User_User_Sessions\" ToRole=\"Session_User\" FromRole=\"User_Sessions\" /></EntityType><Entity" +
                "Type Name=\"ConnectionFailureLog\"><Key><PropertyRef Name=\"Id\" /></Key><Property Name=" +
                "\"Id\" Type=\"Edm.Int64\" Nullable=\"false\" /><Property Name=\"SessionKey\" Type=\"Edm.Guid" +
                "\" Nullable=\"false\" /><Property Name=\"FailureDate\" Type=\"Edm.DateTime\" Nullable=\"fals" +
                "e\" /><Property Name=\"ConnectionFailureEnumValue\" Type=\"Edm.Int32\" Nullable=\"false\" /" +
                "><Property Name=\"CreatedDate\" Type=\"Edm.DateTime\" Nullable=\"false\" /><Property Name=\"M" +
                "odifiedDate\" Type=\"Edm.DateTime\" Nullable=\"false\" /><NavigationProperty Name=\"Sessio" +
                "n\" Relationship=\"Obrotro.Monitor.Repository.ConnectionFailureLog_Session\" ToRole=\"Sessi" +
                "on\" FromRole=\"ConnectionFailureLog\" /></EntityType><EntityType Name=\"FailureLogSummary" +
                "\"><Key><PropertyRef Name=\"Id\" /></Key><Property Name=\"Id\" Type=\"Edm.Int64\" Nullable" +
                "=\"false\" /><Property Name=\"SummaryDate\" Type=\"Edm.DateTime\" Nullable=\"false\" /><Pro" +
                "perty Name=\"DesktopGroupId\" Type=\"Edm.Guid\" Nullable=\"false\" /><Property Name=\"Failur" +
                "eCategory\" Type=\"Edm.Int32\" Nullable=\"false\" /><Property Name=\"FailureCode\" Type=\"Ed" +
                "m.Int32\" Nullable=\"false\" /><Property Name=\"FailureCount\" Type=\"Edm.Int32\" Nullable=\"" +
                "false\" /><Property Name=\"Granularity\" Type=\"Edm.Int32\" Nullable=\"false\" /><Property " +
                "Name=\"CreatedDate\" Type=\"Edm.DateTime\" Nullable=\"false\" /><Property Name=\"ModifiedDate" +
                "\" Type=\"Edm.DateTime\" Nullable=\"false\" /><NavigationProperty Name=\"DesktopGroup\" Rela" +
                "tionship=\"Obrotro.Monitor.Repository.FailureLogSummary_DesktopGroup\" ToRole=\"DesktopGroup" +
                "\" FromRole=\"FailureLogSummary\" /></EntityType><EntityType Name=\"LoadIndexSummary\"><Key" +
                "><PropertyRef Name=\"Id\" /></Key><Property Name=\"Id\" Type=\"Edm.Int64\" Nullable=\"false\"" +
                " /><Property Name=\"SummaryDate\" Type=\"Edm.DateTime\" Nullable=\"false\" /><Property Name=" +
                "\"MachineId\" Type=\"Edm.Guid\" Nullable=\"false\" /><Property Name=\"SumCount\" Type=\"Edm.I" +
                "nt32\" Nullable=\"false\" /><Property Name=\"SumLoadIndex\" Type=\"Edm.Int32\" Nullable=\"fals" +
                "e\" /><Property Name=\"SumCpu\" Type=\"Edm.Int32\" Nullable=\"false\" /><Property Name=\"SumNe" +
                "twork\" Type=\"Edm.Int32\" Nullable=\"false\" /><Property Name=\"SumDisk\" Type=\"Edm.Int32\" N" +
                "ullable=\"false\" /><Property Name=\"SumMemory\" Type=\"Edm.Int32\" Nullable=\"false\" /><Prope" +
                "rty Name=\"SumSessionCount\" Type=\"Edm.Int32\" Nullable=\"false\" /><Property Name=\"Gra" +
                "nularity\" Type=\"Edm.Int32\" Nullable=\"false\" /><Property Name=\"CreatedDate\" Type=\"Edm." +
                "DateTime\" Nullable=\"false\" /><Property Name=\"ModifiedDate\" Type=\"Edm.DateTime\" Nullabl" +
                "e=\"false\" /><NavigationProperty Name=\"Machine\" Relationship=\"Obrotro.Monitor.Repository." +
                "LoadIndexSummary_Machine\" ToRole=\"Machine\" FromRole=\"LoadIndexSummary\" /></EntityType>" +
                "<EntityType Name=\"SessionActivitySummary\"><Key><PropertyRef Name=\"Id\" /></Key><Propert" +
                "y Name=\"Id\" Type=\"Edm.Int64\" Nullable=\"false\" /><Property Name=\"SummaryDate\" Type=\"Ed" +
                "m.DateTime\" Nullable=\"false\" /><Property Name=\"DesktopGroupId\" Type=\"Edm.Guid\" Nullable=" +
                "\"false\" /><Property Name=\"ConnectedSessionCount\" Type=\"Edm.Int32\" Nullable=\"false\" /><P" +
                "roperty Name=\"DisconnectedSessionCount\" Type=\"Edm.Int32\" Nullable=\"false\" /><Property Na" +
                "me=\"TotalLogOnDuration\" Type=\"Edm.Double\" Nullable=\"false\" /><Property Name=\"TotalLogOnCo" +
                "unt\" Type=\"Edm.Int32\" Nullable=\"false\" /><Property Name=\"Granularity\" Type=\"Edm.Int32\"" +
                " Nullable=\"false\" /><Property Name=\"CreatedDate\" Type=\"Edm.DateTime\" Nullable=\"false\" />" +
                "<Property Name=\"ModifiedDate\" Type=\"Edm.DateTime\" Nullable=\"false\" /><NavigationProperty" +
                " Name=\"DesktopGroup\" Relationship=\"Obrotro.Monitor.Repository.SessionActivitySummary_Desktop" +
                "Group\" ToRole=\"DesktopGroup\" FromRole=\"SessionActivitySummary\" /></EntityType><EntityTy" +
                "pe Name=\"TaskLog\"><Key><PropertyRef Name=\"Id\" /></Key><Property Name=\"Id\" Type=\"Edm.Int" +
                "64\" Nullable=\"false\" /><Property Name=\"RunDate\" Type=\"Edm.DateTime\" Nullable=\"false\" />" +
                "<Property Name=\"TaskCategory\" Type=\"Edm.Int32\" Nullable=\"false\" /><Property Name=\"Task\" Ty" +
                "pe=\"Edm.Int32\" Nullable=\"false\" /><Property Name=\"Result\" Type=\"Edm.Int32\" Nullable=\"false\"" +
                " /><Property Name=\"ErrorMessage\" Type=\"Edm.Str";
            /// <summary>
            /// Fourth segment. It closes TaskLog, then lists every Association with its two Ends
            /// and multiplicities, most of them many-to-one with an optional single end and one
            /// many-to-many between Application and DesktopGroup. It then opens the default
            /// EntityContainer named DatabaseContext and declares EntitySets through
            /// ConnectionFailureLogs, ending on a bare slash that the next segment closes.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
            private const string ModelPart3 = "ing\" /><Property Name=\"CreatedDate\" Type=\"Edm.DateTime\" Nu" +
                "llable=\"false\" /><Property Name=\"ModifiedDate\" Type=\"Edm.DateTime\" Nullable=\"fal" +
                "se\" /></EntityType><Association Name=\"ApplicationInstanceSummary_Application\"><End" +
                " Type=\"Obrotro.Monitor.Repository.ApplicationInstanceSummary\" Role=\"ApplicationIn" +
                "stanceSummary\" Multiplicity=\"*\" /><End Type=\"Obrotro.Monitor.Repository.Applica" +
                "tion\" Role=\"Application\" Multiplicity=\"0..1\" /></Association><Association Name=\"A" +
                "pplicationInstanceSummary_DesktopGroup\"><End Type=\"Obrotro.Monitor.Repository.De" +
                "sktopGroup\" Role=\"DesktopGroup\" Multiplicity=\"0..1\" /><End Type=\"Obrotro.Monito" +
                "r.Repository.ApplicationInstanceSummary\" Role=\"ApplicationInstanceSummary\" Multipli" +
                "city=\"*\" /></Association><Association Name=\"Application_ApplicationInstances_Applica" +
                "tionInstance_Application\"><End Type=\"Obrotro.Monitor.Repository.ApplicationInsta" +
                "nce\" Role=\"ApplicationInstance_Application\" Multiplicity=\"*\" /><End Type=\"Obro" +
                "tro.Monitor.Repository.Application\" Role=\"Application_ApplicationInstances\" Multipli" +
                "city=\"0..1\" /></Association><Association Name=\"Application_DesktopGroups_DesktopGrou" +
                "p_Applications\"><End Type=\"Obrotro.Monitor.Repository.DesktopGroup\" Role=\"Deskto" +
                "pGroup_Applications\" Multiplicity=\"*\" /><End Type=\"Obrotro.Monitor.Repository.Ap" +
                "plication\" Role=\"Application_DesktopGroups\" Multiplicity=\"*\" /></Association><Asso" +
                "ciation Name=\"ApplicationInstance_Session_Session_ApplicationInstances\"><End Typ" +
                "e=\"Obrotro.Monitor.Repository.Session\" Role=\"Session_ApplicationInstances\" Multiplicit" +
                "y=\"0..1\" /><End Type=\"Obrotro.Monitor.Repository.ApplicationInstance\" Role=\"Appl" +
                "icationInstance_Session\" Multiplicity=\"*\" /></Association><Association Name=\"Sessio" +
                "n_Connections_Connection_Session\"><End Type=\"Obrotro.Monitor.Repository.Connectio" +
                "n\" Role=\"Connection_Session\" Multiplicity=\"*\" /><End Type=\"Obrotro.Monitor.Repos" +
                "itory.Session\" Role=\"Session_Connections\" Multiplicity=\"0..1\" /></Association><Ass" +
                "ociation Name=\"Session_CurrentConnection\"><End Type=\"Obrotro.Monitor.Repository.S" +
                "ession\" Role=\"Session\" Multiplicity=\"*\" /><End Type=\"Obrotro.Monitor.Repository" +
                ".Connection\" Role=\"CurrentConnection\" Multiplicity=\"0..1\" /></Association><Associat" +
                "ion Name=\"Session_Failure\"><End Type=\"Obrotro.Monitor.Repository.Session\" Role=\"S" +
                "ession\" Multiplicity=\"*\" /><End Type=\"Obrotro.Monitor.Repository.ConnectionFailu" +
                "reCategory\" Role=\"Failure\" Multiplicity=\"0..1\" /></Association><Association Name=" +
                "\"Session_Machine_Machine_Sessions\"><End Type=\"Obrotro.Monitor.Repository.Machine" +
                "\" Role=\"Machine_Sessions\" Multiplicity=\"0..1\" /><End Type=\"Obrotro.Monitor.Repos" +
                "itory.Session\" Role=\"Session_Machine\" Multiplicity=\"*\" /></Association><Associatio" +
                "n Name=\"Session_User_User_Sessions\"><End Type=\"Obrotro.Monitor.Repository.User\" R" +
                "ole=\"User_Sessions\" Multiplicity=\"0..1\" /><End Type=\"Obrotro.Monitor.Repository.S" +
                "ession\" Role=\"Session_User\" Multiplicity=\"*\" /></Association><Association Name=\"Mac" +
                "hine_Catalog_Catalog_Machines\"><End Type=\"Obrotro.Monitor.Repository.Catalog\" Role" +
                "=\"Catalog_Machines\" Multiplicity=\"0..1\" /><End Type=\"Obrotro.Monitor.Repository.M" +
                "achine\" Role=\"Machine_Catalog\" Multiplicity=\"*\" /></Association><Association Name=" +
                "\"Machine_CurrentLoadIndex\"><End Type=\"Obrotro.Monitor.Repository.Machine\" Role=\"M" +
                "achine\" Multiplicity=\"*\" /><End Type=\"Obrotro.Monitor.Repository.LoadIndex\" Role=" +
                "\"CurrentLoadIndex\" Multiplicity=\"0..1\" /></Association><Association Name=\"Machine_D" +
                "esktopGroup_DesktopGroup_Machines\"><End Type=\"Obrotro.Monitor.Repository.DesktopGr" +
                "oup\" Role=\"DesktopGroup_Machines\" Multiplicity=\"0..1\" /><End Type=\"Obrotro.Moni" +
                "tor.Repository.Machine\" Role=\"Machine_DesktopGroup\" Multiplicity=\"*\" /></Associatio" +
                "n><Association Name=\"Machine_Hypervisor_Hypervisor_Machines\"><End Type=\"Obrotro.M" +
                "onitor.Repository.Hypervisor\" Role=\"Hypervisor_Machines\" Multiplicity=\"0..1\" /><End" +
                " Type=\"Obrotro.Monitor.Repository.Machine\" Role=\"Machine_Hypervisor\" Multiplicity=" +
                "\"*\" /></Association><Association Name=\"Machine_LoadIndex_LoadIndex_Machine\"><End" +
                " Type=\"Obrotro.Monitor.Repository.LoadIndex\" Role=\"LoadIndex_Machine\" Multiplicity=\"*" +
                "\" /><End Type=\"Obrotro.Monitor.Repository.Machine\" Role=\"Machine_LoadIndex\" Multip" +
                "licity=\"0..1\" /></Association><Association Name=\"Machine_MachineFailures_MachineFailu" +
                "reLog_Machine\"><End Type=\"Obrotro.Monitor.Repository.MachineFailureLog\" Role=\"Mach" +
                "ineFailureLog_Machine\" Multiplicity=\"*\" /><End Type=\"Obrotro.Monitor.Repository.Ma" +
                "chine\" Role=\"Machine_MachineFailures\" Multiplicity=\"0..1\" /></Association><Associati" +
                "on Name=\"Machine_MachineHotfixLogs_MachineHotfixLog_Machine\"><End Type=\"Obrotro.Mon" +
                "itor.Repository.MachineHotfixLog\" Role=\"MachineHotfixLog_Machine\" Multiplicity=\"*\" />" +
                "<End Type=\"Obrotro.Monitor.Repository.Machine\" Role=\"Machine_MachineHotfixLogs\" Mu" +
                "ltiplicity=\"0..1\" /></Association><Association Name=\"MachineHotfixLog_Hotfix_Hotfix_Mac" +
                "hineHotfixLogs\"><End Type=\"Obrotro.Monitor.Repository.Hotfix\" Role=\"Hotfix_MachineH" +
                "otfixLogs\" Multiplicity=\"0..1\" /><End Type=\"Obrotro.Monitor.Repository.MachineHotfi" +
                "xLog\" Role=\"MachineHotfixLog_Hotfix\" Multiplicity=\"*\" /></Association><Association Na" +
                "me=\"ConnectionFailureLog_Session\"><End Type=\"Obrotro.Monitor.Repository.Session\" Ro" +
                "le=\"Session\" Multiplicity=\"0..1\" /><End Type=\"Obrotro.Monitor.Repository.Connectio" +
                "nFailureLog\" Role=\"ConnectionFailureLog\" Multiplicity=\"*\" /></Association><Associati" +
                "on Name=\"FailureLogSummary_DesktopGroup\"><End Type=\"Obrotro.Monitor.Repository.Fail" +
                "ureLogSummary\" Role=\"FailureLogSummary\" Multiplicity=\"*\" /><End Type=\"Obrotro.Mon" +
                "itor.Repository.DesktopGroup\" Role=\"DesktopGroup\" Multiplicity=\"0..1\" /></Association>" +
                "<Association Name=\"LoadIndexSummary_Machine\"><End Type=\"Obrotro.Monitor.Repository." +
                "Machine\" Role=\"Machine\" Multiplicity=\"0..1\" /><End Type=\"Obrotro.Monitor.Reposito" +
                "ry.LoadIndexSummary\" Role=\"LoadIndexSummary\" Multiplicity=\"*\" /></Association><Assoc" +
                "iation Name=\"SessionActivitySummary_DesktopGroup\"><End Type=\"Obrotro.Monitor.Repos" +
                "itory.SessionActivitySummary\" Role=\"SessionActivitySummary\" Multiplicity=\"*\" /><End" +
                " Type=\"Obrotro.Monitor.Repository.DesktopGroup\" Role=\"DesktopGroup\" Multiplicity=\"0." +
                ".1\" /></Association><EntityContainer Name=\"DatabaseContext\" m:IsDefaultEntityContaine" +
                "r=\"true\"><EntitySet Name=\"ApplicationActivitySummaries\" EntityType=\"Obrotro.Monitor" +
                ".Repository.ApplicationInstanceSummary\" /><EntitySet Name=\"Applications\" EntityType=" +
                "\"Obrotro.Monitor.Repository.Application\" /><EntitySet Name=\"ApplicationInstances\" Enti" +
                "tyType=\"Obrotro.Monitor.Repository.ApplicationInstance\" /><EntitySet Name=\"Sessions\" " +
                "EntityType=\"Obrotro.Monitor.Repository.Session\" /><EntitySet Name=\"Connections\" Entity" +
                "Type=\"Obrotro.Monitor.Repository.Connection\" /><EntitySet Name=\"ConnectionFailureCateg" +
                "ories\" EntityType=\"Obrotro.Monitor.Repository.ConnectionFailureCategory\" /><EntitySet N" +
                "ame=\"Machines\" EntityType=\"Obrotro.Monitor.Repository.Machine\" /><EntitySet Name=\"Catal" +
                "ogs\" EntityType=\"Obrotro.Monitor.Repository.Catalog\" /><EntitySet Name=\"LoadIndexes\" Ent" +
                "ityType=\"Obrotro.Monitor.Repository.LoadIndex\" /><EntitySet Name=\"DesktopGroups\" Entity" +
                "Type=\"Obrotro.Monitor.Repository.DesktopGroup\" /><EntitySet Name=\"Hypervisors\" EntityTyp" +
                "e=\"Obrotro.Monitor.Repository.Hypervisor\" /><EntitySet Name=\"MachineFailureLogs\" Entity" +
                "Type=\"Obrotro.Monitor.Repository.MachineFailureLog\" /><EntitySet Name=\"MachineHotfixLogs\"" +
                " EntityType=\"Obrotro.Monitor.Repository.MachineHotfixLog\" /><EntitySet Name=\"Hotfixes\" Ent" +
                "ityType=\"Obrotro.Monitor.Repository.Hotfix\" /><EntitySet Name=\"Users\" EntityType=\"Obrotro." +
                "Monitor.Repository.User\" /><EntitySet Name=\"ConnectionFailureLogs\" EntityType=\"Obrotro.Moni" +
                "tor.Repository.ConnectionFailureLog\" /";
            /// <summary>
            /// Last segment. It declares the remaining EntitySets and all AssociationSets, then
            /// closes the container, schema and edmx elements. Several AssociationSet names differ
            /// from the Association they use; for example, the set named
            /// ApplicationInstance_Application refers to the association
            /// Application_ApplicationInstances_ApplicationInstance_Application, and only the
            /// Association attribute ties them together.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
            private const string ModelPart4 = "><EntitySet Name=\"FailureLogSummaries\" EntityType=\"Obrotro.Monitor.Repository.FailureLogSummar" +
                "y\" /><EntitySet Name=\"LoadIndexSummaries\" EntityType=\"Obrotro.Monitor.Repository.LoadInd" +
                "exSummary\" /><EntitySet Name=\"SessionActivitySummaries\" EntityType=\"Obrotro.Monitor.Reposit" +
                "ory.SessionActivitySummary\" /><EntitySet Name=\"TaskLogs\" EntityType=\"Obrotro.Monitor.Repositor" +
                "y.TaskLog\" /><AssociationSet Name=\"ApplicationInstanceSummary_Application\" Association=\"Obro" +
                "tro.Monitor.Repository.ApplicationInstanceSummary_Application\"><End Role=\"ApplicationInstance" +
                "Summary\" EntitySet=\"ApplicationActivitySummaries\" /><End Role=\"Application\" EntitySet=\"App" +
                "lications\" /></AssociationSet><AssociationSet Name=\"ApplicationInstanceSummary_DesktopGro" +
                "up\" Association=\"Obrotro.Monitor.Repository.ApplicationInstanceSummary_DesktopGroup\"><End " +
                "Role=\"ApplicationInstanceSummary\" EntitySet=\"ApplicationActivitySummaries\" /><End Role=" +
                "\"DesktopGroup\" EntitySet=\"DesktopGroups\" /></AssociationSet><AssociationSet Name=\"Applica" +
                "tionInstance_Application\" Association=\"Obrotro.Monitor.Repository.Application_Applicatio" +
                "nInstances_ApplicationInstance_Application\"><End Role=\"Application_ApplicationInstances" +
                "\" EntitySet=\"Applications\" /><End Role=\"ApplicationInstance_Application\" EntitySet=\"App" +
                "licationInstances\" /></AssociationSet><AssociationSet Name=\"DesktopGroup_Applications\" " +
                "Association=\"Obrotro.Monitor.Repository.Application_DesktopGroups_DesktopGroup_Application" +
                "s\"><End Role=\"Application_DesktopGroups\" EntitySet=\"Applications\" /><End Role=\"Desktop" +
                "Group_Applications\" EntitySet=\"DesktopGroups\" /></AssociationSet><AssociationSet Name=\"Ap" +
                "plicationInstance_Session\" Association=\"Obrotro.Monitor.Repository.ApplicationInstance" +
                "_Session_Session_ApplicationInstances\"><End Role=\"ApplicationInstance_Session\" Entity" +
                "Set=\"ApplicationInstances\" /><End Role=\"Session_ApplicationInstances\" EntitySet=\"Sess" +
                "ions\" /></AssociationSet><AssociationSet Name=\"Connection_Session\" Association=\"Obrotro" +
                ".Monitor.Repository.Session_Connections_Connection_Session\"><End Role=\"Session_Conne" +
                "ctions\" EntitySet=\"Sessions\" /><End Role=\"Connection_Session\" EntitySet=\"Connectio" +
                "ns\" /></AssociationSet><AssociationSet Name=\"Session_CurrentConnection\" Associati" +
                "on=\"Obrotro.Monitor.Repository.Session_CurrentConnection\"><End Role=\"Session\" EntityS" +
                "et=\"Sessions\" /><End Role=\"CurrentConnection\" EntitySet=\"Connections\" /></Associa" +
                "tionSet><AssociationSet Name=\"Session_Failure\" Association=\"Obrotro.Monitor.Repositor" +
                "y.Session_Failure\"><End Role=\"Session\" EntitySet=\"Sessions\" /><End Role=\"Failure\"" +
                " EntitySet=\"ConnectionFailureCategories\" /></AssociationSet><AssociationSet Name=\"Ses" +
                "sion_Machine\" Association=\"Obrotro.Monitor.Repository.Session_Machine_Machine_Sessio" +
                "ns\"><End Role=\"Session_Machine\" EntitySet=\"Sessions\" /><End Role=\"Machine_Sessions" +
                "\" EntitySet=\"Machines\" /></AssociationSet><AssociationSet Name=\"Session_User\" Assoc" +
                "iation=\"Obrotro.Monitor.Repository.Session_User_User_Sessions\"><End Role=\"Session_Use" +
                "r\" EntitySet=\"Sessions\" /><End Role=\"User_Sessions\" EntitySet=\"Users\" /></Associatio" +
                "nSet><AssociationSet Name=\"Machine_Catalog\" Association=\"Obrotro.Monitor.Repository.Ma" +
                "chine_Catalog_Catalog_Machines\"><End Role=\"Machine_Catalog\" EntitySet=\"Machines\" /><" +
                "End Role=\"Catalog_Machines\" EntitySet=\"Catalogs\" /></AssociationSet><AssociationSet N" +
                "ame=\"Machine_CurrentLoadIndex\" Association=\"Obrotro.Monitor.Repository.Machine_Current" +
                "LoadIndex\"><End Role=\"Machine\" EntitySet=\"Machines\" /><End Role=\"CurrentLoadIndex\" E" +
                "ntitySet=\"LoadIndexes\" /></AssociationSet><AssociationSet Name=\"Machine_DesktopGroup\"" +
                " Association=\"Obrotro.Monitor.Repository.Machine_DesktopGroup_DesktopGroup_Machines\"><En" +
                "d Role=\"Machine_DesktopGroup\" EntitySet=\"Machines\" /><End Role=\"DesktopGroup_Machines" +
                "\" EntitySet=\"DesktopGroups\" /></AssociationSet><AssociationSet Name=\"Machine_Hyperviso" +
                "r\" Association=\"Obrotro.Monitor.Repository.Machine_Hypervisor_Hypervisor_Machines\"><End" +
                " Role=\"Machine_Hypervisor\" EntitySet=\"Machines\" /><End Role=\"Hypervisor_Machines\" Ent" +
                "itySet=\"Hypervisors\" /></AssociationSet><AssociationSet Name=\"LoadIndex_Machine\" Associ" +
                "ation=\"Obrotro.Monitor.Repository.Machine_LoadIndex_LoadIndex_Machine\"><End Role=\"Machine" +
                "_LoadIndex\" EntitySet=\"Machines\" /><End Role=\"LoadIndex_Machine\" EntitySet=\"LoadIndexes" +
                "\" /></AssociationSet><AssociationSet Name=\"MachineFailureLog_Machine\" Association=\"Obro" +
                "tro.Monitor.Repository.Machine_MachineFailures_MachineFailureLog_Machine\"><End Role=\"Mach" +
                "ine_MachineFailures\" EntitySet=\"Machines\" /><End Role=\"MachineFailureLog_Machine\" Entit" +
                "ySet=\"MachineFailureLogs\" /></AssociationSet><AssociationSet Name=\"MachineHotfixLog_Mac" +
                "hine\" Association=\"Obrotro.Monitor.Repository.Machine_MachineHotfixLogs_MachineHotfixLog_" +
                "Machine\"><End Role=\"Machine_MachineHotfixLogs\" EntitySet=\"Machines\" /><End Role=\"Machin" +
                "eHotfixLog_Machine\" EntitySet=\"MachineHotfixLogs\" /></AssociationSet><AssociationSet Name" +
                "=\"MachineHotfixLog_Hotfix\" Association=\"Obrotro.Monitor.Repository.MachineHotfixLog_Hotfix" +
                "_Hotfix_MachineHotfixLogs\"><End Role=\"MachineHotfixLog_Hotfix\" EntitySet=\"MachineHotfixLo" +
                "gs\" /><End Role=\"Hotfix_MachineHotfixLogs\" EntitySet=\"Hotfixes\" /></AssociationSet><Associat" +
                "ionSet Name=\"ConnectionFailureLog_Session\" Association=\"Obrotro.Monitor.Repository.ConnectionFai" +
                "lureLog_Session\"><End Role=\"ConnectionFailureLog\" EntitySet=\"ConnectionFailureLogs\" /><End Ro" +
                "le=\"Session\" EntitySet=\"Sessions\" /></AssociationSet><AssociationSet Name=\"FailureLogSummary_D" +
                "esktopGroup\" Association=\"Obrotro.Monitor.Repository.FailureLogSummary_DesktopGroup\"><End Role=\"" +
                "FailureLogSummary\" EntitySet=\"FailureLogSummaries\" /><End Role=\"DesktopGroup\" EntitySet=\"Desktop" +
                "Groups\" /></AssociationSet><AssociationSet Name=\"LoadIndexSummary_Machine\" Association=\"Obrotro.Monit" +
                "or.Repository.LoadIndexSummary_Machine\"><End Role=\"LoadIndexSummary\" EntitySet=\"LoadIndexSummaries\"" +
                " /><End Role=\"Machine\" EntitySet=\"Machines\" /></AssociationSet><AssociationSet Name=\"SessionActivity" +
                "Summary_DesktopGroup\" Association=\"Obrotro.Monitor.Repository.SessionActivitySummary_DesktopGroup\"><End" +
                " Role=\"SessionActivitySummary\" EntitySet=\"SessionActivitySummaries\" /><End Role=\"DesktopGroup\" Enti" +
                "tySet=\"DesktopGroups\" /></AssociationSet></EntityContainer></Schema></edmx:DataService" +
                "s></edmx:Edmx>";
            /// <summary>
            /// Joins the five constants into a single string. In the code shown, the only caller is
            /// LoadModelFromString, so this runs once per load of the nested class.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
            private static string GetConcatenatedEdmxString()
            {
                // The schema is stored in several constants, and their order matters: each part
                // ends in the middle of a token that the next part completes. For example,
                // ModelPart0 ends with "InteractiveEndD" and ModelPart1 begins with "ate".
                // Reordering or trimming any part produces malformed XML.
                return string.Concat(ModelPart0, ModelPart1, ModelPart2, ModelPart3, ModelPart4);
            }
            /// <summary>
            /// Exposes the parsed model. Because ParsedModel is a static field of this nested
            /// class, every DatabaseContext instance in the AppDomain shares this one XDocument.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
            public static System.Xml.Linq.XDocument GetInstance()
            {
                // The same parsed model instance is returned every time. It is built once, when
                // the static field is initialized.
                return ParsedModel;
            }
            /// <summary>
            /// Builds the XDocument: it fetches the joined text, opens a reader over it, and loads
            /// the document from that reader.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
            private static System.Xml.Linq.XDocument LoadModelFromString()
            {
                // The call below runs from a static field initializer. A parse failure there
                // surfaces as a TypeInitializationException, and the nested class then stays
                // unusable for the life of the AppDomain.
                string edmxToParse = GetConcatenatedEdmxString();
                // The reader is created before the try block. If creation throws, there is nothing
                // to dispose yet.
                System.Xml.XmlReader reader = CreateXmlReader(edmxToParse);
                // The try/finally makes sure the reader is disposed even when XDocument.Load
                // throws on malformed text, after which the exception still propagates to the
                // static initializer.
                try
                {
                    // The parse requires the schema's type and association names to be internally
                    // consistent. Every Relationship, End Type and EntitySet reference must name
                    // something declared in the same document.
                    return System.Xml.Linq.XDocument.Load(reader);
                }
                finally
                {
                    ((System.IDisposable)(reader)).Dispose();
                }
            }
            /// <summary>
            /// Wraps the schema text in a StringReader and returns an XmlReader with default
            /// settings. Under those defaults, DTD processing is prohibited, so a DOCTYPE in the
            /// text would make the parse fail.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
            private static System.Xml.XmlReader CreateXmlReader(string edmxToParse)
            {
                // With default settings, CloseInput is false, so disposing the XmlReader leaves
                // the StringReader open. That reader only wraps the in-memory string.
                return System.Xml.XmlReader.Create(new global::System.IO.StringReader(edmxToParse));
            }
        }
    }
}

#pragma warning restore 1591
