namespace Obrotro.XenApp.Commands
{
    using System.Runtime.Serialization;

    /// <summary>
    /// An alternate profile of a streamed application (XAApplication.AlternateProfiles).
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="AlternateProfile", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Commands")]
    public class AlternateProfile
    {
    }
}
