using System;
using Obrotro.Console.HDXMonitor.Models.Providers;
using Obrotro.Dmc.Common.Utilities;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Obrotro.Dmc.WebService;
using Obrotro.Dmc.Hdx;

namespace Obrotro.Dmc.Hdx
{
    /// <summary>
    /// This class keeps track of metadata for the different HDX channels.
    /// Metadata contains information about the data collection class and
    /// output related information such as name, sort order, help 
    /// text and so forth.
    /// </summary>
    public sealed class ProviderInfo
    {
        /// <summary>
        /// Contains the list of VDI providers/endpoints. Dynamic channels please note that these providers only contain the providers for the statically known channels.
        /// </summary>
        static Dictionary<string, System.Type> vdiChannelProviders = new Dictionary<string, System.Type>()
        {
             { HDXDataProviderConstants.AdobeFlashDataProvider , typeof(AdobeFlashDataProvider) }
            ,{ HDXDataProviderConstants.AudioDataProviderXD, typeof(AudioDataProviderXD) }
            ,{ HDXDataProviderConstants.D3DDataProvider, typeof(D3DDataProvider) }
            ,{ HDXDataProviderConstants.GraphicsDataProvider, typeof(GraphicsDataProvider) }
            ,{ HDXDataProviderConstants.NetworkDataProvider, typeof(NetworkDataProvider) } 
            ,{ HDXDataProviderConstants.PrintingDataProvider, typeof(PrintingDataProvider) }
            ,{ HDXDataProviderConstants.ScannerDataProvider, typeof(ScannerDataProvider) }
            ,{ HDXDataProviderConstants.SmartCardDataProvider, typeof(SmartCardDataProvider) }
            ,{ HDXDataProviderConstants.USBDevicesDataProvider, typeof(USBDevicesDataProvider) }
            ,{ HDXDataProviderConstants.CDMDataProvider, typeof(CDMDataProvider) }
            ,{ HDXDataProviderConstants.WindowsMediaDataProvider, typeof(WindowsMediaDataProvider) }
            ,{ HDXDataProviderConstants.ThinwireDataProvider, typeof(ThinwireDataProvider) }
            ,{ HDXDataProviderConstants.VDADataProvider, typeof(VDADataProvider) }
        };

        /// <summary>
        /// Icon paths are built from IconUrlPath, a const, so they are fixed at compile time and
        /// the field order does not affect them.
        /// </summary>
        static Collection<ChannelMetaData> vdiChannelData = new Collection<ChannelMetaData>()
        {
              new ChannelMetaData(HDXDataProviderConstants.AdobeFlashDataProvider, AdobeFlashDataProvider.GetName, IconUrlPath + "Flash_Large.png")
            , new ChannelMetaData(HDXDataProviderConstants.AudioDataProviderXD, AudioDataProviderXD.GetName, IconUrlPath + "Audio_Large.png")
            , new ChannelMetaData(HDXDataProviderConstants.D3DDataProvider, D3DDataProvider.GetName, IconUrlPath + "Direct3D_Large.png")
            , new ChannelMetaData(HDXDataProviderConstants.GraphicsDataProvider, GraphicsDataProvider.GetName, IconUrlPath + "Graphics_Large.png")
            , new ChannelMetaData(HDXDataProviderConstants.NetworkDataProvider, NetworkDataProvider.GetName, IconUrlPath + "Network_Large.png")
            , new ChannelMetaData(HDXDataProviderConstants.PrintingDataProvider, PrintingDataProvider.GetName, IconUrlPath + "Printer_Large.png")
            , new ChannelMetaData(HDXDataProviderConstants.ScannerDataProvider,  ScannerDataProvider.GetName, IconUrlPath + "Scanner_Large.png")
            , new ChannelMetaData(HDXDataProviderConstants.SmartCardDataProvider, SmartCardDataProvider.GetName, IconUrlPath + "SmartCard_Large.png")
            , new ChannelMetaData(HDXDataProviderConstants.USBDevicesDataProvider, USBDevicesDataProvider.GetName, IconUrlPath + "USBDevices_Large.png")
            , new ChannelMetaData(HDXDataProviderConstants.CDMDataProvider, CDMDataProvider.GetName, IconUrlPath + "USBDrives_Large.png")
            , new ChannelMetaData(HDXDataProviderConstants.WindowsMediaDataProvider, WindowsMediaDataProvider.GetName, IconUrlPath + "WMedia_Large.png")
            , new ChannelMetaData(HDXDataProviderConstants.ThinwireDataProvider, ThinwireDataProvider.GetName, IconUrlPath + "GraphicsThinwireAdvanced_Large.png")
            , new ChannelMetaData(HDXDataProviderConstants.VDADataProvider, VDADataProvider.GetName, IconUrlPath + "VDA_Large.png")
        };

        /// <summary>
        /// Contains a list of providers that can be accessed through IIS and are thus ready to be installed on a system. Dynamic channels please note that these providers only contain the providers for the statically known channels.
        /// </summary>
        static Dictionary<string, System.Type> ibizaVdiChannelProviders = new Dictionary<string, System.Type>()
        {
             { HDXDataProviderConstants.AdobeFlashDataProvider , typeof(AdobeFlashDataProvider) }
            ,{ HDXDataProviderConstants.AudioDataProviderXD, typeof(AudioDataProviderXD) }
            ,{ HDXDataProviderConstants.D3DDataProvider, typeof(D3DDataProvider) }
            ,{ HDXDataProviderConstants.GraphicsDataProvider, typeof(GraphicsDataProvider) }
            ,{ HDXDataProviderConstants.NetworkDataProvider, typeof(NetworkDataProvider) } 
            ,{ HDXDataProviderConstants.PrintingDataProvider, typeof(PrintingDataProvider) }
            ,{ HDXDataProviderConstants.ScannerDataProvider, typeof(ScannerDataProvider) }
            ,{ HDXDataProviderConstants.SmartCardDataProvider, typeof(SmartCardDataProvider) }
            ,{ HDXDataProviderConstants.USBDevicesDataProvider, typeof(USBDevicesDataProvider) }
            ,{ HDXDataProviderConstants.CDMDataProvider, typeof(CDMDataProvider) }
            ,{ HDXDataProviderConstants.WindowsMediaDataProvider, typeof(WindowsMediaDataProvider) }
        };

        /// <summary>
        /// Contains a list of providers that can be accessed through IIS and are thus ready to be installed on a system. Dynamic channels please note that these providers only contain the providers for the statically known channels.
        /// </summary>
        static Collection<ChannelMetaData> ibizaVdiChannelsData = new Collection<ChannelMetaData>()
        {
              new ChannelMetaData(HDXDataProviderConstants.AdobeFlashDataProvider, AdobeFlashDataProvider.GetName, IconUrlPath + "Flash_Large.png")
            , new ChannelMetaData(HDXDataProviderConstants.AudioDataProviderXD, AudioDataProviderXD.GetName, IconUrlPath + "Audio_Large.png")
            , new ChannelMetaData(HDXDataProviderConstants.D3DDataProvider, D3DDataProvider.GetName, IconUrlPath + "Direct3D_Large.png")
            , new ChannelMetaData(HDXDataProviderConstants.GraphicsDataProvider, GraphicsDataProvider.GetName, IconUrlPath + "Graphics_Large.png")
            , new ChannelMetaData(HDXDataProviderConstants.NetworkDataProvider, NetworkDataProvider.GetName, IconUrlPath + "Network_Large.png")
            , new ChannelMetaData(HDXDataProviderConstants.PrintingDataProvider, PrintingDataProvider.GetName, IconUrlPath + "Printer_Large.png")
            , new ChannelMetaData(HDXDataProviderConstants.ScannerDataProvider,  ScannerDataProvider.GetName, IconUrlPath + "Scanner_Large.png")
            , new ChannelMetaData(HDXDataProviderConstants.SmartCardDataProvider, SmartCardDataProvider.GetName, IconUrlPath + "SmartCard_Large.png")
            , new ChannelMetaData(HDXDataProviderConstants.USBDevicesDataProvider, USBDevicesDataProvider.GetName, IconUrlPath + "USBDevices_Large.png")
            , new ChannelMetaData(HDXDataProviderConstants.CDMDataProvider, CDMDataProvider.GetName, IconUrlPath + "USBDrives_Large.png")
            , new ChannelMetaData(HDXDataProviderConstants.WindowsMediaDataProvider, WindowsMediaDataProvider.GetName, IconUrlPath + "WMedia_Large.png")
        };

        /// <summary>
        /// Contains a list of providers that can be accessed through IIS and are thus ready to be installed on a system. Dynamic channels please note that these providers only contain the providers for the statically known channels.
        /// </summary>
        static Dictionary<string, System.Type> rdsChannelProviders = new Dictionary<string, System.Type>()
        {
             { HDXDataProviderConstants.AdobeFlashDataProvider , typeof(AdobeFlashDataProvider) }
            ,{ HDXDataProviderConstants.AudioDataProviderXA, typeof(AudioDataProviderXA) }
            ,{ HDXDataProviderConstants.GraphicsDataProvider, typeof(GraphicsDataProvider) }
            ,{ HDXDataProviderConstants.NetworkDataProvider, typeof(NetworkDataProvider) } 
            ,{ HDXDataProviderConstants.PrintingDataProvider, typeof(PrintingDataProvider) }
            ,{ HDXDataProviderConstants.ScannerDataProvider, typeof(ScannerDataProvider) }
            ,{ HDXDataProviderConstants.SmartCardDataProvider, typeof(SmartCardDataProvider) }
            ,{ HDXDataProviderConstants.CDMDataProvider, typeof(CDMDataProvider) }
            ,{ HDXDataProviderConstants.WindowsMediaDataProvider, typeof(WindowsMediaDataProvider) }
            ,{ HDXDataProviderConstants.ThinwireDataProvider, typeof(ThinwireDataProvider) }
            ,{ HDXDataProviderConstants.VDADataProvider, typeof(VDADataProvider) }
        };

        static Collection<ChannelMetaData> rdsChannelData = new Collection<ChannelMetaData>()
        {
              new ChannelMetaData(HDXDataProviderConstants.AdobeFlashDataProvider, AdobeFlashDataProvider.GetName, IconUrlPath + "Flash_Large.png")
            , new ChannelMetaData(HDXDataProviderConstants.AudioDataProviderXA, AudioDataProviderXA.GetName, IconUrlPath + "Audio_Large.png")
            , new ChannelMetaData(HDXDataProviderConstants.GraphicsDataProvider, GraphicsDataProvider.GetName, IconUrlPath + "Graphics_Large.png")
            , new ChannelMetaData(HDXDataProviderConstants.NetworkDataProvider, NetworkDataProvider.GetName, IconUrlPath + "Network_Large.png")
            , new ChannelMetaData(HDXDataProviderConstants.PrintingDataProvider, PrintingDataProvider.GetName, IconUrlPath + "Printer_Large.png")
            , new ChannelMetaData(HDXDataProviderConstants.ScannerDataProvider,  ScannerDataProvider.GetName, IconUrlPath + "Scanner_Large.png")
            , new ChannelMetaData(HDXDataProviderConstants.SmartCardDataProvider, SmartCardDataProvider.GetName, IconUrlPath + "SmartCard_Large.png")
            , new ChannelMetaData(HDXDataProviderConstants.CDMDataProvider, CDMDataProvider.GetName, IconUrlPath + "USBDrives_Large.png")
            , new ChannelMetaData(HDXDataProviderConstants.WindowsMediaDataProvider, WindowsMediaDataProvider.GetName, IconUrlPath + "WMedia_Large.png")
            , new ChannelMetaData(HDXDataProviderConstants.ThinwireDataProvider, ThinwireDataProvider.GetName, IconUrlPath + "GraphicsThinwireAdvanced_Large.png")
            , new ChannelMetaData(HDXDataProviderConstants.VDADataProvider, VDADataProvider.GetName, IconUrlPath + "VDA_Large.png")
        };

        /// <summary>
        /// Contains a list of providers that can be accessed through IIS and are thus ready to be installed on a system. Dynamic channels please note that these providers only contain the providers for the statically known channels.
        /// </summary>
        static Dictionary<string, System.Type> xaChannelProviders = new Dictionary<string, System.Type>()
        {
             { HDXDataProviderConstants.AdobeFlashDataProvider , typeof(AdobeFlashDataProvider) }
            ,{ HDXDataProviderConstants.AudioDataProviderXA, typeof(AudioDataProviderXA) }
            ,{ HDXDataProviderConstants.GraphicsDataProvider, typeof(GraphicsDataProvider) }
            ,{ HDXDataProviderConstants.NetworkDataProvider, typeof(NetworkDataProvider) } 
            ,{ HDXDataProviderConstants.PrintingDataProvider, typeof(PrintingDataProvider) }
            ,{ HDXDataProviderConstants.ScannerDataProvider, typeof(ScannerDataProvider) }
            ,{ HDXDataProviderConstants.SmartCardDataProvider, typeof(SmartCardDataProvider) }
            ,{ HDXDataProviderConstants.CDMDataProvider, typeof(CDMDataProvider) }
            ,{ HDXDataProviderConstants.WindowsMediaDataProvider, typeof(WindowsMediaDataProvider) }
        };

        /// <summary>
        /// The XA set additionally omits the Thinwire and VDA channels that RDS includes.
        /// </summary>
        static Collection<ChannelMetaData> xaChannelData = new Collection<ChannelMetaData>()
        {
              new ChannelMetaData(HDXDataProviderConstants.AdobeFlashDataProvider, AdobeFlashDataProvider.GetName, IconUrlPath + "Flash_Large.png")
            , new ChannelMetaData(HDXDataProviderConstants.AudioDataProviderXA, AudioDataProviderXA.GetName, IconUrlPath + "Audio_Large.png")
            , new ChannelMetaData(HDXDataProviderConstants.GraphicsDataProvider, GraphicsDataProvider.GetName, IconUrlPath + "Graphics_Large.png")
            , new ChannelMetaData(HDXDataProviderConstants.NetworkDataProvider, NetworkDataProvider.GetName, IconUrlPath + "Network_Large.png")
            , new ChannelMetaData(HDXDataProviderConstants.PrintingDataProvider, PrintingDataProvider.GetName, IconUrlPath + "Printer_Large.png")
            , new ChannelMetaData(HDXDataProviderConstants.ScannerDataProvider,  ScannerDataProvider.GetName, IconUrlPath + "Scanner_Large.png")
            , new ChannelMetaData(HDXDataProviderConstants.SmartCardDataProvider, SmartCardDataProvider.GetName, IconUrlPath + "SmartCard_Large.png")
            , new ChannelMetaData(HDXDataProviderConstants.CDMDataProvider, CDMDataProvider.GetName, IconUrlPath + "USBDrives_Large.png")
            , new ChannelMetaData(HDXDataProviderConstants.WindowsMediaDataProvider, WindowsMediaDataProvider.GetName, IconUrlPath + "WMedia_Large.png")
        };


        const string IconUrlPath = "/Director/Plugin/Icons/";
        /// <summary>
        /// Small alert icons are keyed by channel id and cover every id from all four sets,
        /// including both audio variants, so a lookup for any listed channel succeeds. The paths
        /// are written in full rather than built from IconUrlPath, so changing that const does not
        /// move these icons.
        /// </summary>
        static Dictionary<string, string> alertIcons = new Dictionary<string, string>()
        {
            //Flash
             { HDXDataProviderConstants.AdobeFlashDataProvider, "/Director/Plugin/Icons/Flash_small.png" }

            //HDX Audio
            ,{ HDXDataProviderConstants.AudioDataProviderXA, "/Director/Plugin/Icons/Audio_small.png" }
            ,{ HDXDataProviderConstants.AudioDataProviderXD, "/Director/Plugin/Icons/Audio_small.png" }

            //D3D 
            ,{ HDXDataProviderConstants.D3DDataProvider, "/Director/Plugin/Icons/Direct3D_small.png" }

            //Graphics
            ,{ HDXDataProviderConstants.GraphicsDataProvider, "/Director/Plugin/Icons/Graphics_small.png" }

            //Network
            ,{ HDXDataProviderConstants.NetworkDataProvider, "/Director/Plugin/Icons/Network_small.png" }

            //Printer
            ,{ HDXDataProviderConstants.PrintingDataProvider, "/Director/Plugin/Icons/Printer_small.png" }

            //Scanner
            ,{ HDXDataProviderConstants.ScannerDataProvider, "/Director/Plugin/Icons/Scanner_small.png" }

            //Smart cards
            ,{ HDXDataProviderConstants.SmartCardDataProvider, "/Director/Plugin/Icons/SmartCards_small.png" }

            //USB Devices
            ,{ HDXDataProviderConstants.USBDevicesDataProvider, "/Director/Plugin/Icons/USBDevices_small.png" }

            //CDM 
            ,{ HDXDataProviderConstants.CDMDataProvider, "/Director/Plugin/Icons/USBDrives_small.png" }

            //Windows Media
            ,{ HDXDataProviderConstants.WindowsMediaDataProvider, "/Director/Plugin/Icons/WMedia_small.png" }

            //Thinwire
            ,{ HDXDataProviderConstants.ThinwireDataProvider, "/Director/Plugin/Icons/GraphicsThinwireAdvanced_Small.png" }

            //VDAVersion
            ,{ HDXDataProviderConstants.VDADataProvider, "/Director/Plugin/Icons/VDA_Small.png" }
        };

        /// <summary>
        /// Channel ids used as keys in every table here and in DetailedProviderInfo; each value
        /// equals its constant's name.
        /// </summary>
        internal static class HDXDataProviderConstants
        {
            // Specific channel constants needed inside web service.
            internal const string AdobeFlashDataProvider = "AdobeFlashDataProvider";
            internal const string AudioDataProviderXD = "AudioDataProviderXD";
            internal const string AudioDataProviderXA = "AudioDataProviderXA";
            internal const string D3DDataProvider = "D3DDataProvider";
            internal const string GraphicsDataProvider = "GraphicsDataProvider";
            internal const string NetworkDataProvider = "NetworkDataProvider";
            internal const string PrintingDataProvider = "PrintingDataProvider";
            internal const string ScannerDataProvider = "ScannerDataProvider";
            internal const string SmartCardDataProvider = "SmartCardDataProvider";
            internal const string USBDevicesDataProvider = "USBDevicesDataProvider";
            internal const string CDMDataProvider = "CDMDataProvider";
            internal const string WindowsMediaDataProvider = "WindowsMediaDataProvider";
            internal const string ThinwireDataProvider = "ThinwireDataProvider";
            internal const string VDADataProvider = "VDADataProvider";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProviderInfo"/> class.
        /// </summary>
        private ProviderInfo()
        {
        }

        /// <summary>
        /// Gets the VDI channels.
        /// </summary>
        /// <value>
        /// The VDI channels.
        /// </value>
        public static Dictionary<string, System.Type> VdiChannels
        {
            get
            {
                return vdiChannelProviders;
            }
        }

        /// <summary>
        /// Gets the VDI channel metadata.
        /// </summary>
        /// <value>
        /// The VDI channel data.
        /// </value>
        public static Collection<ChannelMetaData> VdiChannelMetadata
        {
            get
            {
                return vdiChannelData;
            }
        }

        /// <summary>
        /// Gets the RDS channels.
        /// </summary>
        /// <value>
        /// The RDS channels.
        /// </value>
        public static Dictionary<string, System.Type> RdsChannels
        {
            get
            {
                return rdsChannelProviders;
            }
        }

        /// <summary>
        /// Gets the RDS channel metadata.
        /// </summary>
        /// <value>
        /// The RDS channel data.
        /// </value>
        public static Collection<ChannelMetaData> RdsChannelMetadata
        {
            get
            {
                return rdsChannelData;
            }
        }

        /// <summary>
        /// Gets the xa channels.
        /// </summary>
        /// <value>
        /// The xa channels.
        /// </value>
        public static Dictionary<string, System.Type> XAChannels
        {
            get
            {
                return xaChannelProviders;
            }
        }

        /// <summary>
        /// Gets the xa channel metadata.
        /// </summary>
        /// <value>
        /// The xa channel data.
        /// </value>
        public static Collection<ChannelMetaData> XAChannelMetadata
        {
            get
            {
                return xaChannelData;
            }
        }


        /// <summary>
        /// Gets the channel alert icons.
        /// </summary>
        /// <value>
        /// The channel alert icons.
        /// </value>
        public static Dictionary<string, string> ChannelAlertIcons
        {
            get
            {
                return alertIcons;
            }
        }

        /// <summary>
        /// Gets the ibiza VDI channels.
        /// </summary>
        /// <value>
        /// The ibiza VDI channels.
        /// </value>
        public static Dictionary<string, System.Type> IbizaVdiChannels
        {
            get
            {
                return ibizaVdiChannelProviders;
            }
        }

        /// <summary>
        /// Gets the Ibiza VDI channels data.
        /// </summary>
        /// <value>
        /// The Ibiza VDI channels data.
        /// </value>
        public static Collection<ChannelMetaData> IbizaVdiChannelsMetadata
        {
            get
            {
                return ibizaVdiChannelsData;
            }
        }

        /// <summary>
        /// Method to determine the version based provider to use for the given agent version, for vda channels
        /// </summary>
        /// <param name="vdaAgentVersion"></param>
        /// <returns></returns>
        public static Dictionary<string, System.Type> GetVdiChannelProviders(Version vdaAgentVersion)
        {
            if (VersionUtil.IsVersionCompatible(vdaAgentVersion))
            {
                return VdiChannels;
            }

            return IbizaVdiChannels;
        }

        /// <summary>
        /// Method to determine the version based metadata to use for the given agent version, for vda channels
        /// </summary>
        /// <param name="vdaAgentVersion"></param>
        /// <returns></returns>
        public static Collection<ChannelMetaData> GetVdiChannelsMetadata(Version vdaAgentVersion)
        {
            if (VersionUtil.IsVersionCompatible(vdaAgentVersion))
            {
                return VdiChannelMetadata;
            }

            return IbizaVdiChannelsMetadata;
        }

        /// <summary>
        /// Method to determine the version based provider type to use for the given channelId and agent version, for vda channels
        /// </summary>
        /// <param name="channelId"></param>
        /// <param name="vdaAgentVersion"></param>
        /// <returns></returns>
        public static Type GetVdiChannelProviderType(string channelId, Version vdaAgentVersion)
        {
            if (VersionUtil.IsVersionCompatible(vdaAgentVersion))
            {
                return VdiChannels.ContainsKey(channelId) ? VdiChannels[channelId] : null;
            }

            System.Type providerType;

            if (IbizaVdiChannels.TryGetValue(channelId, out providerType))
            {
                return providerType;
            }

            return null;
        }

    }
}
