namespace HelpServiceTypeLib
{
    using System;
    using System.Runtime.InteropServices;

    // The interfaces and coclass interfaces below are named by the classes of this library and by
    // the remote-assistance connector, but no file held them. They carry only the members that
    // code calls. Their interface identifiers are not in the sources, so they are declared as
    // managed interfaces; the COM path that would use them cannot run on this platform.

    /// <summary>
    /// Help service: the remote user session list and the remote connection parameters. The
    /// DispIds are those of PCHServiceRealClass.
    /// </summary>
    public interface IPCHService
    {
        [DispId(0x08000040)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string RemoteConnectionParms([In, MarshalAs(UnmanagedType.BStr)] string bstrUserName, [In, MarshalAs(UnmanagedType.BStr)] string bstrDomainName, [In] int lSessionID, [In, MarshalAs(UnmanagedType.BStr)] string bstrUserHelpBlob);

        [DispId(0x08000041)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPCHCollection RemoteUserSessionInfo();
    }

    /// <summary>
    /// Coclass interface of the help service.
    /// </summary>
    public interface PCHServiceReal : IPCHService
    {
    }

    /// <summary>
    /// Collection returned by the help service; items are VARIANTs boxed to object.
    /// </summary>
    public interface IPCHCollection
    {
        int Count { get; }

        object this[int vIndex] { [return: MarshalAs(UnmanagedType.Struct)] get; }
    }

    public interface IPCHUtility
    {
    }

    public interface IPCHRemoteHelpContents
    {
    }

    public interface IPCHSEWrapperItem
    {
    }

    /// <summary>
    /// Coclass interface of the full-text search wrapper.
    /// </summary>
    public interface FullTextSearchWrapper : IPCHSEWrapperItem
    {
    }

    public interface IPCHSetOfHelpTopics
    {
    }

    public interface IPCHSecurityDescriptor
    {
    }

    public interface IPCHUpdate
    {
    }

    /// <summary>
    /// Coclass interface of the update object.
    /// </summary>
    public interface PCHUpdate : IPCHUpdate
    {
    }

    /// <summary>
    /// Coclass interface of the real update object.
    /// </summary>
    public interface PCHUpdateReal : IPCHUpdate
    {
    }

    public interface ISAFCabinet
    {
    }

    /// <summary>
    /// Coclass interface of the cabinet: its methods and its events.
    /// </summary>
    public interface SAFCabinet : ISAFCabinet, DSAFCabinetEvents_Event
    {
    }

    public interface ISAFDataCollection
    {
    }

    /// <summary>
    /// Coclass interface of the data collection: its methods and its events.
    /// </summary>
    public interface SAFDataCollection : ISAFDataCollection, DSAFDataCollectionEvents_Event
    {
    }

    /// <summary>
    /// Event interface of the cabinet. Adding or removing a handler on the COM object is routed to
    /// DSAFCabinetEvents_EventProvider, which advises a sink on the DSAFCabinetEvents connection
    /// point.
    /// </summary>
    [ComEventInterface(typeof(DSAFCabinetEvents), typeof(DSAFCabinetEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface DSAFCabinetEvents_Event
    {
        void add_onProgressFiles(DSAFCabinetEvents_onProgressFilesEventHandler NewDelegate);
        void remove_onProgressFiles(DSAFCabinetEvents_onProgressFilesEventHandler NewDelegate);
        void add_onProgressBytes(DSAFCabinetEvents_onProgressBytesEventHandler NewDelegate);
        void remove_onProgressBytes(DSAFCabinetEvents_onProgressBytesEventHandler NewDelegate);
        void add_onComplete(DSAFCabinetEvents_onCompleteEventHandler NewDelegate);
        void remove_onComplete(DSAFCabinetEvents_onCompleteEventHandler NewDelegate);
    }

    /// <summary>
    /// Event interface of the data collection, routed to DSAFDataCollectionEvents_EventProvider.
    /// </summary>
    [ComEventInterface(typeof(DSAFDataCollectionEvents), typeof(DSAFDataCollectionEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface DSAFDataCollectionEvents_Event
    {
        void add_onStatusChange(DSAFDataCollectionEvents_onStatusChangeEventHandler NewDelegate);
        void remove_onStatusChange(DSAFDataCollectionEvents_onStatusChangeEventHandler NewDelegate);
        void add_onProgress(DSAFDataCollectionEvents_onProgressEventHandler NewDelegate);
        void remove_onProgress(DSAFDataCollectionEvents_onProgressEventHandler NewDelegate);
        void add_onComplete(DSAFDataCollectionEvents_onCompleteEventHandler NewDelegate);
        void remove_onComplete(DSAFDataCollectionEvents_onCompleteEventHandler NewDelegate);
    }

    /// <summary>
    /// Union inside TYPEDESC: a pointer to the element TYPEDESC, a pointer to an ARRAYDESC, or an
    /// HREFTYPE, all at offset zero.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Pack=4)]
    public struct __MIDL_IOleAutomationTypes_0005
    {
        [FieldOffset(0)]
        public IntPtr lptdesc;
        [FieldOffset(0)]
        public IntPtr lpadesc;
        [FieldOffset(0)]
        public uint hreftype;
    }

    /// <summary>
    /// Union inside VARDESC: the instance offset or a pointer to the constant's VARIANT, both at
    /// offset zero.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Pack=4)]
    public struct __MIDL_IOleAutomationTypes_0006
    {
        [FieldOffset(0)]
        public uint oInst;
        [FieldOffset(0)]
        public IntPtr lpvarValue;
    }
}
