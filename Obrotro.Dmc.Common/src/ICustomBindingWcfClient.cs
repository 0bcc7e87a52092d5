using System.Security.Principal;
using System.ServiceModel.Channels;

namespace Obrotro.Dmc.Common
{
    /// <summary>
    /// A WCF client whose address, binding and allowed impersonation level are set in code.
    /// </summary>
    public interface ICustomBindingWcfClient
    {
        /// <summary>
        /// Gets or sets the service address.
        /// </summary>
        string Address { get; set; }

        /// <summary>
        /// Gets or sets the binding.
        /// </summary>
        Binding Binding { get; set; }

        /// <summary>
        /// Gets or sets the impersonation level allowed to the service.
        /// </summary>
        TokenImpersonationLevel AllowedImpersonationLevel { get; set; }
    }
}
