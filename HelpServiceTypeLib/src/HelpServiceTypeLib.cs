namespace HelpServiceTypeLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Marked ComVisible(false), so the delegate type itself is not exported to COM. Its parameter
    /// list matches DSAFCabinetEvents.onComplete, which lets the sink helper pass the arguments
    /// through unchanged, and MarshalAs(UnmanagedType.Error) carries hrRes as an HRESULT rather
    /// than a plain integer.
    /// </summary>
    [ComVisible(false)]
    public delegate void DSAFCabinetEvents_onCompleteEventHandler([MarshalAs(UnmanagedType.Interface)] SAFCabinet hcpcb, [MarshalAs(UnmanagedType.Error)] int hrRes);

    /// <summary>
    /// Same shape as DSAFCabinetEvents.onProgressBytes: the sender object, then the done and total
    /// counts, forwarded as received with no scaling or checks.
    /// </summary>
    [ComVisible(false)]
    public delegate void DSAFCabinetEvents_onProgressBytesEventHandler([MarshalAs(UnmanagedType.Interface)] SAFCabinet hcpcb, int lDone, int lTotal);

    /// <summary>
    /// Adds the BSTR file name ahead of the counts, in the same order as
    /// DSAFCabinetEvents.onProgressFiles, so no reordering is needed when forwarding.
    /// </summary>
    [ComVisible(false)]
    public delegate void DSAFCabinetEvents_onProgressFilesEventHandler([MarshalAs(UnmanagedType.Interface)] SAFCabinet hcpcb, [MarshalAs(UnmanagedType.BStr)] string bstrFile, int lDone, int lTotal);

    /// <summary>
    /// Mirrors DSAFDataCollectionEvents.onComplete and again marshals the result code as an
    /// HRESULT.
    /// </summary>
    [ComVisible(false)]
    public delegate void DSAFDataCollectionEvents_onCompleteEventHandler([MarshalAs(UnmanagedType.Interface)] SAFDataCollection pchdc, [MarshalAs(UnmanagedType.Error)] int hrRes);

    [ComVisible(false)]
    public delegate void DSAFDataCollectionEvents_onProgressEventHandler([MarshalAs(UnmanagedType.Interface)] SAFDataCollection pchdc, int lDone, int lTotal);

    /// <summary>
    /// lStatus is passed as a plain int with no enum type attached, unlike the tagSHT_STATUS
    /// parameter in the help-topics event.
    /// </summary>
    [ComVisible(false)]
    public delegate void DSAFDataCollectionEvents_onStatusChangeEventHandler([MarshalAs(UnmanagedType.Interface)] SAFDataCollection pchdc, int lStatus);

    /// <summary>
    /// A dispatch-only event interface: the source reaches implementations through IDispatch, so
    /// each method is found by its DispId, not by its position, and the DispIds must stay as
    /// declared for calls to land on the right method.
    /// </summary>
    [ComImport, Guid("833E4165-AFF7-4AC3-AAC2-9F24C1457BCE"), TypeLibType(0x1000), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface DPCHSEMgrEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x8040600)]
        void onProgress([In] int lDone, [In] int lTotal, [In, MarshalAs(UnmanagedType.BStr)] string bstrSEWrapperName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x8040601)]
        void onComplete([In] int lSucceeded);
        /// <summary>
        /// The completed item is delivered as IPCHSEWrapperItem, an interface that
        /// FullTextSearchWrapperClass also implements.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x8040602)]
        void onWrapperComplete([In, MarshalAs(UnmanagedType.Interface)] IPCHSEWrapperItem pIPCHSEWICompleted);
    }

    [ComImport, Guid("833E4113-AFF7-4AC3-AAC2-9F24C1457BCE"), TypeLibType(0x1000), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface DPCHSetOfHelpTopicsEvents
    {
        /// <summary>
        /// Unlike the other events, the error code here is an ordinary int with no HRESULT
        /// marshalling, and the status arrives as the tagSHT_STATUS type rather than as an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x8010680)]
        void onStatusChange([MarshalAs(UnmanagedType.Interface)] IPCHSetOfHelpTopics obj, tagSHT_STATUS lStatus, int hrErrorCode, [MarshalAs(UnmanagedType.BStr)] string bstrFile);
    }

    /// <summary>
    /// Relay object handed to the event source; each incoming call is forwarded to whichever
    /// delegate is set, and a call with no delegate set is dropped silently. One helper is created
    /// for each added handler. It holds only the delegate for the event it was added for, and it
    /// gets its own Advise call and its own cookie.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class DSAFCabinetEvents_SinkHelper : DSAFCabinetEvents
    {
        /// <summary>
        /// Each delegate field is public so that code adding handlers can set it directly; null
        /// means no handler, and the matching method then does nothing.
        /// </summary>
        public DSAFCabinetEvents_onCompleteEventHandler m_onCompleteDelegate = null;
        /// <summary>
        /// Holds the connection cookie for this helper. It stays 0 until assigned, and its value is
        /// what a later Unadvise needs to detach exactly this helper.
        /// </summary>
        public int m_dwCookie = 0;
        public DSAFCabinetEvents_onProgressBytesEventHandler m_onProgressBytesDelegate = null;
        public DSAFCabinetEvents_onProgressFilesEventHandler m_onProgressFilesDelegate = null;

        /// <summary>
        /// Internal, so only code in this assembly can create helpers.
        /// </summary>
        internal DSAFCabinetEvents_SinkHelper()
        {
        }

        public void onComplete(SAFCabinet hcpcb, int hrRes)
        {
            // The null test makes an event with no delegate set a no-op instead of a
            // NullReferenceException raised inside the COM callback.
            if (this.m_onCompleteDelegate != null)
            {
                this.m_onCompleteDelegate(hcpcb, hrRes);
            }
        }

        public void onProgressBytes(SAFCabinet hcpcb, int lDone, int lTotal)
        {
            if (this.m_onProgressBytesDelegate != null)
            {
                this.m_onProgressBytesDelegate(hcpcb, lDone, lTotal);
            }
        }

        public void onProgressFiles(SAFCabinet hcpcb, string bstrFile, int lDone, int lTotal)
        {
            if (this.m_onProgressFilesDelegate != null)
            {
                this.m_onProgressFilesDelegate(hcpcb, bstrFile, lDone, lTotal);
            }
        }
    }

    /// <summary>
    /// Same relay pattern as the cabinet helper, for data-collection events: hidden from type
    /// browsers, and with ClassInterface None COM sees only the implemented event interface.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class DSAFDataCollectionEvents_SinkHelper : DSAFDataCollectionEvents
    {
        /// <summary>
        /// Same cookie role as in the cabinet helper.
        /// </summary>
        public int m_dwCookie = 0;
        public DSAFDataCollectionEvents_onCompleteEventHandler m_onCompleteDelegate = null;
        public DSAFDataCollectionEvents_onProgressEventHandler m_onProgressDelegate = null;
        public DSAFDataCollectionEvents_onStatusChangeEventHandler m_onStatusChangeDelegate = null;

        internal DSAFDataCollectionEvents_SinkHelper()
        {
        }

        public void onComplete(SAFDataCollection pchdc, int hrRes)
        {
            if (this.m_onCompleteDelegate != null)
            {
                this.m_onCompleteDelegate(pchdc, hrRes);
            }
        }

        public void onProgress(SAFDataCollection pchdc, int lDone, int lTotal)
        {
            if (this.m_onProgressDelegate != null)
            {
                this.m_onProgressDelegate(pchdc, lDone, lTotal);
            }
        }

        /// <summary>
        /// Forwards the raw status integer unchanged, leaving its interpretation to the handler.
        /// </summary>
        public void onStatusChange(SAFDataCollection pchdc, int lStatus)
        {
            if (this.m_onStatusChangeDelegate != null)
            {
                this.m_onStatusChangeDelegate(pchdc, lStatus);
            }
        }
    }

    /// <summary>
    /// Methods are declared in a different order from the helper's implementation, which is
    /// harmless because dispatch goes by DispId.
    /// </summary>
    [ComImport, Guid("833E41A1-AFF7-4AC3-AAC2-9F24C1457BCE"), TypeLibType(0x1000), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface DSAFCabinetEvents
    {
        /// <summary>
        /// The runtime's COM interop layer supplies these bodies; no managed code stands behind
        /// them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x8020800)]
        void onProgressFiles([MarshalAs(UnmanagedType.Interface)] SAFCabinet hcpcb, [MarshalAs(UnmanagedType.BStr)] string bstrFile, int lDone, int lTotal);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x8020801)]
        void onProgressBytes([MarshalAs(UnmanagedType.Interface)] SAFCabinet hcpcb, int lDone, int lTotal);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x8020802)]
        void onComplete([MarshalAs(UnmanagedType.Interface)] SAFCabinet hcpcb, [MarshalAs(UnmanagedType.Error)] int hrRes);
    }

    [ComImport, Guid("833E4191-AFF7-4AC3-AAC2-9F24C1457BCE"), TypeLibType(0x1000), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface DSAFDataCollectionEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x8020500)]
        void onStatusChange([MarshalAs(UnmanagedType.Interface)] SAFDataCollection pchdc, int lStatus);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x8020501)]
        void onProgress([MarshalAs(UnmanagedType.Interface)] SAFDataCollection pchdc, int lDone, int lTotal);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x8020502)]
        void onComplete([MarshalAs(UnmanagedType.Interface)] SAFDataCollection pchdc, [MarshalAs(UnmanagedType.Error)] int hrRes);
    }

    /// <summary>
    /// ComImport with a Guid means that constructing this class asks COM to create the object with
    /// that class ID. Every extern method below is then a call into that COM object.
    /// </summary>
    [ComImport, Guid("833E4015-AFF7-4AC3-AAC2-9F24C1457BCE"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class FullTextSearchWrapperClass : IPCHSEWrapperItem, FullTextSearchWrapper
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x8040112)]
        public virtual extern void AddParam([In, MarshalAs(UnmanagedType.BStr)] string bstrParamName, [In, MarshalAs(UnmanagedType.Struct)] object varValue);
        /// <summary>
        /// Takes only the parameter name as a BSTR, with no value argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x8040114)]
        public virtual extern void DelParam([In, MarshalAs(UnmanagedType.BStr)] string bstrParamName);
        /// <summary>
        /// The result comes back as a VARIANT marshalled to object, so the caller must cast it to
        /// the type it expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x8040113)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetParam([In, MarshalAs(UnmanagedType.BStr)] string bstrParamName);
        /// <summary>
        /// Takes no arguments and returns an IPCHCollection interface pointer rather than a single
        /// value.
        /// </summary>
        [DispId(0x8040111), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IPCHCollection Param();
        /// <summary>
        /// The lStart and lEnd bounds go to the COM object as given; nothing on this side checks
        /// the range.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x8040110)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IPCHCollection Result([In] int lStart, [In] int lEnd);
    }
}
