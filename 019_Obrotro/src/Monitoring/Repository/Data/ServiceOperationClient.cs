using System.Data.Services;
using System.Data.Services.Client;
using System.Data.Services.Common;
using System.CodeDom.Compiler;

namespace Obrotro.Monitoring.Repository.Data
{
    /// <summary>
    /// Wraps the data service context used to issue service operation requests.
    /// </summary>
    public class ServiceOperationClient
    {
        /// <summary>
        /// WCF Data Service client for issuing service operation requests.
        /// </summary>
        public DataServiceContext DataServiceContext { get; set; }

        /// <summary>
        ///  Initialize a new <see cref="ServiceOperationClient" /> instance
        /// </summary>
        public ServiceOperationClient(DataServiceContext dataServiceContext)
        {
            // The caller's context is shared, not copied, and a null one is accepted.
            this.DataServiceContext = dataServiceContext;
        }
    }
}
