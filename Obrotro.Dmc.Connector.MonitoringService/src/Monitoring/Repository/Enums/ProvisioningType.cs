namespace Obrotro.Monitoring.Repository.Enums
{
    public enum ProvisioningType
    {
        //Unknown = Catalog was discovered by Monitoring, indicating that this is most likely a manually provisioned catalog.
        //Note that some provisioned catalogs from earlier Product versions may be incorrectly indicated as Unknown until they are
        //processed by Monitoring.
        Unknown = 0,
        //MCS = Machine Creation Service provisioning
        MCS = 1,
        //PVS = Provisioning Server provisioning
        PVS = 2,
        /// <summary>
        /// Manual is the only value without a comment of its own. The comment on Unknown already
        /// covers catalogs that are most likely provisioned manually.
        /// </summary>
        Manual = 3
    }
}
