namespace Obrotro.XenApp.Commands
{
    using System.Runtime.Serialization;

    /// <summary>
    /// A folder an administrator holds privileges on (XAAdministrator.FolderPrivileges).
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="AdministratorFolder", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Commands")]
    public partial class AdministratorFolder
    {
    }
}
