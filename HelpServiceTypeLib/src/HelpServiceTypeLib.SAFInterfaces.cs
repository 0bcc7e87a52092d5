/*
 * Declares COM interop views of help-service objects: incidents and incident items, an enumeration
 * of vendor and product registrations, remote desktop connection data, and session records. Each
 * interface is ComImport and dual, so callers can reach members through the vtable or late-bound
 * through IDispatch using the DispId values. Text crosses the boundary as BSTR, object handles as
 * IUnknown or IDispatch, and optional arguments as VARIANT. ConnectRemoteDesktop on
 * ISAFRemoteDesktopConnection returns an ISAFRemoteConnectionData, which in turn hands out
 * IPCHCollection results for users and sessions.
 */
using System;
using System.Runtime.InteropServices;

namespace HelpServiceTypeLib
{
    /// <summary>
    /// The GUID must equal the interface ID the COM server registers, or the cast from a COM object
    /// to this interface fails. For a ComImport dual interface, member declaration order fixes the
    /// vtable slots, so members must not be reordered, added or removed here.
    /// </summary>
    [ComImport]
    [Guid("833E4183-AFF7-4AC3-AAC2-9F24C1457BCE")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISAFIncident
    {
        /// <summary>
        /// Read-only and returned as an IDispatch pointer, so callers receive a late-bound object
        /// rather than a typed interface.
        /// </summary>
        [DispId(134349568)]
        object Misc { [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// This and the next two properties have only setters, so the values can be passed in but
        /// not read back through this interface; each is marshalled as a raw IUnknown.
        /// </summary>
        [DispId(134349569)]
        object SelfHelpTrace { [param: In][param: MarshalAs(UnmanagedType.IUnknown)] set; }

        [DispId(134349570)]
        object MachineHistory { [param: In][param: MarshalAs(UnmanagedType.IUnknown)] set; }

        [DispId(134349571)]
        object MachineSnapshot { [param: In][param: MarshalAs(UnmanagedType.IUnknown)] set; }

        [DispId(134349572)]
        string ProblemDescription { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(134349573)]
        string ProductName { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(134349574)]
        string ProductID { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(134349575)]
        string UserName { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(134349576)]
        tagEUploadType UploadType { get; [param: In] set; }

        [DispId(134349577)]
        string IncidentXSL { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(134349578)]
        bool RCRequested { get; [param: In] set; }

        [DispId(134349579)]
        bool RCTicketEncrypted { get; [param: In] set; }

        [DispId(134349580)]
        string RCTicket { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(134349581)]
        string StartPage { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// The stream argument is passed as IUnknown, so any object exposing a COM stream can be
        /// supplied; SaveToStream hands one back the same way.
        /// </summary>
        [DispId(134349584)]
        void LoadFromStream([MarshalAs(UnmanagedType.IUnknown)] object punkStm);

        [DispId(134349585)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object SaveToStream();

        [DispId(134349586)]
        void Load([MarshalAs(UnmanagedType.BStr)] string bstrFilename);

        [DispId(134349587)]
        void Save([MarshalAs(UnmanagedType.BStr)] string bstrFilename);

        [DispId(134349588)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object GetXMLAsStream();

        [DispId(134349589)]
        void GetXML([MarshalAs(UnmanagedType.BStr)] string bstrFilename);

        /// <summary>
        /// Its DispId is higher than those of the three Load methods that follow, but its position
        /// here, not its DispId, sets its vtable slot, so it must stay between GetXML and
        /// LoadFromXMLStream.
        /// </summary>
        [DispId(134349593)]
        void CloseRemoteAssistanceIncident();

        [DispId(134349590)]
        void LoadFromXMLStream([MarshalAs(UnmanagedType.IUnknown)] object punkStm);

        [DispId(134349591)]
        void LoadFromXMLFile([MarshalAs(UnmanagedType.BStr)] string bstrFilename);

        [DispId(134349592)]
        void LoadFromXMLString([MarshalAs(UnmanagedType.BStr)] string bstrXMLBlob);
    }

    /// <summary>
    /// Same dual ComImport rules as ISAFIncident: the GUID and the member order must match the
    /// server's interface definition.
    /// </summary>
    [ComImport]
    [Guid("833E4182-AFF7-4AC3-AAC2-9F24C1457BCE")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISAFIncidentItem
    {
        [DispId(134349312)]
        string DisplayString { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(134349313)]
        string URL { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(134349314)]
        string Progress { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(134349315)]
        string XMLDataFile { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// XMLBlob sits after XMLDataFile in declaration order even though its DispId comes after
        /// CreationTime's, so the order shown is the vtable order.
        /// </summary>
        [DispId(134349320)]
        string XMLBlob { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// DateTime on a COM interface is marshalled as an OLE DATE value; the three time
        /// properties are read-only.
        /// </summary>
        [DispId(134349316)]
        DateTime CreationTime { get; }

        [DispId(134349317)]
        DateTime ChangedTime { get; }

        [DispId(134349318)]
        DateTime ClosedTime { get; }

        /// <summary>
        /// ComAliasName only records the type library's type name for the enum; it does not change
        /// how the value is marshalled.
        /// </summary>
        [DispId(134349319)]
        [ComAliasName("HelpServiceTypeLib.IncidentStatusEnum")]
        IncidentStatusEnum Status { [return: ComAliasName("HelpServiceTypeLib.IncidentStatusEnum")] get; }

        /// <summary>
        /// Marshalled as a typed interface pointer in both directions, unlike the IUnknown-typed
        /// objects on ISAFIncident.
        /// </summary>
        [DispId(134349328)]
        IPCHSecurityDescriptor Security { [return: MarshalAs(UnmanagedType.Interface)] get; [param: In][param: MarshalAs(UnmanagedType.Interface)] set; }

        [DispId(134349329)]
        string Owner { [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(134349344)]
        void CloseIncidentItem();

        [DispId(134349345)]
        void DeleteIncidentItem();
    }

    /// <summary>
    /// All data properties are read-only. EOF, MoveFirst and MoveNext give the interface the shape
    /// of a forward cursor, so the vendor and product fields read back depend on where MoveFirst
    /// and MoveNext have left that cursor.
    /// </summary>
    [ComImport]
    [Guid("833E4180-AFF7-4AC3-AAC2-9F24C1457BCE")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISAFReg
    {
        /// <summary>
        /// bool on a COM interface member is marshalled as VARIANT_BOOL by default.
        /// </summary>
        [DispId(134348800)]
        bool EOF { get; }

        [DispId(134348801)]
        string VendorID { [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(134348802)]
        string ProductID { [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(134348803)]
        string VendorName { [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(134348804)]
        string ProductName { [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(134348805)]
        string ProductDescription { [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(134348806)]
        string VendorIcon { [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(134348807)]
        string SupportUrl { [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(134348808)]
        string PublicKey { [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(134348809)]
        string UserAccount { [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(134348816)]
        void MoveFirst();

        [DispId(134348817)]
        void MoveNext();
    }

    /// <summary>
    /// Builds connection parameters and lists users and sessions on a named server.
    /// </summary>
    [ComImport]
    [Guid("833E41AB-AFF7-4AC3-AAC2-9F24C1457BCE")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISAFRemoteConnectionData
    {
        /// <summary>
        /// Takes server, user and domain names, a session number and a help blob, and returns the
        /// resulting parameter string as a BSTR.
        /// </summary>
        [DispId(134351616)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ConnectionParms([In, MarshalAs(UnmanagedType.BStr)] string bstrServerName, [In, MarshalAs(UnmanagedType.BStr)] string bstrUserName, [In, MarshalAs(UnmanagedType.BStr)] string bstrDomainName, [In] int lSessionID, [In, MarshalAs(UnmanagedType.BStr)] string bstrUserHelpBlob);

        [DispId(134351633)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPCHCollection Users();

        /// <summary>
        /// Both arguments are VARIANTs marked Optional, so late-bound callers may leave either one
        /// out; from C# they can be passed as Type.Missing.
        /// </summary>
        [DispId(134351634)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPCHCollection Sessions([In, Optional, MarshalAs(UnmanagedType.Struct)] object vUserName, [In, Optional, MarshalAs(UnmanagedType.Struct)] object vDomainName);

        [DispId(134351636)]
        bool ModemConnected([In, MarshalAs(UnmanagedType.BStr)] string bstrServerName);
    }

    /// <summary>
    /// Its single method returns an ISAFRemoteConnectionData for the named server.
    /// </summary>
    [ComImport]
    [Guid("833E41AC-AFF7-4AC3-AAC2-9F24C1457BCE")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISAFRemoteDesktopConnection
    {
        [DispId(134351360)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISAFRemoteConnectionData ConnectRemoteDesktop([In, MarshalAs(UnmanagedType.BStr)] string ServerName);
    }

    /// <summary>
    /// Every property here is readable and writable, so a session record can be filled in by the
    /// caller as well as read.
    /// </summary>
    [ComImport]
    [Guid("833E41AA-AFF7-4AC3-AAC2-9F24C1457BCE")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISAFSession
    {
        /// <summary>
        /// Exposed here as an unsigned 32-bit value, whereas ConnectionParms takes its session
        /// number as a signed int, so a caller passing one to the other must convert it.
        /// </summary>
        [DispId(134352144)]
        uint SessionID { get; [param: In] set; }

        [DispId(134352145)]
        [ComAliasName("HelpServiceTypeLib.SessionStateEnum")]
        SessionStateEnum SessionState { [return: ComAliasName("HelpServiceTypeLib.SessionStateEnum")] get; [param: In] [param: ComAliasName("HelpServiceTypeLib.SessionStateEnum")] set; }

        [DispId(134352146)]
        string DomainName { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(134352147)]
        string UserName { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
    }
}
