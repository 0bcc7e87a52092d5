namespace Obrotro.Monitoring.Repository.Enums
{
    /// <summary>
    /// Zero is Unknown. The comments below say that only None lets machines spin up, so Unknown and
    /// Preparing both hold them back.
    /// </summary>
    public enum PvdStateCode
    {
        Unknown = 0,
        /*  None means that Monitoring has discovered that all provisioned machines within a Machine Catalog
        * are of write-cache type. Consolidation needn't wait and should spin them up.
         */ 
        None = 1,
        /*
         *  The write-cache type for the machines within a Machine Catalog is RAM cache to disk overflow and the
         *  BDM disk is not yet available. Monitoring should spin-up machines from such catalogs only after this state
         *  changes to None.
         */ 
        Preparing = 2
       
    }
}
