/*
 * Builds a full serializable description of a farm server by extending the dynamic machine record
 * with farm, zone, operating system label, organizational unit, version and hotfix names. One
 * constructor takes these values ready-made; the other derives them from a server object, its
 * hotfix array and its load, handing server and load to the base constructor first. GetOSType
 * turns the server's OS version, bitness and service pack into a single label.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Obrotro.Dmc.Vda.Command;
using Obrotro.XenApp.Commands;
using Version = System.Version;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class IMAMachineCompleteData : IMAMachineDynamicData
    {
        public IMAMachineCompleteData()
        {
        }

        /// <summary>
        /// Copies the given values as they stand; because no base constructor is named, the
        /// parameterless base constructor runs and base fields keep their defaults.
        /// </summary>
        public IMAMachineCompleteData(string farmName, string zoneName, string osType, string organizationalUnit,
            string xenAppVersion, Collection<string> hotfixesInstalled)
        {
            FarmName = farmName;
            ZoneName = zoneName;
            OSType = osType;
            OrganizationalUnit = organizationalUnit;
            XenAppVersion = xenAppVersion;
            HotfixesInstalled = hotfixesInstalled;
        }

        public IMAMachineCompleteData(string farmId, string farmName, XAServer server, string organizationalUnit,
            XAServerHotfix[] serverHotFix, XAServerLoad serverLoad)
            : base(farmId, server, serverLoad)
        {
            FarmName = farmName;
            ZoneName = server.ZoneName;
            // The label combines the version lookup with the 64-bit flag and the service pack
            // string.
            OSType = GetOSType(server.OSVersion, server.Is64Bit, server.OSServicePack);
            OrganizationalUnit = organizationalUnit;
            XenAppVersion = server.ObrotroVersion.ToString();
            // Starts an empty collection and appends each hotfix name in array order, so an empty
            // array gives an empty collection and repeated names stay repeated.
            HotfixesInstalled = new Collection<string>();
            Array.ForEach(serverHotFix, hotfix => HotfixesInstalled.Add(hotfix.HotfixName));
        }

        [DataMember]
        public string FarmName { get; set; }

        [DataMember]
        public string ZoneName { get; set; }

        [DataMember]
        public string OSType { get; set; }

        [DataMember]
        public string OrganizationalUnit { get; set; }

        [DataMember]
        public string XenAppVersion { get; set; }

        [DataMember]
        public Collection<string> HotfixesInstalled { get; set; }

        #region OSVersion helper Function

        /// <summary>
        /// Looks the major and minor version up in a fixed table for majors 4, 5 and 6. Then
        /// appends " x64" only when is64Bit is true, with null counting as false, and appends the
        /// service pack after a space when it is non-empty. Example: version 6.1, is64Bit true,
        /// pack "Service Pack 1" gives "Windows Server 2008 R2 x64 Service Pack 1".
        /// </summary>
        private static string GetOSType(Version version, bool? is64Bit, string servicePack)
        {
            string osType = null;
            switch (version.Major)
            {
                case 4:
                    switch (version.Minor)
                    {
                        case 0:
                            osType = "Windows NT 4.0";
                            break;
                        case 10:
                            osType = "Windows 98";
                            break;
                        case 90:
                            osType = "Windows Me";
                            break;
                    }
                    break;
                case 5:
                    switch (version.Minor)
                    {
                        case 0:
                            osType = "Windows 2000";
                            break;
                        case 1:
                            osType = "Windows XP";
                            break;
                        case 2:
                            osType = "Windows Server 2003 R2";
                            break;
                    }
                    break;
                case 6:
                    switch (version.Minor)
                    {
                        case 0:
                            osType = "Windows Server 2008";
                            break;
                        case 1:
                            osType = "Windows Server 2008 R2";
                            break;
                        case 2:
                            osType = "Windows Server 2012";
                            break;
                    }
                    break;
            }
            // Null here means no table entry matched, for example 6.3 or 10.0. The framework's
            // OperatingSystem text is used instead, with platform Win32Windows for major 4 or
            // below and Win32NT otherwise.
            if (osType == null)
            {
                var operatingSystem = new OperatingSystem(version.Major <= 4 ? PlatformID.Win32Windows : PlatformID.Win32NT,
                    version);
                osType = operatingSystem.ToString();
            }
            if (is64Bit.HasValue && is64Bit.Value)
                osType += " x64";
            if (!string.IsNullOrEmpty(servicePack))
                osType += " " + servicePack;
            return osType;
        }

        #endregion OSVersion helper Function
    }
}
