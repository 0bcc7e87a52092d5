namespace Obrotro.Dmc.Config.Tool
{
    /// <summary>
    /// Defines the <see cref="CommandConstant" />
    /// </summary>
    public sealed class CommandConstant
    {
        /// <summary>
        /// Defines the BrokerCommand
        /// </summary>
        public const string BrokerCommand = "DDC";

        /// <summary>
        /// Defines the XenAppCommand
        /// </summary>
        public const string XenAppCommand = "XENAPP";

        /// <summary>
        /// Defines the RemoveCommand
        /// </summary>
        public const string RemoveCommand = "REMOVE";

        /// <summary>
        /// Defines the UpgradeCommand
        /// </summary>
        public const string UpgradeCommand = "UPGRADE";

        /// <summary>
        /// Defines the SiteCommand
        /// </summary>
        public const string SiteCommand = "SITE";

        /// <summary>
        /// Defines the UninstallCommand
        /// </summary>
        public const string UninstallCommand = "UNINSTALL";

        /// <summary>
        /// Defines the DefaultCommand
        /// </summary>
        public const string DefaultCommand = "DEFAULT";

        /// <summary>
        /// Defines the DefaultSiteName
        /// </summary>
        public const string DefaultSiteName = "Director";

        /// <summary>
        /// Defines the CreateSiteGroupsCommand
        /// </summary>
        public const string CreateSiteGroupsCommand = "CREATESITEGROUPS";

        /// <summary>
        /// Defines the DisableHdxCommand
        /// </summary>
        public const string DisableHdxCommand = "DISABLEHDX";

        /// <summary>
        /// Defines the WebConfigFile
        /// </summary>
        public const string WebConfigFile = "web.config";

        /// <summary>
        /// Defines the ConfigFolder
        /// </summary>
        public const string ConfigFolder = "Config";

        /// <summary>
        /// Defines the StateFolder
        /// </summary>
        public const string StateFolder = "State";

        /// <summary>
        /// Defines the UserDataFolder
        /// </summary>
        public const string UserDataFolder = "UserData";

        /// <summary>
        /// Defines the RegisterDotNetCommand
        /// </summary>
        public const string RegisterDotNetCommand = "REGISTERDOTNET";

        /// <summary>
        /// Defines the ConfigureNetScalerInsightCommand
        /// </summary>
        public const string ConfigureNetScalerInsightCommand = "CONFIGNETSCALER";

        /// <summary>
        /// Defines the UnConfigureNetScalerInsightCommand
        /// </summary>
        public const string UnConfigureNetScalerInsightCommand = "UNCONFIGNETSCALER";

        /// <summary>
        /// The XenDesktop AutoDiscovery Key
        /// </summary>
        public const string XenDesktopAutoDiscoveryKey = "Service.AutoDiscoveryAddresses";

        /// <summary>
        /// The XenApp AutoDiscovery Key
        /// </summary>
        public const string XenAppAutoDiscoveryKey = "Service.AutoDiscoveryAddressesXA";

        /// <summary>
        /// Defines the RemoteAssistanceCommand
        /// </summary>
        public const string RemoteAssistanceCommand = "ENABLERA";

        /// <summary>
        /// The CentralConfigurationAddressFormat
        /// </summary>
        public const string CentralConfigurationAddressFormat = "Connector.CentralConfiguration.AddressFormat";

        /// <summary>
        /// The GlobalSearchMaxResults
        /// </summary>
        public const string UIGlobalSearchMaxResults = "UI.GlobalSearchMaxResults";

        /// <summary>
        /// The GlobalMachineSearchMaxResults
        /// </summary>
        public const string UIGlobalMachineSearchMaxResults = "UI.GlobalMachineSearchMaxResults";

        /// <summary>
        /// Prevents a default instance of the <see cref="CommandConstant"/> class from being created.
        /// </summary>
        CommandConstant()
        {
        }
    }
}
