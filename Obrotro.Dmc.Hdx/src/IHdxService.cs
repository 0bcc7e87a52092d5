using Obrotro.Dmc.Common.Plugin;
using Obrotro.Dmc.WebService;

namespace Obrotro.Dmc.Hdx
{
    /// <summary>
    /// <see cref="IHdxService" /> contains the contract definition which is invoked by the DMC's Common Web Service Host Web Service
    /// </summary>
    /// <remarks>
    /// A logical one to one mapping must exist between the service contract methods and the custom PowerShell cmdlets
    /// </remarks>
    [Plugin]
    public interface IHdxService
    {
        /// <summary>
        /// Returns the data the summary view needs at startup, for the caller's locale.
        /// </summary>
        SummaryViewInitializationData GetSummaryViewInitializationData(string locale);

        /// <summary>
        /// Returns the startup data for the detailed view of one session. The session is located by
        /// farm, machine and session id, and sessionType takes the same VDI, RDS or IMA value as
        /// the other methods.
        /// </summary>
        DetailedViewInitializationData GetDetailedViewInitializationData(string locale, string siteOrFarmId, string machineId, string sessionId, string sessionType);

        /// <summary>
        /// Gets all of the meta data for a session
        /// A second call to the front end server is needed to determine the server side rendered urls
        /// </summary>
        /// <param name="siteOrFarmId">The unique identifier of the farm containing the session</param>
        /// <param name="machineId">The unique identifier of the machine containing the session</param>
        /// <param name="sessionId">The unique identifier of the session</param>
        /// <param name="sessionType">VDI, RDS or IMA session</param>
        /// <returns><see cref="SummaryData"/> contains the channel metadata and alerts</returns>
        SummaryData GetSummaryData(string siteOrFarmId, string machineId, string sessionId, string sessionType);

        /// <summary>
        /// Gets channel details for a session and a given channel
        /// Location can either be a front end or a FMA server
        /// </summary>
        /// <param name="siteOrFarmId">The unique identifier of the farm containing the session</param>
        /// <param name="machineId">The unique identifier of the machine containing the session</param>
        /// <param name="sessionId">The unique identifier of the session</param>
        /// <param name="sessionType">VDI, RDS or IMA session</param>
        /// <param name="channelId">The unique identifier of the channel</param>
        /// <returns>Session channel information</returns>
        ChannelDetailsData GetChannelDetails(string siteOrFarmId, string machineId, string sessionId, string sessionType, string channelId);

        /// <summary>
        /// Gets the system report URL from the front end server
        /// </summary>
        /// <param name="siteOrFarmId">The unique identifier of the farm containing the session</param>
        /// <param name="machineId">The unique identifier of the machine containing the session</param>
        /// <param name="sessionId">The unique identifier of the session</param>
        /// <param name="sessionType">VDI, RDS or IMA session</param>
        /// <returns>A URL (if available or N/A)</returns>
        string GetSystemReportUrl(string siteOrFarmId, string machineId, string sessionId, string sessionType);
    }
}
