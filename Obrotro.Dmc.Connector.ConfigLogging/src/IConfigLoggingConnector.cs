/*
 * Declares what the console can do with the configuration logging service. It can query logged
 * objects of a requested type, look up one operation by Guid, and get event counts per time
 * interval. It can also read service, site and data store state, and record its own high-level
 * operations with a start and stop pair.
 */
using System;
using System.Collections.Generic;
using Obrotro.Dmc.Common;

namespace Obrotro.Dmc.Connector.ConfigLogging
{
    using Obrotro.Dmc.Connector.ConfigLogging.Wcf;

    /// <summary>
    /// Connector to the configuration logging service: reads the logged operations and the
    /// logging settings of the site, and records the console's own operations.
    /// </summary>
    public interface IConfigLoggingConnector : IConnector, IDisposable
    {
        T[] GetCLObjects<T>() where T : class;

        T GetCLObjects<T>(Dictionary<string, object> arguments) where T : class;

        /// <summary>
        /// The count of available results comes back through the out parameter, separate from the
        /// returned array.
        /// </summary>
        T[] GetCLObjects<T>(Dictionary<string, object> arguments, Dictionary<string, object> parameters, out int totalAvailableResultCount) where T : class;

        T TryGetCLObject<T>(Dictionary<string, object> arguments) where T : class;

        DataStoreConfiguration[] GetDataStore();

        HighLevelOperation GetHighLevelOperation(Guid id);

        LowLevelOperation GetLowLevelOperation(Guid id);

        Dictionary<DateTime, int> GetConfigurationEventsSummary(DateTime startDate, DateTime endDate, long intervalSeconds, OperationType? operationType, bool getLowLevelOperations, bool includeIncomplete);

        HighLevelOperation[] GetConfigurationEvents(DateTime fromStartTime, DateTime toStartTime, string operationType);

        ServiceInstance[] GetServiceInstances();

        ServiceStatus GetServiceStatus();

        Site GetSite();

        /// <summary>
        /// StopHighLevelOperation names the operation by a string uid, while this returns a
        /// HighLevelOperation whose Id is a Guid.
        /// </summary>
        HighLevelOperation StartHighLevelOperation(string text, string source, Dictionary<string, string> parameters, DateTime? startTime, OperationType operationType, string[] targetTypes);

        void StopHighLevelOperation(string highLevelOperationUid, bool isSuccessful, DateTime stopTime);
    }
}
