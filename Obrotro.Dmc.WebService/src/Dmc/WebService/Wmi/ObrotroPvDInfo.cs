namespace Obrotro.Dmc.WebService.Wmi
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Marks that a VDA has a personal vDisk; returned only when the machine reports one.
    /// </summary>
    [DataContract]
    public class ObrotroPvDInfo
    {
    }
}
