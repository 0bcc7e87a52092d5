using System;
using System.Collections.ObjectModel;
using Obrotro.Dmc.Common;

namespace Obrotro.Dmc.Connector
{
    /// <summary>
    /// Performance measures a caller can request from a machine, as percentages or as disk bytes
    /// per second.
    /// </summary>
    public enum Metric
    {
        CpuUsageAsPercentage,
        MemoryUsageAsPercentage,
        NetworkUtilizationAsPercentage,
        DiskBytesPerSec
    }

    /// <summary>
    /// Runs WQL queries and method invocations on a remote machine over WinRM; results come back as
    /// XML strings.
    /// </summary>
    public interface IWinRMConnector : IConnector, IDisposable
    {
        /// <summary>
        /// Query the WinRM service to return the Wql objects as xml strings
        /// </summary>
        /// <param name="query">Wql query</param>
        /// <returns>Collection of Wql objects in xml format</returns>
        Collection<string> WinRMWqlQuery(string query);

        /// <summary>
        /// Query the WinRM service to return the Wql objects as xml strings
        /// </summary>
        /// <param name="query">Wql query</param>
        /// <param name="wqlUri">Uri to the WMI object. (ie: http://schemas.microsoft.com/wbem/wsman/1/wmi/root/cimv2/*)</param>
        /// <returns>Collection of Wql objects as xml string</returns>
        Collection<string> WinRMWqlQuery(string query, string wqlUri);

        /// <summary>
        /// Query the WinRM service to return the Wql objects as xml strings
        /// </summary>
        /// <param name="query">Wql query</param>
        /// <param name="wqlUri">Uri to the WMI object. (ie: http://schemas.microsoft.com/wbem/wsman/1/wmi/root/cimv2/*)</param>
        /// <param name="refreshIntervalInSec">Cache refresh time in sec</param>
        /// <returns>Collection of Wql objects as xml string</returns>
        Collection<string> WinRMWqlQuery(string query, string wqlUri, int? refreshIntervalInSec);

        /// <summary>
        /// Query the WinRM service to invoke the method in the specified Uri with the specified inputs.
        /// </summary>
        /// <param name="uri">Uri to invoke</param>
        /// <param name="method">Method to invoke</param>
        /// <param name="xmlInput">Input to the invoke in xml format</param>
        /// <param name="flags">Invoke flags</param>
        /// <returns>Result as xml string</returns>
        string WinRMInvoke(string uri, string method, string xmlInput, int flags);

        /// <summary>
        /// Query the WinRM service to invoke the method in the specified Uri with the specified inputs.
        /// </summary>
        /// <param name="uri">Uri to invoke</param>
        /// <param name="method">Method to invoke</param>
        /// <param name="xmlInput">Input to the invoke in xml format</param>
        /// <param name="flags">Invoke flags</param>
        /// <param name="timeout">Timeout in ms</param>
        /// <returns>Result as xml string</returns>
        string WinRMInvoke(string uri, string method, string xmlInput, int flags, int? timeout);

        /// <summary>
        /// Invalidate the given Wql query not to use the previously cached result.
        /// </summary>
        /// <param name="query">Wql query to invalidate</param>
        void InvalidateWinRMQueryCache(string query);
    }
}
