using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Obrotro.Console.HDXMonitor.Models.CSharp;
using Obrotro.Console.HDXMonitor.Models.DataAccess;

namespace Obrotro.Console.HDXMonitor.Models.Providers
{
    /// <summary>
    /// Flash redirection: class Obrotro_Hdx_Flash, one instance per session.
    /// </summary>
    public class AdobeFlashDataProvider : BaseDataProvider
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AdobeFlashDataProvider"/> class.
        /// </summary>
        public AdobeFlashDataProvider()
            : base("Obrotro_Hdx_Flash", 30)
        {
            Define("Component_State", "Flash redirection", true, new AlertRule(AlertCondition.EqualTo, "Disabled", AlertLevel.Hint, "Flash redirection is disabled; Flash content is rendered on the server.", false));
            Define("Component_Version", "Flash version", true);
        }

        /// <summary>
        /// Gets the channel name.
        /// </summary>
        /// <returns>The name.</returns>
        public static string GetName()
        {
            return "Flash";
        }

        /// <summary>
        /// Gets the Flash data of a session.
        /// </summary>
        /// <param name="sessionId">The session id.</param>
        /// <returns>The data, or null when the session has none.</returns>
        public AdobeFlashRecord GetRecord(uint? sessionId)
        {
            BaseDataObject record = sessionId.HasValue ? GetSessionRecords(sessionId.Value).FirstOrDefault() : null;
            return record == null ? null : new AdobeFlashRecord { ServerSideContentFetching = GetStrings(record, "ServerSideContentFetching") };
        }
    }

    /// <summary>
    /// The Flash data of a session.
    /// </summary>
    public class AdobeFlashRecord
    {
        /// <summary>
        /// Gets or sets the URLs whose content the server fetches and renders.
        /// </summary>
        public List<string> ServerSideContentFetching { get; set; }
    }

    /// <summary>
    /// Audio of a desktop session: class Obrotro_Hdx_Audio, one instance per audio device and one
    /// with DeviceID 0 for the session itself.
    /// </summary>
    public class AudioDataProviderXD : BaseDataProvider
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AudioDataProviderXD"/> class.
        /// </summary>
        public AudioDataProviderXD()
            : base(AudioData.ClassName, 30)
        {
            AudioData.Define(this);
        }

        /// <summary>
        /// Gets the channel name.
        /// </summary>
        /// <returns>The name.</returns>
        public static string GetName()
        {
            return "Audio";
        }

        /// <summary>
        /// Gets the audio devices of every session.
        /// </summary>
        /// <returns>The devices.</returns>
        public List<AudioDataXD> GetRecords()
        {
            return Records.Select(r => new AudioDataXD { SessionID = GetUInt(r, SessionIdMember) ?? 0, DeviceID = AudioData.GetDeviceId(r), Component_Device_Name = GetText(r, "Component_Device_Name") }).ToList();
        }

        /// <summary>
        /// Gets the attributes of an audio device.
        /// </summary>
        /// <param name="sessionId">The session id.</param>
        /// <param name="deviceId">The device id.</param>
        /// <returns>The attributes; none for an unknown device.</returns>
        public ProviderAttributeInfo[] GetDeviceAttributes(uint sessionId, int deviceId)
        {
            return GetItemAttributes(Records.FirstOrDefault(r => GetUInt(r, SessionIdMember) == sessionId && AudioData.GetDeviceId(r) == deviceId));
        }

        /// <summary>
        /// Gets the instance of the session itself (DeviceID 0).
        /// </summary>
        /// <param name="sessionId">The session id.</param>
        /// <returns>The instances.</returns>
        protected override IEnumerable<BaseDataObject> GetSessionRecords(uint sessionId)
        {
            return base.GetSessionRecords(sessionId).Where(r => AudioData.GetDeviceId(r) <= 0);
        }
    }

    /// <summary>
    /// Audio of a farm (XA) session; the same data as <see cref="AudioDataProviderXD"/>.
    /// </summary>
    public class AudioDataProviderXA : BaseDataProvider
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AudioDataProviderXA"/> class.
        /// </summary>
        public AudioDataProviderXA()
            : base(AudioData.ClassName, 30)
        {
            AudioData.Define(this);
        }

        /// <summary>
        /// Gets the channel name.
        /// </summary>
        /// <returns>The name.</returns>
        public static string GetName()
        {
            return "Audio";
        }

        /// <summary>
        /// Gets the audio devices of every session.
        /// </summary>
        /// <returns>The devices.</returns>
        public List<AudioDataXA> GetRecords()
        {
            return Records.Select(r => new AudioDataXA { SessionID = GetUInt(r, SessionIdMember) ?? 0, DeviceID = AudioData.GetDeviceId(r), Component_Device_Name = GetText(r, "Component_Device_Name") }).ToList();
        }

        /// <summary>
        /// Gets the attributes of an audio device.
        /// </summary>
        /// <param name="sessionId">The session id.</param>
        /// <param name="deviceId">The device id.</param>
        /// <returns>The attributes; none for an unknown device.</returns>
        public ProviderAttributeInfo[] GetDeviceAttributes(uint sessionId, int deviceId)
        {
            return GetItemAttributes(Records.FirstOrDefault(r => GetUInt(r, SessionIdMember) == sessionId && AudioData.GetDeviceId(r) == deviceId));
        }

        /// <summary>
        /// Gets the instance of the session itself (DeviceID 0).
        /// </summary>
        /// <param name="sessionId">The session id.</param>
        /// <returns>The instances.</returns>
        protected override IEnumerable<BaseDataObject> GetSessionRecords(uint sessionId)
        {
            return base.GetSessionRecords(sessionId).Where(r => AudioData.GetDeviceId(r) <= 0);
        }
    }

    /// <summary>
    /// What the two audio providers share.
    /// </summary>
    internal static class AudioData
    {
        /// <summary>
        /// The WMI class.
        /// </summary>
        internal const string ClassName = "Obrotro_Hdx_Audio";

        /// <summary>
        /// Defines the audio values.
        /// </summary>
        /// <param name="provider">The provider.</param>
        internal static void Define(BaseDataProvider provider)
        {
            provider.Define("Component_State", "Audio redirection", true, new AlertRule(AlertCondition.EqualTo, "Disabled", AlertLevel.Hint, "Audio redirection is disabled.", false));
            provider.Define("Component_Quality", "Audio quality", true);
            provider.Define("Component_Bandwidth", "Audio bandwidth (Kbps)", false, new AlertRule(AlertCondition.Above, "1000", AlertLevel.Warning, "Audio uses {0} Kbps, more than {1} Kbps.", false));
            provider.DefineItem("Component_Device_Name", "Device name");
            provider.DefineItem("Component_Format", "Format");
            provider.DefineItem("Component_State", "State");
        }

        /// <summary>
        /// Reads the device id of an instance; 0 when there is none.
        /// </summary>
        /// <param name="record">The instance.</param>
        /// <returns>The device id.</returns>
        internal static int GetDeviceId(BaseDataObject record)
        {
            bool found;
            int id;
            object value = record.GetPropertyValue("DeviceID", typeof(string), out found);
            return found && int.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Integer, CultureInfo.InvariantCulture, out id) ? id : 0;
        }
    }

    /// <summary>
    /// An audio device of a desktop session.
    /// </summary>
    public class AudioDataXD
    {
        /// <summary>
        /// Gets or sets the session id.
        /// </summary>
        public uint SessionID { get; set; }

        /// <summary>
        /// Gets or sets the device id; 0 is the session itself.
        /// </summary>
        public int DeviceID { get; set; }

        /// <summary>
        /// Gets or sets the device name.
        /// </summary>
        public string Component_Device_Name { get; set; }
    }

    /// <summary>
    /// An audio device of a farm session.
    /// </summary>
    public class AudioDataXA
    {
        /// <summary>
        /// Gets or sets the session id.
        /// </summary>
        public uint SessionID { get; set; }

        /// <summary>
        /// Gets or sets the device id; 0 is the session itself.
        /// </summary>
        public int DeviceID { get; set; }

        /// <summary>
        /// Gets or sets the device name.
        /// </summary>
        public string Component_Device_Name { get; set; }
    }

    /// <summary>
    /// Direct3D: class Obrotro_Hdx_Direct3D, one instance per session.
    /// </summary>
    public class D3DDataProvider : BaseDataProvider
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="D3DDataProvider"/> class.
        /// </summary>
        public D3DDataProvider()
            : base("Obrotro_Hdx_Direct3D", 30)
        {
            Define("Component_State", "Direct3D redirection", true, new AlertRule(AlertCondition.EqualTo, "Disabled", AlertLevel.Hint, "Direct3D redirection is disabled.", false));
            Define("Component_HardwareAcceleration", "Hardware acceleration", true, new AlertRule(AlertCondition.EqualTo, bool.FalseString, AlertLevel.Hint, "Direct3D is rendered without hardware acceleration.", false));
        }

        /// <summary>
        /// Gets the channel name.
        /// </summary>
        /// <returns>The name.</returns>
        public static string GetName()
        {
            return "Direct3D";
        }
    }

    /// <summary>
    /// Graphics: class Obrotro_Hdx_Graphics, one instance per session.
    /// </summary>
    public class GraphicsDataProvider : BaseDataProvider
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GraphicsDataProvider"/> class.
        /// </summary>
        public GraphicsDataProvider()
            : base("Obrotro_Hdx_Graphics", 5)
        {
            Define("Component_Codec", "Codec", true);
            Define("Component_FramesPerSecond", "Frames per second", true,
                new AlertRule(AlertCondition.Below, "5", AlertLevel.Error, "The session shows {0} frames per second, fewer than {1}.", false),
                new AlertRule(AlertCondition.Below, "15", AlertLevel.Warning, "The session shows {0} frames per second, fewer than {1}.", false));
            Define("Component_ColorDepth", "Color depth", false);
        }

        /// <summary>
        /// Gets the channel name.
        /// </summary>
        /// <returns>The name.</returns>
        public static string GetName()
        {
            return "Graphics";
        }
    }

    /// <summary>
    /// Network: the ICA session performance counters of the current session, sampled on each
    /// performance counter collection.
    /// </summary>
    public class NetworkDataProvider : BaseDataProvider
    {
        /// <summary>
        /// The counters read.
        /// </summary>
        internal static readonly string[] Counters = { "LatencyLastRecorded", "LatencySessionAverage", "InputSessionBandwidth", "OutputSessionBandwidth" };

        /// <summary>
        /// Initializes a new instance of the <see cref="NetworkDataProvider"/> class.
        /// </summary>
        public NetworkDataProvider()
            : base(null, 1)
        {
            Define("LatencyLastRecorded", "Latency (ms)", true,
                new AlertRule(AlertCondition.Above, "500", AlertLevel.Error, "The latency of the session is {0} ms, more than {1} ms.", true),
                new AlertRule(AlertCondition.Above, "250", AlertLevel.Warning, "The latency of the session is {0} ms, more than {1} ms.", true));
            Define("LatencySessionAverage", "Average latency (ms)", false,
                new AlertRule(AlertCondition.Above, "250", AlertLevel.Warning, "The average latency of the session is {0} ms, more than {1} ms.", true));
            Define("OutputSessionBandwidth", "Output bandwidth (bps)", true);
            Define("InputSessionBandwidth", "Input bandwidth (bps)", false);
        }

        /// <summary>
        /// Gets the channel name.
        /// </summary>
        /// <returns>The name.</returns>
        public static string GetName()
        {
            return "Network";
        }

        /// <summary>
        /// Takes the sample of the current session from the last counter snapshot as the data;
        /// the data is kept while the session or its counters are not known.
        /// </summary>
        public override void MergeNewDataPoints()
        {
            uint? sessionId = Manager.CurrentSessionID;
            string sessionName = Manager.CurrentSessionName;
            IPerfCountersAccessor counters = Manager.PerfCountersAccessor;
            if (!sessionId.HasValue || sessionName == null || !counters.Loaded(sessionName))
            {
                return;
            }

            DataPoint point = new DataPoint();
            point.Set(SessionIdMember, sessionId.Value);
            foreach (string counter in Counters)
            {
                point.Set(counter, counters.NextValue(counter, sessionName).ToString(CultureInfo.InvariantCulture));
            }

            SetRecords(new List<BaseDataObject> { point });
        }

        /// <summary>
        /// Takes a counter snapshot and a first sample. The provider stays unloaded while the
        /// snapshot has no counters of the session.
        /// </summary>
        internal override void Load()
        {
            Manager.CollectPerformanceCountersData();
            MergeNewDataPoints();
        }
    }

    /// <summary>
    /// Printing: class Obrotro_Hdx_Printer, one instance per printer mapped into a session.
    /// </summary>
    public class PrintingDataProvider : BaseDataProvider
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PrintingDataProvider"/> class.
        /// </summary>
        public PrintingDataProvider()
            : base("Obrotro_Hdx_Printer", 30)
        {
            Define("PrinterCount", "Mapped printers", true);
        }

        /// <summary>
        /// Gets the channel name.
        /// </summary>
        /// <returns>The name.</returns>
        public static string GetName()
        {
            return "Printing";
        }

        /// <summary>
        /// Gets the printers of the current session by printer name.
        /// </summary>
        public Dictionary<string, PrinterInfo> Printers
        {
            get
            {
                Dictionary<string, PrinterInfo> printers = new Dictionary<string, PrinterInfo>();
                foreach (BaseDataObject record in GetCurrentSessionRecords())
                {
                    PrinterInfo printer = new PrinterInfo { Name = GetText(record, "Name"), Caption = GetText(record, "Caption") };
                    // Printers without a name are kept under a key of their own.
                    printers[printer.Name ?? ("#" + printers.Count.ToString(CultureInfo.InvariantCulture))] = printer;
                }

                return printers;
            }
        }

        /// <summary>
        /// Gives the session one record with the number of its printers.
        /// </summary>
        /// <param name="sessionId">The session id.</param>
        /// <returns>The record.</returns>
        protected override IEnumerable<BaseDataObject> GetSessionRecords(uint sessionId)
        {
            return CountSessionRecords(sessionId, "PrinterCount");
        }
    }

    /// <summary>
    /// A printer mapped into a session.
    /// </summary>
    public class PrinterInfo
    {
        /// <summary>
        /// Gets or sets the printer name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the name shown to the user.
        /// </summary>
        public string Caption { get; set; }
    }

    /// <summary>
    /// Scanners: class Obrotro_Hdx_Scanner, one instance per session.
    /// </summary>
    public class ScannerDataProvider : BaseDataProvider
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ScannerDataProvider"/> class.
        /// </summary>
        public ScannerDataProvider()
            : base("Obrotro_Hdx_Scanner", 30)
        {
            Define("Component_State", "Scanner redirection", true, new AlertRule(AlertCondition.EqualTo, "Disabled", AlertLevel.Hint, "Scanner redirection is disabled.", false));
            Define("Component_Scanners", "Redirected scanners", true);
        }

        /// <summary>
        /// Gets the channel name.
        /// </summary>
        /// <returns>The name.</returns>
        public static string GetName()
        {
            return "Scanner";
        }
    }

    /// <summary>
    /// Smart cards: class Obrotro_Hdx_SmartCard, one instance per card reader of a session.
    /// </summary>
    public class SmartCardDataProvider : BaseDataProvider
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SmartCardDataProvider"/> class.
        /// </summary>
        public SmartCardDataProvider()
            : base("Obrotro_Hdx_SmartCard", 30)
        {
            Define("ReaderCount", "Smart card readers", true);
            DefineItem("Component_State", "State");
            DefineItem("Component_CardInserted", "Card inserted");
        }

        /// <summary>
        /// Gets the channel name.
        /// </summary>
        /// <returns>The name.</returns>
        public static string GetName()
        {
            return "Smart card";
        }

        /// <summary>
        /// Gets the card readers of every session.
        /// </summary>
        /// <returns>The readers.</returns>
        public List<SmartCardData> GetRecords()
        {
            return Records.Select(r => new SmartCardData { SessionID = GetUInt(r, SessionIdMember) ?? 0, Component_ReaderName = GetText(r, "Component_ReaderName") }).ToList();
        }

        /// <summary>
        /// Gets the attributes of a card reader.
        /// </summary>
        /// <param name="sessionId">The session id.</param>
        /// <param name="readerName">The reader name.</param>
        /// <returns>The attributes; none for an unknown reader.</returns>
        public ProviderAttributeInfo[] GetDeviceAttributes(uint sessionId, string readerName)
        {
            return GetItemAttributes(Records.FirstOrDefault(r => GetUInt(r, SessionIdMember) == sessionId && GetText(r, "Component_ReaderName") == readerName));
        }

        /// <summary>
        /// Gives the session one record with the number of its readers.
        /// </summary>
        /// <param name="sessionId">The session id.</param>
        /// <returns>The record.</returns>
        protected override IEnumerable<BaseDataObject> GetSessionRecords(uint sessionId)
        {
            return CountSessionRecords(sessionId, "ReaderCount");
        }
    }

    /// <summary>
    /// A card reader of a session.
    /// </summary>
    public class SmartCardData
    {
        /// <summary>
        /// Gets or sets the session id.
        /// </summary>
        public uint SessionID { get; set; }

        /// <summary>
        /// Gets or sets the reader name.
        /// </summary>
        public string Component_ReaderName { get; set; }
    }

    /// <summary>
    /// USB devices: class Obrotro_Hdx_Usb (one instance per session, with its redirection rules)
    /// and class Obrotro_Hdx_UsbDevice (one instance per device of a session).
    /// </summary>
    public class USBDevicesDataProvider : BaseDataProvider
    {
        /// <summary>
        /// The WMI class of the devices.
        /// </summary>
        private const string DeviceClassName = "Obrotro_Hdx_UsbDevice";

        /// <summary>
        /// The devices last read.
        /// </summary>
        private List<BaseDataObject> devices = new List<BaseDataObject>();

        /// <summary>
        /// Initializes a new instance of the <see cref="USBDevicesDataProvider"/> class.
        /// </summary>
        public USBDevicesDataProvider()
            : base("Obrotro_Hdx_Usb", 30)
        {
            Define("Component_State", "USB redirection", true, new AlertRule(AlertCondition.EqualTo, "Disabled", AlertLevel.Hint, "USB redirection is disabled.", false));
            Define("Component_DeviceCount", "Redirected devices", true);
        }

        /// <summary>
        /// Gets the channel name.
        /// </summary>
        /// <returns>The name.</returns>
        public static string GetName()
        {
            return "USB devices";
        }

        /// <summary>
        /// Gets the devices of the current session: device name and device type.
        /// </summary>
        public Dictionary<string, string> Devices
        {
            get
            {
                uint? sessionId = Manager.CurrentSessionID;
                Dictionary<string, string> result = new Dictionary<string, string>();
                List<BaseDataObject> current;
                lock (devices)
                {
                    current = new List<BaseDataObject>(devices);
                }

                foreach (BaseDataObject device in current.Where(d => sessionId.HasValue && GetUInt(d, SessionIdMember) == sessionId.Value))
                {
                    string name = GetText(device, "Component_DeviceName");
                    if (name != null)
                    {
                        result[name] = GetText(device, "Component_DeviceType") ?? string.Empty;
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Gets the USB data of a session.
        /// </summary>
        /// <param name="sessionId">The session id.</param>
        /// <returns>The data, or null when the session has none.</returns>
        public USBDataRecord GetRecord(uint? sessionId)
        {
            BaseDataObject record = sessionId.HasValue ? GetSessionRecords(sessionId.Value).FirstOrDefault() : null;
            return record == null ? null : new USBDataRecord { RedirectionRules = GetStrings(record, "RedirectionRules") };
        }

        /// <summary>
        /// Reads the sessions and then the devices.
        /// </summary>
        internal override void Load()
        {
            List<BaseDataObject> sessions = Query(ClassName, null);
            List<BaseDataObject> newDevices = Query(DeviceClassName, null);
            lock (devices)
            {
                devices = newDevices;
            }

            SetRecords(sessions);
        }
    }

    /// <summary>
    /// The USB data of a session.
    /// </summary>
    public class USBDataRecord
    {
        /// <summary>
        /// Gets or sets the redirection rules, each "ACTION: condition # comment".
        /// </summary>
        public IEnumerable<string> RedirectionRules { get; set; }
    }

    /// <summary>
    /// The kinds of client drive.
    /// </summary>
    public enum CDMDriveType
    {
        /// <summary>
        /// A CD or DVD drive (WMI drive type 5).
        /// </summary>
        CDDrive,

        /// <summary>
        /// A fixed disk (WMI drive type 3).
        /// </summary>
        HardDrive,

        /// <summary>
        /// A removable drive (WMI drive type 2).
        /// </summary>
        ThumbDrive
    }

    /// <summary>
    /// A client drive mapped into a session.
    /// </summary>
    public class CDMDriveInfo
    {
        /// <summary>
        /// Gets or sets the drive name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the volume label.
        /// </summary>
        public string VolumeLabel { get; set; }

        /// <summary>
        /// Gets or sets the kind of drive.
        /// </summary>
        public CDMDriveType CDMDriveType { get; set; }
    }

    /// <summary>
    /// Client drives: class Obrotro_Hdx_ClientDrive, one instance per drive mapped into a
    /// session, with the drive type numbers of Win32_LogicalDisk.
    /// </summary>
    public class CDMDataProvider : BaseDataProvider
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CDMDataProvider"/> class.
        /// </summary>
        public CDMDataProvider()
            : base("Obrotro_Hdx_ClientDrive", 30)
        {
            Define("DriveCount", "Mapped client drives", true);
        }

        /// <summary>
        /// Gets the channel name.
        /// </summary>
        /// <returns>The name.</returns>
        public static string GetName()
        {
            return "Client drives";
        }

        /// <summary>
        /// Gets the removable drives of the current session.
        /// </summary>
        public List<CDMDriveInfo> ThumbDrives
        {
            get { return GetDrives(2, CDMDriveType.ThumbDrive); }
        }

        /// <summary>
        /// Gets the fixed drives of the current session.
        /// </summary>
        public List<CDMDriveInfo> HardDrives
        {
            get { return GetDrives(3, CDMDriveType.HardDrive); }
        }

        /// <summary>
        /// Gets the CD drives of the current session.
        /// </summary>
        public List<CDMDriveInfo> CDDrives
        {
            get { return GetDrives(5, CDMDriveType.CDDrive); }
        }

        /// <summary>
        /// Gives the session one record with the number of its drives.
        /// </summary>
        /// <param name="sessionId">The session id.</param>
        /// <returns>The record.</returns>
        protected override IEnumerable<BaseDataObject> GetSessionRecords(uint sessionId)
        {
            return CountSessionRecords(sessionId, "DriveCount");
        }

        /// <summary>
        /// Gets the drives of the current session of one WMI drive type.
        /// </summary>
        /// <param name="driveType">The WMI drive type.</param>
        /// <param name="kind">The kind given to the drives.</param>
        /// <returns>The drives.</returns>
        private List<CDMDriveInfo> GetDrives(uint driveType, CDMDriveType kind)
        {
            return GetCurrentSessionRecords()
                .Where(r => GetUInt(r, "DriveType") == driveType)
                .Select(r => new CDMDriveInfo { Name = GetText(r, "Name"), VolumeLabel = GetText(r, "VolumeLabel"), CDMDriveType = kind })
                .ToList();
        }
    }

    /// <summary>
    /// Windows Media: class Obrotro_Hdx_WindowsMedia, one instance per session.
    /// </summary>
    public class WindowsMediaDataProvider : BaseDataProvider
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WindowsMediaDataProvider"/> class.
        /// </summary>
        public WindowsMediaDataProvider()
            : base("Obrotro_Hdx_WindowsMedia", 30)
        {
            Define("Component_State", "Windows Media redirection", true, new AlertRule(AlertCondition.EqualTo, "Disabled", AlertLevel.Hint, "Windows Media redirection is disabled.", false));
            Define("Component_Codec", "Codec", true);
            Define("Component_ServerRendering", "Server-side rendering", false, new AlertRule(AlertCondition.EqualTo, bool.TrueString, AlertLevel.Warning, "Windows Media content is rendered on the server.", false));
        }

        /// <summary>
        /// Gets the channel name.
        /// </summary>
        /// <returns>The name.</returns>
        public static string GetName()
        {
            return "Windows Media";
        }
    }

    /// <summary>
    /// Thinwire display: class Obrotro_Hdx_Thinwire, one instance per monitor of a session.
    /// </summary>
    public class ThinwireDataProvider : BaseDataProvider
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ThinwireDataProvider"/> class.
        /// </summary>
        public ThinwireDataProvider()
            : base("Obrotro_Hdx_Thinwire", 5)
        {
            Define("MonitorCount", "Monitors", true);
            DefineItem("Component_Width", "Width");
            DefineItem("Component_Height", "Height");
            DefineItem("Component_Encoder", "Encoder");
        }

        /// <summary>
        /// Gets the channel name.
        /// </summary>
        /// <returns>The name.</returns>
        public static string GetName()
        {
            return "Thinwire";
        }

        /// <summary>
        /// Gets the monitors of every session.
        /// </summary>
        /// <returns>The monitors.</returns>
        public List<ThinwireData> GetRecords()
        {
            return Records.Select(r => new ThinwireData { SessionID = GetUInt(r, SessionIdMember) ?? 0, Component_MonitorID = GetUInt(r, "Component_MonitorID") ?? 0 }).ToList();
        }

        /// <summary>
        /// Gets the attributes of a monitor.
        /// </summary>
        /// <param name="sessionId">The session id.</param>
        /// <param name="monitorId">The monitor id.</param>
        /// <returns>The attributes; none for an unknown monitor.</returns>
        public ProviderAttributeInfo[] GetMonitorAttributes(uint sessionId, uint monitorId)
        {
            return GetItemAttributes(Records.FirstOrDefault(r => GetUInt(r, SessionIdMember) == sessionId && GetUInt(r, "Component_MonitorID") == monitorId));
        }

        /// <summary>
        /// Gives the session one record with the number of its monitors.
        /// </summary>
        /// <param name="sessionId">The session id.</param>
        /// <returns>The record.</returns>
        protected override IEnumerable<BaseDataObject> GetSessionRecords(uint sessionId)
        {
            return CountSessionRecords(sessionId, "MonitorCount");
        }
    }

    /// <summary>
    /// A monitor of a session.
    /// </summary>
    public class ThinwireData
    {
        /// <summary>
        /// Gets or sets the session id.
        /// </summary>
        public uint SessionID { get; set; }

        /// <summary>
        /// Gets or sets the monitor id.
        /// </summary>
        public uint Component_MonitorID { get; set; }
    }

    /// <summary>
    /// The agent's components: class Obrotro_Hdx_Component, one instance per installed component
    /// of the machine.
    /// </summary>
    public class VDADataProvider : BaseDataProvider
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VDADataProvider"/> class.
        /// </summary>
        public VDADataProvider()
            : base("Obrotro_Hdx_Component", 30)
        {
            Define("ComponentCount", "Installed components", true);
        }

        /// <summary>
        /// Gets the channel name.
        /// </summary>
        /// <returns>The name.</returns>
        public static string GetName()
        {
            return "VDA versions";
        }

        /// <summary>
        /// Gets the installed components.
        /// </summary>
        public List<VDAComponent> Components
        {
            get { return Records.Select(r => new VDAComponent { Name = GetText(r, "Name"), Version = GetText(r, "Version") }).ToList(); }
        }

        /// <summary>
        /// Gives every session one record with the number of components of the machine.
        /// </summary>
        /// <param name="sessionId">The session id.</param>
        /// <returns>The record.</returns>
        protected override IEnumerable<BaseDataObject> GetSessionRecords(uint sessionId)
        {
            DataPoint count = new DataPoint();
            count.Set(SessionIdMember, sessionId);
            count.Set("ComponentCount", Records.Count);
            return new[] { count };
        }
    }

    /// <summary>
    /// An installed component of the agent.
    /// </summary>
    public class VDAComponent
    {
        /// <summary>
        /// Gets or sets the component name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the version.
        /// </summary>
        public string Version { get; set; }
    }
}
