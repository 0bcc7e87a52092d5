namespace Obrotro.Dmc.WebService
{
    // Provide data access to the objects in the "common/console" namespace.
    public interface ICommonConsoleDao
    {
        // Return the virtual resources of the specified user.
        UserVirtualResourcesData GetUserVirtualResources(string userId);

        // Return users additional resource for IMA.
        UserAdditionalResourcesAvailabilityForIMA GetUserAdditionalResourcesAvailabilityForIMA(string userId, string farmId, string machineId, string sessionId);

        // Return users additional resource avilability for FMA.
        UserAdditionalResourcesAvailabilityForFMA GetUserAdditionalResourcesAvailabilityForFMA(string userId, string siteId, string deliveryGroupId, string machineId, string sessionId);

        // Abort the retrieval of the user's virtual resources.
        void AbortUserVirtualResourcesRetrieval(string userId);
    }
}
