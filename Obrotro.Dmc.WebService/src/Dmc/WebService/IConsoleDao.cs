namespace Obrotro.Dmc.WebService
{
    // Provide data access to the objects in the "common/console" namespace.
    public interface IConsoleDao
    {
        /// <summary>
        /// Get version data.
        /// </summary>
        VersionData GetVersionData();

        // Return the User Personalization based on logged user.
        UserPersonalizationData GetPersonalizationData();

        // Create a new view and associate it with the logged user (i.e. set ownership)
        ViewDefinition<T> CreateViewDefinition<T>(ViewDefinition<T> viewDefinition);

        // Update view properties.
        void UpdateViewDefinition<T>(ViewDefinition<T> viewDefinition);

        // Delete the view specified by the input view Id
        void DeleteViewDefinition<T>(string viewDefinitionId);

        // Create a new view and associate it with the logged user (i.e. set ownership)
        ConnectionsViewDefinition CreateConnectionsViewDefinition(ConnectionsViewDefinition viewDefinition);

        // Update view properties.
        void UpdateConnectionsViewDefinition(ConnectionsViewDefinition viewDefinition);

        // Delete the view specified by the input view Id
        void DeleteConnectionsViewDefinition(string viewDefinitionId);

        // Search in users list for list of users that begin with the token.
        System.Collections.ObjectModel.Collection<UserSearchResultData> SearchUsers(string token);
    }
}
