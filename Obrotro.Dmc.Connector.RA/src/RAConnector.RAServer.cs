using System.Runtime.InteropServices;

namespace Obrotro.Dmc.Connector
{
    public partial class RAConnector
    {
        /// <summary>
        /// Coclass of the Vista+ Remote Assistance service; its CLSID is remoteAssistanceServiceClassId.
        /// </summary>
        [ComImport, Guid("3C3A70A7-A468-49B9-8ADA-28E11FCCAD5D")]
        private class RAServer
        {
        }
    }
}
