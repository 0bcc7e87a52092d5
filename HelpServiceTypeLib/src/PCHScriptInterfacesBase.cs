/*
 * Declares .NET interop definitions for a set of COM automation classes, plus the OLE Automation
 * structures and enums their interfaces use. Creating one of the classes with new activates the
 * COM object registered under its Guid. Each extern InternalCall method is forwarded by the
 * runtime to the matching interface member, and MarshalAs attributes fix how strings, VARIANTs and
 * interface pointers cross the boundary. DispIds let late-bound callers reach the same members by
 * number. The two event-source classes take delegates through add_/remove_ methods that connect to
 * the COM event interface named in ComSourceInterfaces. The structs use sequential layout with
 * fixed packing so fields land at native offsets, and the enums carry native numbers set by
 * position or explicitly.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using HelpServiceTypeLib;

namespace HelpServiceTypeLib {
	#region PCHScriptInterfacesBase class

	/// <summary>
	/// ClassInterfaceType.None exposes no class interface, so callers reach the members through
	/// IPCHService or PCHServiceReal. FCanCreate marks the class as creatable, and new activates
	/// the COM object registered under the Guid above.
	/// </summary>
	[ComImport]
	[Guid("833E4011-AFF7-4AC3-AAC2-9F24C1457BCE")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class PCHServiceRealClass : IPCHService, PCHServiceReal {
		#region IPCHService implementation

		/// <summary>
		/// In COM interop a bool crosses as a VARIANT_BOOL by default, so the native side sees -1
		/// for true and 0 for false. The URL goes in as a BSTR.
		/// </summary>
		[DispId(0x08000010),MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool IsTrusted([In,MarshalAs(UnmanagedType.BStr)] string bstrURL);

		/// <summary>
		/// Utility and RemoteHelpContents take the same bstrSKU and lLCID pair and hand back an
		/// interface pointer through out. The runtime wraps that pointer so the caller gets a typed
		/// reference.
		/// </summary>
		[DispId(0x08000020),MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Utility(
			[In,MarshalAs(UnmanagedType.BStr)] string bstrSKU,
			[In] int lLCID,
			[MarshalAs(UnmanagedType.Interface)] out IPCHUtility pVal);

		[DispId(0x08000021),MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void RemoteHelpContents(
			[In,MarshalAs(UnmanagedType.BStr)] string bstrSKU,
			[In] int lLCID,
			[MarshalAs(UnmanagedType.Interface)] out IPCHRemoteHelpContents pVal);

		/// <summary>
		/// pObj is marshaled as a bare IUnknown, so any COM-visible object can be passed here
		/// without naming a specific interface type.
		/// </summary>
		[DispId(0x08000028),MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void RegisterHost(
			[In,MarshalAs(UnmanagedType.BStr)] string bstrID,
			[In,MarshalAs(UnmanagedType.IUnknown)] object pObj);

		/// <summary>
		/// rclsid is passed by reference, which marshals as a pointer to a GUID. The result comes
		/// back as an untyped IUnknown, so the caller casts ppObj to whatever interface it expects.
		/// </summary>
		[DispId(0x08000029),MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void CreateScriptWrapper(
			[In] ref Guid rclsid,
			[In,MarshalAs(UnmanagedType.BStr)] string bstrCode,
			[In,MarshalAs(UnmanagedType.BStr)] string bstrURL,
			[MarshalAs(UnmanagedType.IUnknown)] out object ppObj);

		[DispId(0x08000030),MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void TriggerScheduledDataCollection([In] bool fStart);

		[DispId(0x08000031),MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void PrepareForShutdown();

		[DispId(0x08000032),MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ForceSystemRestore();

		[DispId(0x08000033),MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void UpgradeDetected();

		/// <summary>
		/// MUI_Install takes a locale number and a file path. MUI_Uninstall takes only the locale
		/// number.
		/// </summary>
		[DispId(0x08000034),MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void MUI_Install(
			[In] int LCID, [In,MarshalAs(UnmanagedType.BStr)] string bstrFile);

		[DispId(0x08000035),MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void MUI_Uninstall([In] int LCID);

		/// <summary>
		/// The returned BSTR is converted by the runtime into a managed string. The inputs are
		/// three BSTRs around a plain int session number.
		/// </summary>
		[DispId(0x08000040),MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string RemoteConnectionParms(
			[In,MarshalAs(UnmanagedType.BStr)] string bstrUserName,
			[In,MarshalAs(UnmanagedType.BStr)] string bstrDomainName,
			[In] int lSessionID,
			[In,MarshalAs(UnmanagedType.BStr)] string bstrUserHelpBlob);

		/// <summary>
		/// Takes no inputs and returns the IPCHCollection as the method's return value rather than
		/// through an out parameter.
		/// </summary>
		[DispId(0x08000041),MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IPCHCollection RemoteUserSessionInfo();
		#endregion

	}
	/// <summary>
	/// This class and PCHUpdateRealClass expose the same interface with identical DispIds; only the
	/// class Guid differs. Keep the two method lists in step when either is edited.
	/// </summary>
	[ComImport]
	[Guid("833E4012-AFF7-4AC3-AAC2-9F24C1457BCE")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class PCHUpdateClass : IPCHUpdate, PCHUpdate {
		#region IPCHUpdate implementation

		/// <summary>
		/// vSKU and vLanguage are optional VARIANTs. A C# caller may omit them, and the runtime
		/// then passes a missing-argument VARIANT for each.
		/// </summary>
		[DispId(0x08030010),MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string LatestVersion(
			[In,MarshalAs(UnmanagedType.BStr)] string bstrVendorID,
			[In,MarshalAs(UnmanagedType.BStr)] string bstrProductID,
			[In,Optional,MarshalAs(UnmanagedType.Struct)] object vSKU,
			[In,Optional,MarshalAs(UnmanagedType.Struct)] object vLanguage);

		/// <summary>
		/// bForce is required and comes first. It is followed by the same optional vSKU and
		/// vLanguage pair as LatestVersion, in the same order.
		/// </summary>
		[DispId(0x08030011),MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void CreateIndex(
			[In] bool bForce,
			[In,Optional,MarshalAs(UnmanagedType.Struct)] object vSKU,
			[In,Optional,MarshalAs(UnmanagedType.Struct)] object vLanguage);

		/// <summary>
		/// UpdatePkg and RemovePkg both identify a package by a path string. bSilent is the only
		/// extra input.
		/// </summary>
		[DispId(0x08030012),MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void UpdatePkg(
			[In,MarshalAs(UnmanagedType.BStr)] string bstrPathname, 
			[In] bool bSilent);

		[DispId(0x08030013),MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void RemovePkg( 
			[In,MarshalAs(UnmanagedType.BStr)] string bstrPathname);

		/// <summary>
		/// Identifies the package by vendor and product strings instead of a path. vVersion is an
		/// optional VARIANT and may be omitted.
		/// </summary>
		[DispId(0x08030014),MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void RemovePkgByID(
			[In,MarshalAs(UnmanagedType.BStr)] string bstrVendorID,
			[In,MarshalAs(UnmanagedType.BStr)] string bstrProductID,
			[In,Optional,MarshalAs(UnmanagedType.Struct)] object vVersion);

		#endregion

	}

	/// <summary>
	/// Implements IPCHUpdate like PCHUpdateClass, but its second interface is PCHUpdateReal where
	/// PCHUpdateClass has PCHUpdate.
	/// </summary>
	[ComImport]
	[Guid("833E4013-AFF7-4AC3-AAC2-9F24C1457BCE")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class PCHUpdateRealClass : IPCHUpdate, PCHUpdateReal {
		#region IPCHUpdate implementation

		[DispId(0x08030010),MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string LatestVersion(
			[In,MarshalAs(UnmanagedType.BStr)] string bstrVendorID,
			[In,MarshalAs(UnmanagedType.BStr)] string bstrProductID,
			[In,Optional,MarshalAs(UnmanagedType.Struct)] object vSKU,
			[In,Optional,MarshalAs(UnmanagedType.Struct)] object vLanguage);

		[DispId(0x08030011),MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void CreateIndex(
			[In] bool bForce,
			[In,Optional,MarshalAs(UnmanagedType.Struct)] object vSKU,
			[In,Optional,MarshalAs(UnmanagedType.Struct)] object vLanguage);

		[DispId(0x08030012),MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void UpdatePkg(
			[In,MarshalAs(UnmanagedType.BStr)] string bstrPathname, 
			[In] bool bSilent);

		[DispId(0x08030013),MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void RemovePkg( 
			[In,MarshalAs(UnmanagedType.BStr)] string bstrPathname);

		[DispId(0x08030014),MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void RemovePkgByID(
			[In,MarshalAs(UnmanagedType.BStr)] string bstrVendorID,
			[In,MarshalAs(UnmanagedType.BStr)] string bstrProductID,
			[In,Optional,MarshalAs(UnmanagedType.Struct)] object vVersion);

		#endregion

	}

	#endregion

	#region Other types used in the automation interfaces

	/// <summary>
	/// Numbering is implicit from zero, so member order is the wire value. The same members appear
	/// in the _0033_0001 enum below; both must keep the same order.
	/// </summary>
	public enum ParamTypeEnum
	{
		/// <summary>
		/// PARAM_UI1 is 0, so PARAM_BSTR is 7 and PARAM_LIST, the last member, is 13.
		/// </summary>
		PARAM_UI1,
		PARAM_I2,
		PARAM_I4,
		PARAM_R4,
		PARAM_R8,
		PARAM_BOOL,
		PARAM_DATE,
		PARAM_BSTR,
		PARAM_I1,
		PARAM_UI2,
		PARAM_UI4,
		PARAM_INT,
		PARAM_UINT,
		PARAM_LIST
	};

	/// <summary>
	/// Pack=4 and field order must match the native structure layout. Reordering fields or changing
	/// the packing shifts every offset that native code reads.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=4)]
	[ComConversionLoss]
	public struct tagARRAYDESC
	{
		/// <summary>
		/// As in OLE Automation ARRAYDESC, tdescElem describes the element type. rgbounds points to
		/// cDims tagSAFEARRAYBOUND entries, which must be read by hand, e.g. with
		/// Marshal.PtrToStructure; a two-dimensional array has cDims 2 and two bounds.
		/// </summary>
		public HelpServiceTypeLib.tagTYPEDESC tdescElem;
		public ushort cDims;
		[ComConversionLoss]
		public IntPtr rgbounds;
	}

	/// <summary>
	/// CC_FASTCALL is 0. Because the alias repeats 2, CC_STDCALL comes out as 4 and CC_MAX as 9.
	/// </summary>
	public enum tagCALLCONV
	{
		CC_FASTCALL,
		CC_CDECL,
		CC_MSCPASCAL,
		/// <summary>
		/// CC_PASCAL is an alias of CC_MSCPASCAL and shares its value, so CC_MACPASCAL continues
		/// from CC_MSCPASCAL, not from the alias. A switch on this enum cannot have separate cases
		/// for the two names.
		/// </summary>
		CC_PASCAL = CC_MSCPASCAL,
		CC_MACPASCAL,
		CC_STDCALL,
		CC_FPFASTCALL,
		CC_SYSCALL,
		CC_MPWCDECL,
		CC_MPWPASCAL,
		CC_MAX
	};

	/// <summary>
	/// Numbered 0 to 3 by position, so CB_FAILED is 3. Inserting a member shifts the values of
	/// every member after it.
	/// </summary>
	public enum tagCB_STATUS
	{
		CB_NOTACTIVE,
		CB_COMPRESSING,
		CB_COMPLETED,
		CB_FAILED
	};

	public enum tagDC_STATUS
	{
		DC_NOTACTIVE,
		DC_COLLECTING,
		/// <summary>
		/// Values are assigned explicitly and out of order: DC_FAILED is 2, so DC_COMPLETED is 3,
		/// DC_NODELTA is 4 and DC_COMPARING is 5. Moving or inserting a member renumbers the
		/// implicit ones and breaks agreement with the native status codes.
		/// </summary>
		DC_COMPARING = 5,
		DC_FAILED = 2,
		DC_COMPLETED,
		DC_NODELTA
	};

	/// <summary>
	/// DESCKIND_NONE is 0 and DESCKIND_MAX is 5, one past the last real kind.
	/// </summary>
	public enum tagDESCKIND
	{
		DESCKIND_NONE,
		DESCKIND_FUNCDESC,
		DESCKIND_VARDESC,
		DESCKIND_TYPECOMP,
		DESCKIND_IMPLICITAPPOBJ,
		DESCKIND_MAX
	};

	/// <summary>
	/// Embeds a tagTYPEDESC and a tagPARAMDESC by value, so its size and offsets change whenever
	/// either of them changes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=4)]
	public struct tagELEMDESC
	{
		public HelpServiceTypeLib.tagTYPEDESC tdesc;
		public HelpServiceTypeLib.tagPARAMDESC paramdesc;
	}

	public enum tagEUploadType
	{
		eutBug,
		eutEscalated,
		eutNonEscalated
	};

	/// <summary>
	/// lprgelemdescParam points to cParams tagELEMDESC entries and lprgscode to cScodes error
	/// codes; both must be read by hand. cParamsOpt counts optional parameters, so three parameters
	/// with one optional give cParams 3 and cParamsOpt 1.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=4)]
	[ComConversionLoss]
	public struct tagFUNCDESC
	{
		public int memid;
		[ComConversionLoss]
		public IntPtr lprgscode;
		[ComConversionLoss]
		public IntPtr /* ELEMDESC __RPC_FAR * */ lprgelemdescParam;
		/// <summary>
		/// These three fields are enums with an int underlying type, matching the 4-byte native
		/// enum fields, which keeps the offsets of the short fields after them aligned.
		/// </summary>
		public HelpServiceTypeLib.tagFUNCKIND funckind;
		public HelpServiceTypeLib.tagINVOKEKIND invkind;
		public HelpServiceTypeLib.tagCALLCONV callconv;
		public short cParams;
		public short cParamsOpt;
		public short oVft;
		public short cScodes;
		/// <summary>
		/// Describes the return type. It is embedded by value, not pointed to.
		/// </summary>
		public HelpServiceTypeLib.tagELEMDESC elemdescFunc;
		public ushort wFuncFlags;
	}

	/// <summary>
	/// FUNC_VIRTUAL is 0 and FUNC_DISPATCH is 4, by position.
	/// </summary>
	public enum tagFUNCKIND
	{
		FUNC_VIRTUAL,
		FUNC_PUREVIRTUAL,
		FUNC_NONVIRTUAL,
		FUNC_STATIC,
		FUNC_DISPATCH
	};

	[StructLayout(LayoutKind.Sequential, Pack=4)]
	public struct tagIDLDESC
	{
		/// <summary>
		/// The alias names a pointer-sized type, yet the field is a 32-bit uint. On a 64-bit layout
		/// this field and the ones after it are at different offsets from the native ones.
		/// </summary>
		[ComAliasName("HelpServiceTypeLib.ULONG_PTR")]
		public uint dwReserved;
		public ushort wIDLFlags;
	}

	/// <summary>
	/// Combining INVOKE_PROPERTYGET and INVOKE_PROPERTYPUT gives 0x2 | 0x4 = 0x6, a value no single
	/// member has.
	/// </summary>
	public enum tagINVOKEKIND
	{
		/// <summary>
		/// These are bit flags, powers of two, so values can be OR-ed. Any new member needs an
		/// unused bit.
		/// </summary>
		INVOKE_FUNC = 0x1,
		INVOKE_PROPERTYGET = 0x2,
		INVOKE_PROPERTYPUT = 0x4,
		INVOKE_PROPERTYPUTREF = 0x8
	};

	/// <summary>
	/// Per OLE Automation, pparamdescex leads to a tagPARAMDESCEX only when wParamFlags marks the
	/// parameter as having a default value.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=4)]
	[ComConversionLoss]
	public struct tagPARAMDESC
	{
		[ComConversionLoss]
		public IntPtr pparamdescex;
		public ushort wParamFlags;
	}

	/// <summary>
	/// This is the only structure here packed to 8, because the VARIANT default value needs 8-byte
	/// alignment after the 4-byte count.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=8)]
	public struct tagPARAMDESCEX
	{
		/// <summary>
		/// As in OLE Automation PARAMDESCEX, cBytes holds the size of the structure itself.
		/// </summary>
		public uint cBytes;
		/// <summary>
		/// Marshaled as an inline VARIANT, so the default value arrives as a boxed managed value.
		/// </summary>
		[MarshalAs(UnmanagedType.Struct)]
		public object varDefaultValue;
	}

	public enum tagQR_NAVMODEL
	{
		QR_DEFAULT,
		QR_DESKTOP,
		QR_SERVER
	};

	/// <summary>
	/// Indices run from lLbound to lLbound + cElements - 1: lLbound 1 with cElements 3 gives 1, 2
	/// and 3. cElements 0 describes an empty dimension.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=4)]
	public struct tagSAFEARRAYBOUND
	{
		public uint cElements;
		public int lLbound;
	}

	public enum tagSCRIPTSTATE
	{
		SCRIPTSTATE_UNINITIALIZED,
		/// <summary>
		/// SCRIPTSTATE_INITIALIZED is pinned to 5 and SCRIPTSTATE_STARTED to 1, so CONNECTED,
		/// DISCONNECTED and CLOSED follow as 2, 3 and 4. Declaration order does not match numeric
		/// order, so compare by name, never by position.
		/// </summary>
		SCRIPTSTATE_INITIALIZED = 5,
		SCRIPTSTATE_STARTED = 1,
		SCRIPTSTATE_CONNECTED,
		SCRIPTSTATE_DISCONNECTED,
		SCRIPTSTATE_CLOSED
	};

	public enum tagSCRIPTTHREADSTATE
	{
		SCRIPTTHREADSTATE_NOTINSCRIPT,
		SCRIPTTHREADSTATE_RUNNING
	};

	/// <summary>
	/// Position fixes each value: SHT_NOTACTIVE is 0, SHT_INSTALLED is 6, SHT_ABORTED is 10 and
	/// SHT_FAILED is 11.
	/// </summary>
	public enum tagSHT_STATUS
	{
		SHT_NOTACTIVE,
		SHT_QUERYING,
		SHT_QUERIED,
		SHT_COPYING_DB,
		SHT_COPYING_FILES,
		SHT_INSTALLING,
		SHT_INSTALLED,
		SHT_UNINSTALLING,
		SHT_UNINSTALLED,
		SHT_ABORTING,
		SHT_ABORTED,
		SHT_FAILED
	};

	/// <summary>
	/// SYS_WIN16 is 0, so SYS_WIN64 is 3.
	/// </summary>
	public enum tagSYSKIND
	{
		SYS_WIN16,
		SYS_WIN32,
		SYS_MAC,
		SYS_WIN64
	};

	/// <summary>
	/// guid is 16 bytes and comes first, so under Pack=4 LCID starts at offset 16 and syskind at
	/// 20.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=4)]
	public struct tagTLIBATTR
	{
		public Guid guid;
		public uint LCID;
		public HelpServiceTypeLib.tagSYSKIND syskind;
		public ushort wMajorVerNum;
		public ushort wMinorVerNum;
		public ushort wLibFlags;
	}

	/// <summary>
	/// lpstrSchema is a native wide-string pointer that the marshaler turns into a managed string.
	/// Per OLE Automation, tdescAlias is meaningful only when typekind is TKIND_ALIAS.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=4)]
	public struct tagTYPEATTR
	{
		public Guid guid;
		public uint LCID;
		public uint dwReserved;
		public int memidConstructor;
		public int memidDestructor;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string lpstrSchema;
		public uint cbSizeInstance;
		public HelpServiceTypeLib.tagTYPEKIND typekind;
		/// <summary>
		/// cFuncs, cVars and cImplTypes are counts, so a function, variable or
		/// implemented-interface index n is valid only for 0 &lt;= n &lt; count.
		/// </summary>
		public ushort cFuncs;
		public ushort cVars;
		public ushort cImplTypes;
		public ushort cbSizeVft;
		public ushort cbAlignment;
		public ushort wTypeFlags;
		public ushort wMajorVerNum;
		public ushort wMinorVerNum;
		public HelpServiceTypeLib.tagTYPEDESC tdescAlias;
		public HelpServiceTypeLib.tagIDLDESC idldescType;
	}

	/// <summary>
	/// As in OLE Automation TYPEDESC, vt decides how the first field is read.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=4)]
	public struct tagTYPEDESC
	{
		public HelpServiceTypeLib.__MIDL_IOleAutomationTypes_0005 __MIDL__IOleAutomationTypes0004;
		public ushort vt;
	}

	/// <summary>
	/// TKIND_ENUM is 0 and TKIND_MAX is 8, one past TKIND_UNION.
	/// </summary>
	public enum tagTYPEKIND
	{
		TKIND_ENUM,
		TKIND_RECORD,
		TKIND_MODULE,
		TKIND_INTERFACE,
		TKIND_DISPATCH,
		TKIND_COCLASS,
		TKIND_ALIAS,
		TKIND_UNION,
		TKIND_MAX
	};

	/// <summary>
	/// As in OLE Automation VARDESC, varkind decides how the union field is read: as an instance
	/// offset for VAR_PERINSTANCE and as a pointer to the value for VAR_CONST.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=4)]
	public struct tagVARDESC
	{
		public int memid;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string lpstrSchema;
		public HelpServiceTypeLib.__MIDL_IOleAutomationTypes_0006 __MIDL__IOleAutomationTypes0005;
		public HelpServiceTypeLib.tagELEMDESC elemdescVar;
		public ushort wVarFlags;
		public HelpServiceTypeLib.tagVARKIND varkind;
	}

	/// <summary>
	/// VAR_PERINSTANCE is 0 and VAR_DISPATCH is 3.
	/// </summary>
	public enum tagVARKIND
	{
		VAR_PERINSTANCE,
		VAR_STATIC,
		VAR_CONST,
		VAR_DISPATCH
	};

	/// <summary>
	/// Mirrors the _0001_0003_0003 enum member for member. Values are positional, so the two must
	/// be reordered together or not at all.
	/// </summary>
	public enum SessionStateEnum
	{
		pchActive,
		pchConnected,
		pchConnectQuery,
		pchShadow,
		pchDisconnected,
		pchIdle,
		pchListen,
		pchReset,
		pchDown,
		pchInit,
		pchStateInvalid
	};


	/// <summary>
	/// These incident state values are positional from zero. The trailing Max member counts the
	/// others and is not itself a state.
	/// </summary>
	public enum IncidentStatusEnum
	{
		/// <summary>
		/// pchIncidentInvalid is 0, pchIncidentOpen 1, pchIncidentClosed 2 and pchIncidentMax 3.
		/// </summary>
		pchIncidentInvalid,
		pchIncidentOpen,
		pchIncidentClosed,
		pchIncidentMax
	};

	/// <summary>
	/// pchIncidentsInvalid is 0 and pchIncidentsMax is 7. The three AllUsers members at 4, 5 and 6
	/// sit three above their per-user counterparts at 1, 2 and 3.
	/// </summary>
	public enum __MIDL___MIDL_itf_helpservicetypelib_0001_0003_0002
	{
		pchIncidentsInvalid,
		pchAllIncidents,
		pchOpenIncidents,
		pchClosedIncidents,
		pchAllIncidentsAllUsers,
		pchOpenIncidentsAllUsers,
		pchClosedIncidentsAllUsers,
		pchIncidentsMax
	};

	public enum __MIDL___MIDL_itf_helpservicetypelib_0001_0003_0003
	{
		pchActive,
		pchConnected,
		pchConnectQuery,
		pchShadow,
		pchDisconnected,
		pchIdle,
		pchListen,
		pchReset,
		pchDown,
		pchInit,
		pchStateInvalid
	};

	public enum __MIDL___MIDL_itf_helpservicetypelib_0001_0033_0001
	{
		PARAM_UI1,
		PARAM_I2,
		PARAM_I4,
		PARAM_R4,
		PARAM_R8,
		PARAM_BOOL,
		PARAM_DATE,
		PARAM_BSTR,
		PARAM_I1,
		PARAM_UI2,
		PARAM_UI4,
		PARAM_INT,
		PARAM_UINT,
		PARAM_LIST
	};

	#endregion

	#region SAFCabinet class
	/// <summary>
	/// Besides the ISAFCabinet methods, the class implements DSAFCabinetEvents_Event.
	/// ComSourceInterfaces names that event interface in a null-separated list ended by a double
	/// null.
	/// </summary>
	[ComImport]
	[Guid("833E4021-AFF7-4AC3-AAC2-9F24C1457BCE")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("HelpServiceTypeLib.DSAFCabinetEvents\0\0")]
	public class SAFCabinetClass : ISAFCabinet, SAFCabinet, DSAFCabinetEvents_Event {
		#region ISAFCabinet implementation

		/// <summary>
		/// vFileName is an optional VARIANT next to the required source path. A C# caller may omit
		/// it.
		/// </summary>
		[DispId(0x08020710),MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void AddFile(
			[In,MarshalAs(UnmanagedType.BStr)] string bstrFilePath,
			[In,Optional,MarshalAs(UnmanagedType.Struct)] object vFileName);

		[DispId(0x08020711),MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Compress(
			[In,MarshalAs(UnmanagedType.BStr)] string bstrCabinetFile);

		[DispId(0x08020712),MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Abort();
		#endregion

		#region DSAFCabinetEvents_Event implementation
		/// <summary>
		/// C# += and -= on each event of DSAFCabinetEvents_Event go through these add_/remove_
		/// pairs. Each pair hooks a delegate to, or unhooks it from, the COM object's event source.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)] public virtual extern void add_onProgressFiles(DSAFCabinetEvents_onProgressFilesEventHandler NewDelegate);
		[MethodImpl(MethodImplOptions.InternalCall)] public virtual extern void remove_onProgressFiles(DSAFCabinetEvents_onProgressFilesEventHandler NewDelegate);
		[MethodImpl(MethodImplOptions.InternalCall)] public virtual extern void add_onProgressBytes(DSAFCabinetEvents_onProgressBytesEventHandler NewDelegate);
		[MethodImpl(MethodImplOptions.InternalCall)] public virtual extern void remove_onProgressBytes(DSAFCabinetEvents_onProgressBytesEventHandler NewDelegate);
		[MethodImpl(MethodImplOptions.InternalCall)] public virtual extern void add_onComplete(DSAFCabinetEvents_onCompleteEventHandler NewDelegate);
		[MethodImpl(MethodImplOptions.InternalCall)] public virtual extern void remove_onComplete(DSAFCabinetEvents_onCompleteEventHandler NewDelegate);
		#endregion
	}

	#endregion

	#region SAFDataCollection class
	/// <summary>
	/// Like SAFCabinetClass, it pairs an ISAFDataCollection method set with an event interface
	/// named in ComSourceInterfaces, here DSAFDataCollectionEvents.
	/// </summary>
	[ComImport]
	[Guid("833E4020-AFF7-4AC3-AAC2-9F24C1457BCE")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("HelpServiceTypeLib.DSAFDataCollectionEvents\0\0")]
	public class SAFDataCollectionClass : ISAFDataCollection, SAFDataCollection, DSAFDataCollectionEvents_Event {
		#region ISAFDataCollection implementation

		/// <summary>
		/// Takes three file names as BSTRs and returns nothing. Any outcome must be observed
		/// through the events or an exception.
		/// </summary>
		[DispId(0x08020430),MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void CompareSnapshots(
			[In,MarshalAs(UnmanagedType.BStr)] string bstrFilenameT0,
			[In,MarshalAs(UnmanagedType.BStr)] string bstrFilenameT1,
			[In,MarshalAs(UnmanagedType.BStr)] string bstrFilenameDiff);

		/// <summary>
		/// ExecuteSync and ExecuteAsync take no inputs and return nothing, so results are reached
		/// through the events or the two GetStream methods.
		/// </summary>
		[DispId(0x08020431),MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ExecuteSync();

		[DispId(0x08020432),MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ExecuteAsync();

		[DispId(0x08020433),MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Abort();

		/// <summary>
		/// MachineData_GetStream and History_GetStream both return a bare IUnknown, so the caller
		/// casts the result to the interface it needs.
		/// </summary>
		[DispId(0x08020434),MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		public virtual extern object MachineData_GetStream();

		[DispId(0x08020435),MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		public virtual extern object History_GetStream();

		#endregion

		#region DSAFDataCollectionEvents_Event implementation
		/// <summary>
		/// These accessors back the three events of DSAFDataCollectionEvents_Event. Its onComplete
		/// uses a different delegate type from the one on SAFCabinetClass.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)] public virtual extern void add_onStatusChange(DSAFDataCollectionEvents_onStatusChangeEventHandler NewDelegate);
		[MethodImpl(MethodImplOptions.InternalCall)] public virtual extern void remove_onStatusChange(DSAFDataCollectionEvents_onStatusChangeEventHandler NewDelegate);
		[MethodImpl(MethodImplOptions.InternalCall)] public virtual extern void add_onProgress(DSAFDataCollectionEvents_onProgressEventHandler NewDelegate);
		[MethodImpl(MethodImplOptions.InternalCall)] public virtual extern void remove_onProgress(DSAFDataCollectionEvents_onProgressEventHandler NewDelegate);
		[MethodImpl(MethodImplOptions.InternalCall)] public virtual extern void add_onComplete(DSAFDataCollectionEvents_onCompleteEventHandler NewDelegate);
		[MethodImpl(MethodImplOptions.InternalCall)] public virtual extern void remove_onComplete(DSAFDataCollectionEvents_onCompleteEventHandler NewDelegate);
		#endregion
	}
	#endregion

}
