/*
 * Runs the native DllMain-style startup and teardown of a mixed managed/native module, counts how
 * many application domains have entered it, and keeps a reference-counted lock object and exit
 * lists for each entry. Managed objects reach native code as 32-bit GCHandle values stored in the
 * first word of small native records. Matching helpers allocate such a handle, cast its Target
 * back, or free it and zero the slot. COM smart-pointer slots are filled by zeroing them and then
 * calling QueryInterface, and readers of required slots raise a COM error on null. The remaining
 * helpers walk native tree nodes, element vectors and reference-counted BSTR blocks at fixed byte
 * offsets, all of which assume 4-byte pointers.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using ATL;
using CrtImplementationDetails;
using Dorlalix.P5.Adhoc.Kernel.Impl;
using Dorlalix.P5.Adhoc.Kernel.Impl.Visual;
using Dorlalix.P5.Adhoc.Kernel.Intf;
using std;

internal unsafe partial class Module1
{
	/// <summary>
	/// Starts at 0 and is swapped to 1 by the first OnAppDomainUnload call that passes its gate,
	/// using Interlocked.Exchange, so the app exit callback runs at most once from that path.
	/// ClearExitCallbackFlag sets it back to 0. FixedAddressValueType keeps each of these fields at
	/// one address for the life of the domain.
	/// </summary>
	[FixedAddressValueType]
	internal static int AppExitCallbackFlag;

	/// <summary>
	/// Like the other three progress fields, it is written in this class only by its matching Reset
	/// method, which sets it back to Uninitialized.
	/// </summary>
	[FixedAddressValueType]
	internal static Progress.State ProgressStateFour;

	/// <summary>
	/// Within this class the only write is in ClearUnloadRegistered, which sets it to false.
	/// </summary>
	[FixedAddressValueType]
	internal static bool UnloadEventsRegistered;

	[FixedAddressValueType]
	internal static Progress.State ProgressStateTwo;

	/// <summary>
	/// While this is 0, OnAppDomainUnload does nothing. ClearAppDomainExitFlag resets it to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int AppDomainExitRequested;

	[FixedAddressValueType]
	internal static Progress.State ProgressStateOne;

	[FixedAddressValueType]
	internal static Progress.State ProgressStateThree;

	/// <summary>
	/// Capacity of the per-domain exit list, in entries. _initatexit_app_domain sets it to 32,
	/// which matches its 128-byte buffer at 4 bytes per entry.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	/// <summary>
	/// Holds the start of that buffer in encoded form. It is set equal to __onexitend_app_domain at
	/// initialization, and equal begin and end mark the list as empty.
	/// </summary>
	[FixedAddressValueType]
	internal static delegate*<void>* __onexitbegin_app_domain;

	[FixedAddressValueType]
	internal static delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Raw GCHandle value. GetManagedCookie rebuilds a boxed GCHandle from it when it is non-null,
	/// and EnsureLockObject nulls it each time it creates a fresh lock object.
	/// </summary>
	[FixedAddressValueType]
	internal static void* ManagedHandleCookie;

	/// <summary>
	/// Counts EnsureLockObject calls that no ReleaseLockRef call has matched yet. The lock object
	/// is destroyed when this count returns to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int StartupRefCount;

	/// <summary>
	/// The extern declarations carry MethodImplOptions.Unmanaged and have no body, so each call
	/// goes straight to a native implementation. SuppressUnmanagedCodeSecurity skips the security
	/// stack walk on every call. The DllMain helpers below pass InternalDllMain the instance
	/// handle, a reason value and a null reserved pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int InternalDllMain(HINSTANCE__* p0, uint p1, void* p2);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int AfxIsModuleDll();
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern HINSTANCE__* AfxGetInstanceHandleHelper();
	
	/// <summary>
	/// Called by the raw helpers below with a null handle, using reason 1 to start and reason 0 to
	/// finish.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int RawDllMain(HINSTANCE__* p0, uint p1, void* p2);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void* _getFiberPtrId();
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _amsg_exit(int p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void __security_init_cookie();
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void Sleep(uint p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ThrowModuleLoadException(string p0, Exception p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ThrowModuleLoadException(string p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ThrowModuleLoadFailure();
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ThrowNestedModuleLoadException(Exception p0, Exception p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void RegisterModuleUninitializer(EventHandler p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _cexit();
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void terminate();
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern NativeString* ConstructNativeString(NativeString* p0, NativeString* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void DestroyNativeString(NativeString* p0);
	
	/// <summary>
	/// Allocates native memory by byte count. CreateBstr and CreateMetabaseAccessor test the result
	/// for null before they use it.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void* @new(uint p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void delete(void* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void DeleteArray(void* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern exception* ConstructStdException(exception* p0, exception* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void DestroyStdException(exception* p0);
	
	/// <summary>
	/// The exit-list initializers pass their fresh buffers through this, so the begin and end
	/// fields of both lists hold encoded values and not raw addresses.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void* _encode_pointer(void* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void* _decode_pointer(void* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void* _encoded_null();
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int _purecall();
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void* __RTDynamicCast(void* p0, int p1, void* p2, void* p3, int p4);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern ITypeLib* LoadTypeLibByGuid(_GUID p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int LoadTypeLib(char* p0, ITypeLib** p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int LoadRegTypeLib(_GUID* p0, ushort p1, ushort p2, uint p3, ITypeLib** p4);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void SysFreeString(char* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint SysStringLen(char* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern CPiComCreator* GetComCreator();
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool InvokeComMethod(CPiComCreator* p0, int* p1, _GUID* p2, _GUID* p3, IDispatch* p4, int p5, _GUID* p6, uint p7, ushort p8, tagDISPPARAMS* p9, tagVARIANT* p10, tagEXCEPINFO* p11, uint* p12);
	
	/// <summary>
	/// Raises the given failure code as a COM error. Every Attach and Checked helper in this class
	/// reports its failures through it.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _com_issue_error(int p0);
	
	/// <summary>
	/// The AddRef helpers apply this to the 32-bit count at byte offset 4 of their object and
	/// return the incremented value.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int InterlockedIncrement(int* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern XmlElementPtr* SerializeMetabase(IMetabaseSerializer* p0, XmlElementPtr* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern CPiXmlDomElement* ConstructXmlElement(CPiXmlDomElement* p0, CPiXmlDomElement* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void DestroyXmlElement(CPiXmlDomElement* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern CPiXmlDomElement* ConstructXmlElement(CPiXmlDomElement* p0, IXMLDOMElement* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int HandleMfcException(CException* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int HandlePiException(CPiException* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int PiStoreException(CPiException* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void InitializeCriticalSection(_RTL_CRITICAL_SECTION* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint GetModuleFileNameW(HINSTANCE__* p0, char* p1, uint p2);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void* AllocateMemory(uint p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void free(void* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void __CxxUnregisterExceptionObject(void* p0, int p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int __CxxQueryExceptionSize();
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int __CxxDetectRethrow(void* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int __CxxRegisterExceptionObject(void* p0, void* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void DeleteMfcException(CException* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int lstrlenW(char* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern NativeBlockWrapper* ConstructString(NativeBlockWrapper* p0, char* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void AfxThrowMemoryException();
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void AfxThrowOleException(int p0);
	
	/// <summary>
	/// The _bstr_t release paths use this on the count at offset 8 of the shared data block. The
	/// caller that takes the count to 0 frees the block.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int InterlockedDecrement(int* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void DestroyString(NativeBlockWrapper* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void LeaveCriticalSection(_RTL_CRITICAL_SECTION* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void EnterCriticalSection(_RTL_CRITICAL_SECTION* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern NativeString* ConstructNativeString(NativeString* p0, sbyte* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern exception* ConstructStdException(exception* p0, sbyte** p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern sbyte* GetStdExceptionMessage(exception* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int CompareString(NativeBlockWrapper* p0, char* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void DestroyTemporaryDirectory(TemporaryDirectory* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void VariantInit(tagVARIANT* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int VariantCopy(tagVARIANT* p0, tagVARIANT* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern char* SysAllocString(char* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern char* SysAllocStringByteLen(sbyte* p0, uint p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint SysStringByteLen(char* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int VariantClear(tagVARIANT* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ThrowComError(int p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern exception* ConstructStdException(exception* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int memcpy_s(void* p0, uint p1, void* p2, uint p3);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern _GUID* GetExceptionGuid(CPiException* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern NativeBlockWrapper* GetExceptionMessage(CPiException* p0, NativeBlockWrapper* p1, int p2);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool HasExceptionInfo(CPiException* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern NativeBlockWrapper* GetExceptionSource(CPiException* p0, NativeBlockWrapper* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern NativeBlockWrapper* GetExceptionDescription(CPiException* p0, NativeBlockWrapper* p1, int p2);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void WriteException(CPiException* p0, CPiWriter* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern NativeBlockWrapper* AssignString(NativeBlockWrapper* p0, NativeBlockWrapper* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern CPiException* ConstructPiException(CPiException* p0, char* p1, CPiException* p2, int p3, CPiException.CPiExceptionType p4);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern CPiDateTime* GetVariantDateTime(CPiVariant* p0, CPiDateTime* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ToFileTime(CPiDateTime* p0, _FILETIME* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int GetVariantType(CPiVariant* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int GetVariantInt(CPiVariant* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int GetVariantLong(CPiVariant* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern NativeBlockWrapper* GetVariantString(CPiVariant* p0, NativeBlockWrapper* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int GetVariantBool(CPiVariant* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern double GetVariantDouble(CPiVariant* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int GetVariantShort(CPiVariant* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int GetVariantByte(CPiVariant* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int GetVariantUInt(CPiVariant* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int GetVariantChar(CPiVariant* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int GetVariantULong(CPiVariant* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void DestroyVariant(CPiVariant* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern CPiVariant* ConstructVariant(CPiVariant* p0, tagVARIANT* p1, int p2);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern char* GetStringBuffer(CStringW* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern NativeBlockWrapper* ConstructString(NativeBlockWrapper* p0, NativeBlockWrapper* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ReadException(CPiException* p0, CPiReader* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void DestroyPiException(CPiException* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern NativeBlockWrapper* ConstructString(NativeBlockWrapper* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern CPiException* ConstructPiException(CPiException* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void CreateComInstance(void** p0, _GUID* p1, CPiComCreator.CRef p2);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern CPiVariant* ConstructVariant(CPiVariant* p0, CComBSTR* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern LogonDataPtr* GetLinkLogonData(IMetabaseLinkBase* p0, LogonDataPtr* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern _bstr_t* GetSecurityPackageName(ISecurityPackage* p0, _bstr_t* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern MetabasePtr* GetManagerMetabase(IMetabaseManager* p0, MetabasePtr* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern MetabaseManagerPtr* CreateMetabaseManager(IMetabaseManagerFactory* p0, MetabaseManagerPtr* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern _bstr_t* GetEntityName(INamedEntityModel* p0, _bstr_t* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void FormatWideString(CStringW* p0, char* p1, int p2, char* p3, int p4);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern NativeBlockWrapper* ConstructString(NativeBlockWrapper* p0, IAtlStringMgr* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern IAtlStringMgr* GetStringManager(NativeBlockWrapper* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern NativeBlockWrapper* GetTemporaryDirectoryPath(TemporaryDirectory* p0, NativeBlockWrapper* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern TemporaryDirectory* ConstructTemporaryDirectory(TemporaryDirectory* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int GetWideStringLength(CStringW* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int ParseWideInteger(char* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern ReportNativePtr* GetReportNative(IAdHocReportImplNative* p0, ReportNativePtr* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern _bstr_t* GetDescriptorName(IMetabaseObjectDescriptor* p0, _bstr_t* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void SetExceptionLocation(CPiException* p0, char* p1, int p2, char* p3);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern NativeBlockWrapper* PiLoadString(NativeBlockWrapper* p0, uint p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern NativeBlockWrapper* ReleaseStringBuffer(NativeBlockWrapper* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern NativeBlockWrapper* ConstructString(NativeBlockWrapper* p0, sbyte* p1, IAtlStringMgr* p2);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void SetExporterCodePage(IExporter* p0, tagCodePage p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern GxDocumentPtr* GetGxDocumentItem(IGxDocument* p0, GxDocumentPtr* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern CPiXmlDomNode* CopyXmlNode(CPiXmlDomNode* p0, CPiXmlDomNode* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void DestroyXmlNode(CPiXmlDomNode* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void* LocalFree(void* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void DestroyCDataSection(CPiXmlDomCDATASection* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void DestroyNamedNodeMap(CPiXmlDomNamedNodeMap* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void DestroyXmlAttribute(CPiXmlDomAttribute* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool AttachElementQuery(CPiXmlDomErrorInfo* p0, IXMLDOMElement* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool AttachCDataSectionQuery(XmlCDataSectionPtr* p0, IXMLDOMCDATASection* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern CPiXmlDomElement* AssignXmlElement(CPiXmlDomElement* p0, CPiXmlDomElement* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern NativeBlockWrapper* GetNodeName(XmlDomNodeBase* p0, NativeBlockWrapper* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern NativeBlockWrapper* GetNodeText(XmlDomNodeBase* p0, NativeBlockWrapper* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern CPiXmlDomElement* ConstructXmlElement(CPiXmlDomElement* p0, IUnknown* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern NativeBlockWrapper* GetTextData(XmlDomTextBase* p0, NativeBlockWrapper* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern CPiXmlDomNode* GetListItem(XmlDomNodeListBase* p0, CPiXmlDomNode* p1, int p2);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern CPiXmlDomCDATASection* ConstructCDataSection(CPiXmlDomCDATASection* p0, IUnknown* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void DestroyNodeList(CPiXmlDomNodeList* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern CPiXmlDomNodeList* GetChildNodes(XmlDomNodeBase* p0, CPiXmlDomNodeList* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int GetListLength(XmlDomNodeListBase* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern NativeBlockWrapper* GetAttributeValue(CPiXmlDomAttribute* p0, NativeBlockWrapper* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern NativeBlockWrapper* GetCharacterData(XmlDomCharacterData* p0, NativeBlockWrapper* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern CPiXmlDomNode* GetNamedNodeItem(CPiXmlDomNamedNodeMap* p0, CPiXmlDomNode* p1, int p2);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern IXMLDOMNode* GetNodeInterface(XmlDomNodePtr* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern CPiXmlDomAttribute* ConstructXmlAttribute(CPiXmlDomAttribute* p0, IUnknown* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern CPiXmlDomNamedNodeMap* GetElementAttributes(CPiXmlDomElement* p0, CPiXmlDomNamedNodeMap* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int GetNamedNodeMapLength(CPiXmlDomNamedNodeMap* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern CPiVariant* ConstructVariant(CPiVariant* p0, CPiVariant* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void LoadXmlDocument(CPiXmlDomDocument* p0, CPiVariant* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern CPiXmlDomNode* CDataSectionToNode(CPiXmlDomCDATASection* p0, CPiXmlDomNode* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern CPiXmlDomCDATASection* CreateCDataSection(CPiXmlDomDocument* p0, CPiXmlDomCDATASection* p1, NativeBlockWrapper* p2);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void SetNodeText(XmlDomNodeBase* p0, NativeBlockWrapper* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern CPiVariant* ConstructVariant(CPiVariant* p0, NativeBlockWrapper* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void SetElementAttribute(CPiXmlDomElement* p0, char* p1, char* p2);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern CPiXmlDomNode* ElementToNode(CPiXmlDomElement* p0, CPiXmlDomNode* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern CPiXmlDomNode* AppendChildNode(XmlDomNodeBase* p0, CPiXmlDomNode* p1, CPiXmlDomNode* p2);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern CPiXmlDomElement* CreateXmlElement(CPiXmlDomDocument* p0, CPiXmlDomElement* p1, char* p2);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void DestroyXmlDocument(CPiXmlDomDocument* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern CPiXmlDomDocument* GetOwnerDocument(XmlDomNodeBase* p0, CPiXmlDomDocument* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern NativeBlockWrapper* AssignString(NativeBlockWrapper* p0, char* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern CStringW* ConstructWideString(CStringW* p0, IAtlStringMgr* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern IAtlStringMgr* AfxGetStringManager();
	
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void DestroyWideString(CStringW* p0);
	
	/// <summary>
	/// Fills the two-word PostDllMain record: word 0 holds the result of AfxIsModuleDll and word 1
	/// holds the instance handle cut to 32 bits. InternalDllMain is called with reason 1 only when
	/// word 0 is nonzero. RunModuleDllMainEnd reads the same record to decide whether to make the
	/// matching reason-0 call, so the record must stay alive between the two calls.
	/// </summary>
	internal static PostDllMain* RunModuleDllMainStart(PostDllMain* i)
	{
		*(int*)i = AfxIsModuleDll();
		HINSTANCE__* p = AfxGetInstanceHandleHelper();
		*(int*)((nint)i + 4) = (int)p;
		if (*(int*)i != 0)
		{
			InternalDllMain(p, 1u, null);
		}
		return i;
	}

	/// <summary>
	/// Mirrors the start method. It calls InternalDllMain with reason 0 and the handle saved in
	/// word 1 only when word 0 is nonzero, so a module that was never attached is never detached.
	/// </summary>
	internal static void RunModuleDllMainEnd(PostDllMain* i)
	{
		if (*(int*)i != 0)
		{
			InternalDllMain((HINSTANCE__*)(*(int*)((nint)i + 4)), 0u, null);
		}
	}

	/// <summary>
	/// Calls RawDllMain with reason 1 and returns the record unchanged. Unlike
	/// RunRawDllMainWithExit, it queues no matching reason-0 call.
	/// </summary>
	internal static PostRawDllMain* RunRawDllMainStart(PostRawDllMain* i)
	{
		RawDllMain(null, 1u, null);
		return i;
	}

	/// <summary>
	/// Pairs the reason-1 call made now with a reason-0 call made later. _atexit_m queues
	/// RunRawDllMainExit, so the detach runs when the module exit list is processed.
	/// </summary>
	internal static void RunRawDllMainWithExit()
	{
		RawDllMain(null, 1u, null);
		_atexit_m(&RunRawDllMainExit);
	}

	internal static void RunRawDllMainExit()
	{
		RawDllMain(null, 0u, null);
	}

	/// <summary>
	/// Returns false only when __native_dllmain_reason is 0 or 1 and __native_vcclrit_reason is
	/// still uint.MaxValue. For example, a dllmain reason of 1 with the other field at MaxValue
	/// gives false. A dllmain reason of 2 gives true, and a dllmain reason of MaxValue gives true
	/// whatever the other field holds.
	/// </summary>
	internal static bool IsNativeStartupInactive()
	{
		if (__native_dllmain_reason == uint.MaxValue)
		{
			return true;
		}
		if (__native_vcclrit_reason != uint.MaxValue)
		{
			return true;
		}
		return __native_dllmain_reason != 1u && __native_dllmain_reason != 0u;
	}

	/// <summary>
	/// Returns 0 without reading cookie.
	/// </summary>
	internal static int KeepCookieAlive(void* cookie)
	{
		GC.KeepAlive(2147483647);
		return 0;
	}

	/// <summary>
	/// True in two cases. Either exit callbacks exist and none is pending, or native startup
	/// exists, no startup is pending and the native startup state is uninitialized again, which
	/// RunNativeExitCallbacks sets after calling _cexit.
	/// </summary>
	internal static bool ShouldSkipNativeExit()
	{
		return (HasExitCallbacks() && !ExitCallbackPending) || (HasNativeStartup() && !StartupPending && __native_startup_state == __enative_startup_state.uninitialized);
	}

	internal static void ClearAppDomainExitFlag()
	{
		AppDomainExitRequested = 0;
	}

	internal static void ClearExitCallbackFlag()
	{
		AppExitCallbackFlag = 0;
	}

	internal static void ClearUnloadRegistered()
	{
		UnloadEventsRegistered = false;
	}

	/// <summary>
	/// Each Reset method returns its own progress field to Uninitialized and touches none of the
	/// others.
	/// </summary>
	internal static void ResetProgressStateOne()
	{
		ProgressStateOne = Progress.State.Uninitialized;
	}

	internal static void ResetProgressStateTwo()
	{
		ProgressStateTwo = Progress.State.Uninitialized;
	}

	internal static void ResetProgressStateThree()
	{
		ProgressStateThree = Progress.State.Uninitialized;
	}

	internal static void ResetProgressStateFour()
	{
		ProgressStateFour = Progress.State.Uninitialized;
	}

	/// <summary>
	/// The message is stored before the step runs. If InitializeDefaultAppDomain throws, the catch
	/// in EnterNativeModule reads this text from the same GC handle and so reports the
	/// default-appdomain stage.
	/// </summary>
	internal static void ReportDefaultAppDomainFailure(LanguageSupport* i)
	{
		SetGcHandleTarget((GcStringRoot*)i, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		InitializeDefaultAppDomain();
	}

	/// <summary>
	/// Uses the same message-first order for the unload registration. The handler registered here
	/// is OnAppDomainUnload, which later undoes this domain's entry in ActiveDomainCount.
	/// </summary>
	[DebuggerStepThrough]
	internal static void ReportUnloadRegistrationFailure(LanguageSupport* i)
	{
		SetGcHandleTarget((GcStringRoot*)i, "The C++ module failed to load during registration for the unload events.\n");
		RegisterModuleUninitializer(OnAppDomainUnload);
	}

	internal static void InvokeAppExitCallback()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Runs the exit callback and then clears ExitCallbackPending. The C runtime is shut down with
	/// _cexit only when CexitRequired is set. In that case the native startup state goes back to
	/// uninitialized and the flag is cleared, so a second run does not call _cexit again.
	/// StartupPending is cleared on every path, cookie is never read, and the method always returns
	/// 0.
	/// </summary>
	internal static int RunNativeExitCallbacks(void* cookie)
	{
		_exit_callback();
		ExitCallbackPending = false;
		if (CexitRequired)
		{
			_cexit();
			__native_startup_state = __enative_startup_state.uninitialized;
			CexitRequired = false;
		}
		StartupPending = false;
		return 0;
	}

	/// <summary>
	/// Acts only when AppDomainExitRequested is nonzero and this call is the first to swap
	/// AppExitCallbackFlag from 0 to 1, so repeated unload events run the callback once. The domain
	/// count is decremented before the callback, and the call that brings it to 0 also runs
	/// RunFinalNativeTeardown after its callback. For example, a count of 2 drops to 1 and teardown
	/// is skipped; a count of 1 drops to 0 and teardown follows.
	/// </summary>
	[PrePrepareMethod]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static void OnAppDomainUnload(object source, EventArgs arguments)
	{
		if (AppDomainExitRequested != 0 && Interlocked.Exchange(ref AppExitCallbackFlag, 1) == 0)
		{
			// Deciding who is last by the atomic decrement, before any other work, means only one
			// caller sees 0 even when unloads overlap.
			bool i = Interlocked.Decrement(ref ActiveDomainCount) == 0;
			_app_exit_callback();
			if (i)
			{
				RunFinalNativeTeardown();
			}
		}
	}

	/// <summary>
	/// Rolls back the ActiveDomainCount increment that EnterNativeModule took when loading fails.
	/// It does the same decrement, callback and last-domain teardown as OnAppDomainUnload, but
	/// without that method's once-only gate. An exception raised during this cleanup is reported
	/// together with the original load failure through ThrowNestedModuleLoadException, so the first
	/// cause is kept. The bare catch covers anything the Exception clause does not.
	/// </summary>
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static void FinishAppDomainUnload(LanguageSupport* i, Exception innerException)
	{
		try
		{
			bool s = Interlocked.Decrement(ref ActiveDomainCount) == 0;
			InvokeAppExitCallback();
			if (s)
			{
				RunFinalNativeTeardown();
			}
		}
		catch (Exception p)
		{
			ThrowNestedModuleLoadException(innerException, p);
		}
		catch
		{
			ThrowNestedModuleLoadException(innerException, null);
		}
	}

	/// <summary>
	/// Sets the generic failure message, counts this domain in ActiveDomainCount, and then runs
	/// InitializeNativeModule. Later stages overwrite the message in the same GC handle, so a
	/// failure throws a module-load exception that carries the text of the last stage reached. The
	/// handle must already exist, which InitNativeHandle provides.
	/// </summary>
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static void EnterNativeModule(LanguageSupport* i)
	{
		bool p = false;
		// Marks the following try as a constrained execution region, so its handlers are prepared
		// ahead of time and still run under resource pressure or a thread abort.
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			SetGcHandleTarget((GcStringRoot*)i, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			// The empty try with its work placed in the finally makes the increment and the
			// setting of p a single step. A thread abort cannot land between them, so the catch
			// undoes the count exactly when it was taken.
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref ActiveDomainCount);
				p = true;
			}
			InitializeNativeModule(i);
		}
		catch (Exception s)
		{
			// p records whether the count was taken. Only then is it rolled back before the load
			// exception is thrown.
			if (p)
			{
				FinishAppDomainUnload(i, s);
			}
			// Reads the message last written to the handle, which names the stage that failed, and
			// attaches the caught exception as the inner cause.
			ThrowModuleLoadException(GetGcHandleTarget((GcStringRoot*)i), s);
		}
		catch
		{
			if (p)
			{
				FinishAppDomainUnload(i, null);
			}
			ThrowModuleLoadException(GetGcHandleTarget((GcStringRoot*)i), null);
		}
	}

	/// <summary>
	/// Allocates the empty GC handle that stage messages are written into. It must run before
	/// EnterNativeModule, and FreeNativeHandle releases it again.
	/// </summary>
	internal static LanguageSupport* InitNativeHandle(LanguageSupport* i)
	{
		AllocGcHandle((GcStringRoot*)i);
		return i;
	}

	internal static void FreeNativeHandle(LanguageSupport* i)
	{
		FreeGcHandle((GcStringRoot*)i);
	}

	/// <summary>
	/// Allocates a normal handle with no target and stores its value as a 32-bit int in the first
	/// word of the slot. SetGcHandleTarget sets the target later.
	/// </summary>
	[DebuggerStepThrough]
	internal static GcStringRoot* AllocGcHandle(GcStringRoot* i)
	{
		IntPtr p = (IntPtr)GCHandle.Alloc(null);
		*(int*)i = (int)p.ToPointer();
		return i;
	}

	/// <summary>
	/// Frees the handle and then writes 0, so the slot no longer holds the value of a released
	/// handle.
	/// </summary>
	[DebuggerStepThrough]
	internal static void FreeGcHandle(GcStringRoot* i)
	{
		GCHandle s = (GCHandle)new IntPtr(*(int*)i);
		s.Free();
		*(int*)i = 0;
	}

	[DebuggerStepThrough]
	internal static GcStringRoot* SetGcHandleTarget(GcStringRoot* i, string t)
	{
		GCHandle p = (GCHandle)new IntPtr(*(int*)i);
		p.Target = t;
		return i;
	}

	/// <summary>
	/// Casts Target to string. The result is null until SetGcHandleTarget has run.
	/// </summary>
	internal static string GetGcHandleTarget(GcStringRoot* i)
	{
		GCHandle p = (GCHandle)new IntPtr(*(int*)i);
		return (string)p.Target;
	}

	/// <summary>
	/// Returns null when no cookie is stored. Otherwise it returns the GCHandle rebuilt from the
	/// raw value, boxed as a ValueType.
	/// </summary>
	[DebuggerStepThrough]
	internal static ValueType GetManagedCookie()
	{
		if (ManagedHandleCookie != null)
		{
			return (ValueType)GCHandle.FromIntPtr(new IntPtr(ManagedHandleCookie));
		}
		return null;
	}

	[DebuggerStepThrough]
	internal static bool HasLockObject()
	{
		return GetLockObject() != null;
	}

	/// <summary>
	/// The first caller, or the first caller after the lock object was destroyed, creates a fresh
	/// lock object and restarts the count at 0 and the cookie at null. Every call then adds one to
	/// StartupRefCount. For example, two calls leave the count at 2, and two ReleaseLockRef calls
	/// bring it back to 0 and destroy the lock.
	/// </summary>
	[DebuggerStepThrough]
	internal static void EnsureLockObject()
	{
		if (!HasLockObject())
		{
			ManagedHandleCookie = null;
			SetLockObject(new object());
			StartupRefCount = 0;
		}
		StartupRefCount++;
	}

	/// <summary>
	/// Takes the monitor only when a lock object exists and reports whether it did. A caller should
	/// call TryExitLock only after a true result, because Monitor.Exit throws when the current
	/// thread does not own the lock.
	/// </summary>
	[DebuggerStepThrough]
	internal static bool TryEnterLock()
	{
		bool result = false;
		if (HasLockObject())
		{
			Monitor.Enter(GetLockObject());
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough]
	internal static bool TryExitLock()
	{
		bool result = false;
		if (HasLockObject())
		{
			Monitor.Exit(GetLockObject());
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Adds a reference first and then confirms that a lock object exists. The exit-list
	/// initializers use the result to decide whether to build their lists.
	/// </summary>
	[DebuggerStepThrough]
	internal static bool EnsureAndCheckLock()
	{
		EnsureLockObject();
		return HasLockObject();
	}

	/// <summary>
	/// Each call must balance an earlier EnsureLockObject. The lock object is destroyed only when
	/// the count falls exactly to 0.
	/// </summary>
	[DebuggerStepThrough]
	internal static void ReleaseLockRef()
	{
		StartupRefCount--;
		if (StartupRefCount == 0)
		{
			DestroyLockObject();
		}
	}

	/// <summary>
	/// Creates the module exit list. 128 bytes of unmanaged memory hold 32 four-byte entries, and
	/// the begin and end pointers are stored encoded and equal, which marks the list as empty.
	/// Returns 1 only when a lock object is available; otherwise nothing is allocated and the
	/// method returns 0.
	/// </summary>
	[DebuggerStepThrough]
	internal static int _initatexit_m()
	{
		int result = 0;
		if (EnsureAndCheckLock())
		{
			// Marshal.AllocHGlobal throws OutOfMemoryException instead of returning zero when it
			// cannot allocate.
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			__onexitbegin_m = (delegate*<void>*)_encode_pointer((void*)intPtr);
			__onexitend_m = __onexitbegin_m;
			__exit_list_size = 32u;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Sets up the per-domain list the same way, but it returns 1 even when no lock object is
	/// available and nothing was allocated.
	/// </summary>
	[DebuggerStepThrough]
	internal static int _initatexit_app_domain()
	{
		if (EnsureAndCheckLock())
		{
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			__onexitbegin_app_domain = (delegate*<void>*)_encode_pointer((void*)intPtr);
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32u;
		}
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		return typeof(ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// Treats the value of the argument as a metadata method token of this module. It resolves that
	/// token to a method handle through ThisModule's module and returns the native entry point of
	/// that method.
	/// </summary>
	[DebuggerStepThrough]
	internal static delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
	{
		IntPtr functionPointer = GetThisModuleHandle().ResolveMethodHandle((int)methodToken).GetFunctionPointer();
		return (delegate*<void*>)(void*)functionPointer;
	}

	/// <summary>
	/// Reads the interface pointer from the first word of the slot with no null check.
	/// ReadComPointerChecked raises COM error -2147467261 for a null slot instead of returning it.
	/// </summary>
	internal static IXMLDOMElement* ReadComPointer(XmlElementPtr* i)
	{
		return *(IXMLDOMElement**)i;
	}

	internal static IXMLDOMElement* ReadComPointerChecked(XmlElementPtr* i)
	{
		IXMLDOMElement* result;
		if ((result = *(IXMLDOMElement**)i) == null)
		{
			_com_issue_error(-2147467261);
		}
		return result;
	}

	/// <summary>
	/// A nonzero second argument raises the COM error before the slot is read. Otherwise the method
	/// returns whether the first word of the slot is nonzero.
	/// </summary>
	internal static bool IsNotNullComPointer(XmlElementPtr* i, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(-2147467261);
		}
		return *(int*)i != 0;
	}

	/// <summary>
	/// Frees the GC handle held in the first word and zeroes that word, so the data sources object
	/// is no longer rooted through this slot.
	/// </summary>
	[DebuggerStepThrough]
	internal static void FreeManagedHandle(DataSourcesHandle* i)
	{
		GCHandle s = (GCHandle)new IntPtr(*(int*)i);
		s.Free();
		*(int*)i = 0;
	}

	/// <summary>
	/// Casts the handle's target, so a handle that holds another type throws InvalidCastException.
	/// GetDataSourcesCopy performs the same read.
	/// </summary>
	internal static P5DataSources GetDataSources(DataSourcesHandle* i)
	{
		GCHandle s = (GCHandle)new IntPtr(*(int*)i);
		return (P5DataSources)s.Target;
	}

	internal static P5DataSources GetDataSourcesCopy(DataSourcesHandle* i)
	{
		GCHandle s = (GCHandle)new IntPtr(*(int*)i);
		return (P5DataSources)s.Target;
	}

	/// <summary>
	/// Atomically increments the 32-bit reference count at byte offset 4 and returns the new count.
	/// Every AddRef helper in this class uses this same offset.
	/// </summary>
	internal static uint AddRefAggDataSources(ComAggDataSources* i)
	{
		return (uint)InterlockedIncrement((int*)((nint)i + 4));
	}

	internal static uint AddRefDataSources(ComDataSources* i)
	{
		return (uint)InterlockedIncrement((int*)((nint)i + 4));
	}

	/// <summary>
	/// Both destroy helpers run the CoAdhocDataSources destructor on the address they are given,
	/// treating their object as one.
	/// </summary>
	internal static void DestroyDataSourcesMetabase(AdHocDataSourcesMetabase* i)
	{
		DestroyCoAdhocDataSources((CoAdhocDataSources*)i);
	}

	internal static void DestroyDataSourcesObject(DataSourcesObject* i)
	{
		DestroyCoAdhocDataSources((CoAdhocDataSources*)i);
	}

	/// <summary>
	/// Zeroes the smart-pointer slot first, so it holds null unless QueryInterface stores an
	/// interface. A negative result is raised through _com_issue_error, except -2147467262, which
	/// is let through and leaves the caller to test the slot. Every Attach helper in this class
	/// follows this same pattern.
	/// </summary>
	internal static DataSourcePtr* AttachOracleDataSource(DataSourcePtr* i, CoAdhocOracleDataSource* p)
	{
		*(int*)i = 0;
		int num = QueryInterface(i, p);
		if (num < 0 && num != -2147467262)
		{
			_com_issue_error(num);
		}
		return i;
	}

	internal static DataSourcePtr* AttachExpReportDataSource(DataSourcePtr* i, CoAdhocExpReportDataSource* p)
	{
		*(int*)i = 0;
		int num = QueryInterface(i, p);
		if (num < 0 && num != -2147467262)
		{
			_com_issue_error(num);
		}
		return i;
	}

	internal static DataSourcePtr* AttachProcReportDataSource(DataSourcePtr* i, CoAdhocProcReportDataSource* p)
	{
		*(int*)i = 0;
		int num = QueryInterface(i, p);
		if (num < 0 && num != -2147467262)
		{
			_com_issue_error(num);
		}
		return i;
	}

	internal static DataSourcePtr* AttachP5SqlDataSource(DataSourcePtr* i, CoAdhocP5SqlDataSource* p)
	{
		*(int*)i = 0;
		int num = QueryInterface(i, p);
		if (num < 0 && num != -2147467262)
		{
			_com_issue_error(num);
		}
		return i;
	}

	internal static ConnectionPtr* AttachOracleConnection(ConnectionPtr* i, CoAdhocOracleConnection* p)
	{
		*(int*)i = 0;
		int num = QueryInterface(i, p);
		if (num < 0 && num != -2147467262)
		{
			_com_issue_error(num);
		}
		return i;
	}

	internal static ConnectionPtr* AttachMetabaseConnection(ConnectionPtr* i, CoAdhocMetabaseConnection* p)
	{
		*(int*)i = 0;
		int num = QueryInterface(i, p);
		if (num < 0 && num != -2147467262)
		{
			_com_issue_error(num);
		}
		return i;
	}

	internal static XmlElementPtr* AttachXmlElement(XmlElementPtr* i, IUnknown* p)
	{
		*(int*)i = 0;
		int num = QueryInterface(i, p);
		if (num < 0 && num != -2147467262)
		{
			_com_issue_error(num);
		}
		return i;
	}

	internal static MetabaseObjectPtr* AttachDataSourcesMetabase(MetabaseObjectPtr* i, AdHocDataSourcesMetabase* p)
	{
		*(int*)i = 0;
		int num = QueryInterface(i, p);
		if (num < 0 && num != -2147467262)
		{
			_com_issue_error(num);
		}
		return i;
	}

	internal static ComObjectPtr* AttachAggDataSources(ComObjectPtr* i, ComAggDataSources* p)
	{
		*(int*)i = 0;
		int num = QueryInterface(i, p);
		if (num < 0 && num != -2147467262)
		{
			_com_issue_error(num);
		}
		return i;
	}

	internal static ComObjectPtr* AttachComDataSources(ComObjectPtr* i, ComDataSources* p)
	{
		*(int*)i = 0;
		int num = QueryInterface(i, p);
		if (num < 0 && num != -2147467262)
		{
			_com_issue_error(num);
		}
		return i;
	}

	/// <summary>
	/// All Free helpers for handle kinds share one shape: they free the GC handle stored in the
	/// first word and then set that word to 0, so the slot reads as empty afterwards.
	/// </summary>
	[DebuggerStepThrough]
	internal static void FreeMsSqlConnectionHandle(MsSqlConnectionHandle* i)
	{
		GCHandle s = (GCHandle)new IntPtr(*(int*)i);
		s.Free();
		*(int*)i = 0;
	}

	[DebuggerStepThrough]
	internal static void FreeOracleConnectionHandle(OracleConnectionHandle* i)
	{
		GCHandle s = (GCHandle)new IntPtr(*(int*)i);
		s.Free();
		*(int*)i = 0;
	}

	[DebuggerStepThrough]
	internal static void FreeMetabaseConnectionHandle(MetabaseConnectionHandle* i)
	{
		GCHandle s = (GCHandle)new IntPtr(*(int*)i);
		s.Free();
		*(int*)i = 0;
	}

	[DebuggerStepThrough]
	internal static void FreeMsSqlDataSourceHandle(MsSqlDataSourceHandle* i)
	{
		GCHandle s = (GCHandle)new IntPtr(*(int*)i);
		s.Free();
		*(int*)i = 0;
	}

	[DebuggerStepThrough]
	internal static void FreeOracleDataSourceHandle(OracleDataSourceHandle* i)
	{
		GCHandle s = (GCHandle)new IntPtr(*(int*)i);
		s.Free();
		*(int*)i = 0;
	}

	[DebuggerStepThrough]
	internal static void FreeExpReportDataSourceHandle(ExpReportDataSourceHandle* i)
	{
		GCHandle s = (GCHandle)new IntPtr(*(int*)i);
		s.Free();
		*(int*)i = 0;
	}

	[DebuggerStepThrough]
	internal static void FreeProcReportDataSourceHandle(ProcReportDataSourceHandle* i)
	{
		GCHandle s = (GCHandle)new IntPtr(*(int*)i);
		s.Free();
		*(int*)i = 0;
	}

	[DebuggerStepThrough]
	internal static void FreeSqlDataSourceHandle(SqlDataSourceHandle* i)
	{
		GCHandle s = (GCHandle)new IntPtr(*(int*)i);
		s.Free();
		*(int*)i = 0;
	}

	internal static uint AddRefAggMetabaseConnection(ComAggMetabaseConnection* i)
	{
		return (uint)InterlockedIncrement((int*)((nint)i + 4));
	}

	internal static uint AddRefMetabaseConnection(ComMetabaseConnection* i)
	{
		return (uint)InterlockedIncrement((int*)((nint)i + 4));
	}

	internal static uint AddRefAggMsSqlConnection(ComAggMsSqlConnection* i)
	{
		return (uint)InterlockedIncrement((int*)((nint)i + 4));
	}

	internal static uint AddRefMsSqlConnection(ComMsSqlConnection* i)
	{
		return (uint)InterlockedIncrement((int*)((nint)i + 4));
	}

	internal static uint AddRefAggOracleConnection(ComAggOracleConnection* i)
	{
		return (uint)InterlockedIncrement((int*)((nint)i + 4));
	}

	internal static uint AddRefOracleConnection(ComOracleConnection* i)
	{
		return (uint)InterlockedIncrement((int*)((nint)i + 4));
	}

	internal static uint AddRefAggP5SqlDataSource(ComAggP5SqlDataSource* i)
	{
		return (uint)InterlockedIncrement((int*)((nint)i + 4));
	}

	internal static uint AddRefP5SqlDataSource(ComP5SqlDataSource* i)
	{
		return (uint)InterlockedIncrement((int*)((nint)i + 4));
	}

	/// <summary>
	/// Byte 4 records whether the lock is held. Leaving the section and clearing that byte together
	/// make a second call a no-op instead of a second LeaveCriticalSection.
	/// </summary>
	internal static void UnlockCriticalSectionIfHeld(CLockAdhocMetadataCS* i)
	{
		if (*(byte*)((nint)i + 4) != 0)
		{
			LeaveCriticalSection(*(_RTL_CRITICAL_SECTION**)i);
			*(sbyte*)((nint)i + 4) = 0;
		}
	}

	/// <summary>
	/// Frees the BSTR in the first word but leaves the old pointer value in place.
	/// </summary>
	internal static void FreeTypeInfoName(CComTypeInfoHolder.stringdispid* i)
	{
		SysFreeString(*(char**)i);
	}

	internal static void FreeComBstr(CComBSTR* i)
	{
		SysFreeString(*(char**)i);
	}

	/// <summary>
	/// The critical section sits at offset 4 of the module, and its initialized flag sits 24 bytes
	/// after that. The flag is cleared before DeleteCriticalSection runs, and a section whose flag
	/// is 0 is skipped, so the delete happens once even if this method is called again.
	/// </summary>
	internal static void TermComModule(CComModule* i)
	{
		CComAutoDeleteCriticalSection* section = (CComAutoDeleteCriticalSection*)((nint)i + 4);
		CComAutoDeleteCriticalSection* ptr = (CComAutoDeleteCriticalSection*)((nint)section + 24);
		if (*(byte*)ptr != 0)
		{
			*(sbyte*)ptr = 0;
			DeleteCriticalSection((_RTL_CRITICAL_SECTION*)section);
		}
	}

	/// <summary>
	/// Starts from -2147467259 and returns 0 once InitializeCriticalSection completes. A structured
	/// exception with code -1073741801 is caught and mapped to -2147024882, the code ThrowHResult
	/// treats as a memory failure. Any other exception propagates out of the method.
	/// </summary>
	internal static int InitCriticalSection(CComCriticalSection* i)
	{
		int result = -2147467259;
		try
		{
			InitializeCriticalSection((_RTL_CRITICAL_SECTION*)i);
			result = 0;
		}
		catch when (-1073741801 == Marshal.GetExceptionCode())
		{
			result = -2147024882;
		}
		return result;
	}

	/// <summary>
	/// Code -2147024882 goes to AfxThrowMemoryException, which raises, so only other codes reach
	/// AfxThrowOleException.
	/// </summary>
	internal static void ThrowHResult(int hr)
	{
		if (hr == -2147024882)
		{
			AfxThrowMemoryException();
		}
		AfxThrowOleException(hr);
	}

	/// <summary>
	/// Compares the GUID as four 32-bit words against fixed constants. It returns 1 only when all
	/// four words match, and 0 otherwise.
	/// </summary>
	internal static int InlineIsEqualUnknown(_GUID* rguid1)
	{
		return (*(int*)rguid1 == 0 && *(int*)((nint)rguid1 + 4) == 0 && *(int*)((nint)rguid1 + 8) == 192 && *(int*)((nint)rguid1 + 12) == 1174405120) ? 1 : 0;
	}

	/// <summary>
	/// Returns 1 when all 16 bytes match, compared as four 32-bit words. A difference in any word
	/// yields 0.
	/// </summary>
	internal static int InlineIsEqualGUID(_GUID* rguid1, _GUID* rguid2)
	{
		return (*(int*)rguid1 == *(int*)rguid2 && *(int*)((nint)rguid1 + 4) == *(int*)((nint)rguid2 + 4) && *(int*)((nint)rguid1 + 8) == *(int*)((nint)rguid2 + 8) && *(int*)((nint)rguid1 + 12) == *(int*)((nint)rguid2 + 12)) ? 1 : 0;
	}

	/// <summary>
	/// Each of these parameter destructors runs the destructor of the map that the parameter begins
	/// with, at the same address.
	/// </summary>
	internal static void DestroyDataSourceParam(paramP5DataSource* i)
	{
		DestroyStringMap((bsc_StringMap*)i);
	}

	internal static void DestroyLoggedParam(LoggedParam_t* i)
	{
		DestroyColumnMap((bsc_ColumnMap*)i);
	}

	/// <summary>
	/// The builder's GC handle is the word at byte offset 8 of the record. Its target must be a
	/// P5TableDataBuilder, or the cast throws.
	/// </summary>
	internal static P5TableData GetEaxTableProduct(GetEaxTableData* i)
	{
		GCHandle s = (GCHandle)new IntPtr(*(int*)((nint)i + 8));
		return ((P5TableDataBuilder)s.Target).GetProduct();
	}

	internal static void DestroySystemParam(paramAdhocSystemParam* i)
	{
		DestroySubTotalColumnMap((bsc_SubTotalColumnMap*)i);
	}

	/// <summary>
	/// Returns the interface in the first word and raises COM error -2147467261 when it is null.
	/// The other Checked readers use the same code for the same case.
	/// </summary>
	internal static IPivotTable* GetPivotTableChecked(PivotTablePtr* i)
	{
		IPivotTable* result;
		if ((result = *(IPivotTable**)i) == null)
		{
			_com_issue_error(-2147467261);
		}
		return result;
	}

	internal static P5ExpReportDataSource GetExpReportDataSourceTarget(ExpReportDataSourceHandle* i)
	{
		GCHandle s = (GCHandle)new IntPtr(*(int*)i);
		return (P5ExpReportDataSource)s.Target;
	}

	[DebuggerStepThrough]
	internal static void FreeTableDataHandle(GcHandleSlotA* i)
	{
		GCHandle s = (GCHandle)new IntPtr(*(int*)i);
		s.Free();
		*(int*)i = 0;
	}

	[DebuggerStepThrough]
	internal static void FreeTableDataBuilderHandle(TableDataBuilderHandle* i)
	{
		GCHandle s = (GCHandle)new IntPtr(*(int*)i);
		s.Free();
		*(int*)i = 0;
	}

	internal static P5TableDataBuilder GetTableDataBuilderTarget(TableDataBuilderHandle* i)
	{
		GCHandle s = (GCHandle)new IntPtr(*(int*)i);
		return (P5TableDataBuilder)s.Target;
	}

	[DebuggerStepThrough]
	internal static void FreeExportHandle(GcHandleSlotB* i)
	{
		GCHandle s = (GCHandle)new IntPtr(*(int*)i);
		s.Free();
		*(int*)i = 0;
	}

	/// <summary>
	/// String-map nodes keep the left link at offset 0, the parent at 4, the right link at 8, the
	/// color at byte 28 and the nil marker at byte 29. These accessors return the address of each
	/// field so callers can read it or write it.
	/// </summary>
	internal static sbyte* StringMapNodeIsNil(StringMapTree._Node* _Pnode)
	{
		return (sbyte*)_Pnode + 29;
	}

	internal static StringMapTree._Node** StringMapNodeLeft(StringMapTree._Node* _Pnode)
	{
		return (StringMapTree._Node**)_Pnode;
	}

	internal static StringMapTree._Node** StringMapNodeRight(StringMapTree._Node* _Pnode)
	{
		return (StringMapTree._Node**)((nint)_Pnode + 8);
	}

	/// <summary>
	/// The map stores its head node pointer at offset 4. The root is the head's parent field at
	/// head plus 4, so this returns the address through which the root is read or replaced.
	/// </summary>
	internal static StringMapTree._Node** StringMapHeadRoot(bsc_StringMap* i)
	{
		return (StringMapTree._Node**)(*(int*)((nint)i + 4) + 4);
	}

	/// <summary>
	/// Column-map and subtotal nodes use the same links at offsets 0, 4 and 8, but keep the color
	/// at byte 16 and the nil marker at byte 17.
	/// </summary>
	internal static sbyte* ColumnMapNodeIsNil(ColumnMapTree._Node* _Pnode)
	{
		return (sbyte*)_Pnode + 17;
	}

	internal static ColumnMapTree._Node** ColumnMapNodeLeft(ColumnMapTree._Node* _Pnode)
	{
		return (ColumnMapTree._Node**)_Pnode;
	}

	internal static ColumnMapTree._Node** ColumnMapNodeRight(ColumnMapTree._Node* _Pnode)
	{
		return (ColumnMapTree._Node**)((nint)_Pnode + 8);
	}

	internal static ColumnMapTree._Node** ColumnMapHeadRoot(bsc_ColumnMap* i)
	{
		return (ColumnMapTree._Node**)(*(int*)((nint)i + 4) + 4);
	}

	internal static sbyte* SubTotalNodeIsNil(SubTotalColumnMapTree._Node* _Pnode)
	{
		return (sbyte*)_Pnode + 17;
	}

	internal static SubTotalColumnMapTree._Node** SubTotalNodeLeft(SubTotalColumnMapTree._Node* _Pnode)
	{
		return (SubTotalColumnMapTree._Node**)_Pnode;
	}

	internal static SubTotalColumnMapTree._Node** SubTotalNodeRight(SubTotalColumnMapTree._Node* _Pnode)
	{
		return (SubTotalColumnMapTree._Node**)((nint)_Pnode + 8);
	}

	internal static SubTotalColumnMapTree._Node** SubTotalHeadRoot(bsc_SubTotalColumnMap* i)
	{
		return (SubTotalColumnMapTree._Node**)(*(int*)((nint)i + 4) + 4);
	}

	internal static sbyte* StringMapNodeColor(StringMapTree._Node* _Pnode)
	{
		return (sbyte*)_Pnode + 28;
	}

	internal static StringMapTree._Node** StringMapNodeParent(StringMapTree._Node* _Pnode)
	{
		return (StringMapTree._Node**)((nint)_Pnode + 4);
	}

	/// <summary>
	/// Releases only the node memory and ignores the count argument. DestroyStringMapNodeValue
	/// destroys the node's value separately.
	/// </summary>
	internal static void FreeStringMapNode(StringMapAllocator* i, StringMapTree._Node* _Ptr, uint __unnamed001)
	{
		delete(_Ptr);
	}

	internal static sbyte* ColumnMapNodeColor(ColumnMapTree._Node* _Pnode)
	{
		return (sbyte*)_Pnode + 16;
	}

	internal static ColumnMapTree._Node** ColumnMapNodeParent(ColumnMapTree._Node* _Pnode)
	{
		return (ColumnMapTree._Node**)((nint)_Pnode + 4);
	}

	internal static void FreeColumnMapNode(ColumnMapAllocator* i, ColumnMapTree._Node* _Ptr, uint __unnamed001)
	{
		delete(_Ptr);
	}

	internal static sbyte* SubTotalNodeColor(SubTotalColumnMapTree._Node* _Pnode)
	{
		return (sbyte*)_Pnode + 16;
	}

	internal static SubTotalColumnMapTree._Node** SubTotalNodeParent(SubTotalColumnMapTree._Node* _Pnode)
	{
		return (SubTotalColumnMapTree._Node**)((nint)_Pnode + 4);
	}

	internal static void FreeSubTotalNode(SubTotalColumnMapAllocator* i, SubTotalColumnMapTree._Node* _Ptr, uint __unnamed001)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Frees a whole subtree without rebalancing. It recurses into the right child and loops down
	/// the left child, deleting each node after reading its left link. A node whose byte 17 is
	/// nonzero is a nil sentinel and stops the walk, so the sentinel itself is never deleted. Only
	/// node memory is released here.
	/// </summary>
	internal static void EraseSubTotalTree(bsc_SubTotalColumnMap* i, SubTotalColumnMapTree._Node* _Rootnode)
	{
		SubTotalColumnMapTree._Node* ptr = _Rootnode;
		if (*(sbyte*)((nint)_Rootnode + 17) == 0)
		{
			do
			{
				EraseSubTotalTree(i, *(SubTotalColumnMapTree._Node**)((nint)ptr + 8));
				// The left link is read before the node is deleted, because the node's memory is
				// gone after the delete.
				ptr = *(SubTotalColumnMapTree._Node**)ptr;
				delete(_Rootnode);
				_Rootnode = ptr;
			}
			while (*(sbyte*)((nint)ptr + 17) == 0);
		}
	}

	internal static void DestroyStringMapNodeValue(StringMapAllocator* i, StringMapTree._Node* _Ptr)
	{
		DestroyStringMapValue(_Ptr);
	}

	/// <summary>
	/// Walks the tree the same way as EraseSubTotalTree, recursing right and looping left. Each
	/// node also owns a _bstr_t at byte offset 12, which is released before the node is freed.
	/// </summary>
	internal static void EraseColumnMapTree(bsc_ColumnMap* i, ColumnMapTree._Node* _Rootnode)
	{
		ColumnMapTree._Node* ptr = _Rootnode;
		if (*(sbyte*)((nint)_Rootnode + 17) == 0)
		{
			do
			{
				EraseColumnMapTree(i, *(ColumnMapTree._Node**)((nint)ptr + 8));
				ptr = *(ColumnMapTree._Node**)ptr;
				_bstr_t* ptr2 = (_bstr_t*)((nint)_Rootnode + 12);
				_bstr_t.Data_t* ptr3 = *(_bstr_t.Data_t**)ptr2;
				if (ptr3 != null)
				{
					// The shared data block keeps the BSTR at offset 0, a second buffer at 4 and
					// the reference count at 8. Only the release that takes the count to 0 frees
					// all three, and the node's _bstr_t slot is zeroed in either case.
					if (InterlockedDecrement((int*)((nint)ptr3 + 8)) == 0 && ptr3 != null)
					{
						char* num2 = *(char**)ptr3;
						if (num2 != null)
						{
							SysFreeString(num2);
						}
						void* num = *(void**)((nint)ptr3 + 4);
						if (num != null)
						{
							DeleteArray(num);
						}
						delete(ptr3);
					}
					*(int*)ptr2 = 0;
				}
				delete(_Rootnode);
				_Rootnode = ptr;
			}
			while (*(sbyte*)((nint)ptr + 17) == 0);
		}
	}

	internal static MetabaseConnectionPtr* AttachMetabaseConnectionPtr(MetabaseConnectionPtr* i, CoAdhocMetabaseConnection* p)
	{
		*(int*)i = 0;
		int num = QueryInterface(i, p);
		if (num < 0 && num != -2147467262)
		{
			_com_issue_error(num);
		}
		return i;
	}

	internal static ComObjectPtr* AttachAggMsSqlConnection(ComObjectPtr* i, ComAggMsSqlConnection* p)
	{
		*(int*)i = 0;
		int num = QueryInterface(i, p);
		if (num < 0 && num != -2147467262)
		{
			_com_issue_error(num);
		}
		return i;
	}

	/// <summary>
	/// Swaps one byte between the two addresses and leaves equal addresses untouched.
	/// </summary>
	internal static void SwapBytes(sbyte* _Left, sbyte* _Right)
	{
		if ((nint)_Left != (nint)_Right)
		{
			sbyte b = *_Left;
			*_Left = *_Right;
			*_Right = b;
		}
	}

	internal static IMetabaseObject* GetMetabaseObjectChecked(MetabaseObjectPtr* i)
	{
		IMetabaseObject* result;
		if ((result = *(IMetabaseObject**)i) == null)
		{
			_com_issue_error(-2147467261);
		}
		return result;
	}

	/// <summary>
	/// Has an empty body, so this two-argument delete releases nothing. ConstructElementAt's
	/// failure path therefore frees no memory.
	/// </summary>
	internal static void delete(void* i, void* p)
	{
	}

	/// <summary>
	/// Compares UTF-16 code units up to the shorter length and returns the difference of the first
	/// pair that differs. If one string is a prefix of the other, the shorter one sorts first. For
	/// example, "ab" against "ac" gives 'b' minus 'c', which is -1; "ab" against "abc" gives -1;
	/// equal strings give 0. Lengths come from SysStringLen, so embedded null characters take part
	/// in the comparison.
	/// </summary>
	internal static int CompareBstrData(_bstr_t.Data_t* i, _bstr_t.Data_t* str)
	{
		uint num = SysStringLen(*(char**)i);
		uint num2 = SysStringLen(*(char**)str);
		uint num3 = num;
		if (num > num2)
		{
			num3 = num2;
		}
		char* ptr = *(char**)i;
		char* ptr2 = *(char**)str;
		if (num3 > 0)
		{
			while (true)
			{
				num3--;
				ushort num4 = *(ushort*)ptr;
				ushort num5 = *(ushort*)ptr2;
				ptr2 = (char*)((nint)ptr2 + 2);
				ptr = (char*)((nint)ptr + 2);
				if (num4 != num5)
				{
					// Both pointers have already been advanced, so the differing pair is read
					// again at offset -2.
					return *(ushort*)((nint)ptr - 2) - *(ushort*)((nint)ptr2 - 2);
				}
				if (num3 == 0)
				{
					break;
				}
			}
		}
		if (num < num2)
		{
			return -1;
		}
		return (num != num2) ? 1 : 0;
	}

	/// <summary>
	/// Builds a 12-byte shared block with the BSTR at offset 0, a second buffer pointer at 4 set to
	/// null, and the reference count at 8 starting at 1. COM error -2147024882 is raised if
	/// SysAllocString returns null for a non-null source, or if the block itself could not be
	/// allocated. A null source produces a block that holds a null BSTR.
	/// </summary>
	internal static _bstr_t* CreateBstr(_bstr_t* i, char* s)
	{
		_bstr_t.Data_t* ptr = (_bstr_t.Data_t*)@new(12u);
		bool flag = false;
		_bstr_t.Data_t* result;
		try
		{
			if (ptr != null)
			{
				*(int*)((nint)ptr + 4) = 0;
				*(int*)((nint)ptr + 8) = 1;
				char* ptr2 = SysAllocString(s);
				*(char**)ptr = ptr2;
				if (ptr2 == null && s != null)
				{
					_com_issue_error(-2147024882);
				}
				result = ptr;
			}
			else
			{
				result = null;
			}
			// flag is set only after every step has succeeded. If the error above escapes, the
			// finally deletes the half-built block.
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete(ptr);
			}
		}
		*(_bstr_t.Data_t**)i = result;
		if (result == null)
		{
			_com_issue_error(-2147024882);
		}
		return i;
	}

	/// <summary>
	/// Decrements the count at offset 8 and returns the new value. The caller that brings it to 0
	/// frees the BSTR, frees the buffer at offset 4 with DeleteArray, and deletes the block. For
	/// example, a block shared by two _bstr_t values returns 1 on the first release and 0, with all
	/// freeing done, on the second.
	/// </summary>
	internal static uint ReleaseBstrData(_bstr_t.Data_t* i)
	{
		uint num = (uint)InterlockedDecrement((int*)((nint)i + 8));
		if (num == 0 && i != null)
		{
			char* num2 = *(char**)i;
			if (num2 != null)
			{
				SysFreeString(num2);
			}
			void* num3 = *(void**)((nint)i + 4);
			if (num3 != null)
			{
				DeleteArray(num3);
			}
			delete(i);
		}
		return num;
	}

	/// <summary>
	/// Drops this _bstr_t's reference and zeroes its pointer, so releasing an empty _bstr_t does
	/// nothing.
	/// </summary>
	internal static void ReleaseBstr(_bstr_t* i)
	{
		_bstr_t.Data_t* num = *(_bstr_t.Data_t**)i;
		if (num != null)
		{
			ReleaseBstrData(num);
			*(int*)i = 0;
		}
	}

	internal static void ClearVariant(_variant_t* i)
	{
		VariantClear((tagVARIANT*)i);
	}

	internal static void ReleaseAdhocError(EAdhocError* i)
	{
		DestroyPiException((CPiException*)i);
	}

	internal static void ReleaseAdhocSystemError(EAdhocSystemError* i)
	{
		DestroyPiException((CPiException*)i);
	}

	internal static void ReleaseXmlAdhocError(EXmlAdhocError* i)
	{
		DestroyPiException((CPiException*)i);
	}

	/// <summary>
	/// Copies the native wide buffer, up to its terminating null, into a new managed string.
	/// </summary>
	internal static string ToManagedString(NativeBlockWrapper* unmanagedString)
	{
		return new string(GetStringBuffer((CStringW*)unmanagedString));
	}

	/// <summary>
	/// Unlike ToManagedString, this maps a null pointer to null instead of reading from it.
	/// </summary>
	internal static string ToManagedStringFromChars(char* unmanagedString)
	{
		if (unmanagedString == null)
		{
			return null;
		}
		return new string(unmanagedString);
	}

	/// <summary>
	/// Unboxes the value directly, so anything other than a boxed bool throws InvalidCastException.
	/// </summary>
	internal static bool IsTrueVariant(ValueType managed)
	{
		return (bool)managed;
	}

	/// <summary>
	/// Starts from -1 and flips every bit for false. True therefore maps to -1 and false maps to
	/// ~(-1), which is 0; this is the VARIANT_BOOL encoding.
	/// </summary>
	internal static short VariantBoolToShort(ValueType managed)
	{
		int num = -1;
		if (!IsTrueVariant(managed))
		{
			num = ~num;
		}
		return (short)num;
	}

	internal static ValueType BoolToValueType(bool unmanaged)
	{
		return unmanaged;
	}

	/// <summary>
	/// Only -1 maps to true. 0 and every other value, such as 1, map to false, and the result is
	/// returned boxed.
	/// </summary>
	internal static ValueType ShortToValueType(short unmanaged)
	{
		return unmanaged == -1;
	}

	/// <summary>
	/// Switches on the native value minus one: 1 gives Str, 2 and 3 give Int, 4 and 7 give Date,
	/// and 6 gives Real. Any other value, including 0 and 5, is passed to AdhocError.Throw with the
	/// raw number, and Str is returned only if that call comes back. For example, a dbType of 4
	/// becomes case 3 and maps to Date.
	/// </summary>
	internal static DataType MapDbDataType(tagDbDataType dbType)
	{
		switch ((int)dbType - 1)
		{
		case 0:
			return DataType.Str;
		case 1:
		case 2:
			return DataType.Int;
		case 3:
		case 6:
			return DataType.Date;
		case 5:
			return DataType.Real;
		}
		AdhocError.Throw("Unsupported variant type:", (int)dbType);
		return DataType.Str;
	}

	/// <summary>
	/// Copies by byte length with SysStringByteLen and SysAllocStringByteLen, so embedded nulls and
	/// the exact byte count survive the copy. A null source gives a null copy without error. If
	/// allocation fails for a non-null source, null is stored first and then the memory code is
	/// raised through ThrowHResult.
	/// </summary>
	[SpecialName]
	internal static CComBSTR* CopyComBstr(CComBSTR* i, CComBSTR* src)
	{
		char* ptr;
		char* source = *(char**)src;
		if (source == null)
		{
			ptr = null;
		}
		else
		{
			uint num = SysStringByteLen(source);
			ptr = SysAllocStringByteLen((sbyte*)source, num);
		}
		*(char**)i = ptr;
		if (source != null && ptr == null)
		{
			ThrowHResult(-2147024882);
		}
		return i;
	}

	/// <summary>
	/// Copies only up to the first null character through SysAllocString. A null source leaves the
	/// slot null, and a failed allocation stores null and then raises the memory code.
	/// </summary>
	internal static CComBSTR* CopyComBstr(CComBSTR* i, char* pSrc)
	{
		if (pSrc == null)
		{
			*(int*)i = 0;
		}
		else
		{
			char* ptr = SysAllocString(pSrc);
			*(char**)i = ptr;
			if (ptr == null)
			{
				ThrowHResult(-2147024882);
			}
		}
		return i;
	}

	/// <summary>
	/// Allocates the 4-byte implementation and constructs it from connectionDesc. If the
	/// constructor throws, the finally frees the memory before the exception leaves. When the
	/// allocation returns null, null is stored with no error, so ReleaseMetabaseAccessor and other
	/// readers of the slot have to accept a null implementation.
	/// </summary>
	internal static AdhocMetabaseAccessor* CreateMetabaseAccessor(AdhocMetabaseAccessor* i, AdhocMetabaseConnection connectionDesc)
	{
		AdhocMetabaseAccessorImpl.Impl* ptr = (AdhocMetabaseAccessorImpl.Impl*)@new(4u);
		bool flag = false;
		AdhocMetabaseAccessorImpl.Impl* result;
		try
		{
			if (ptr != null)
			{
				result = ConstructAccessorImpl(ptr, connectionDesc);
			}
			else
			{
				result = null;
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete(ptr);
			}
		}
		*(AdhocMetabaseAccessorImpl.Impl**)i = result;
		return i;
	}

	/// <summary>
	/// Runs the implementation's destructor and frees it when one is present. The slot is not
	/// zeroed afterwards.
	/// </summary>
	internal static void ReleaseMetabaseAccessor(AdhocMetabaseAccessor* i)
	{
		AdhocMetabaseAccessorImpl.Impl* ptr = *(AdhocMetabaseAccessorImpl.Impl**)i;
		if (ptr != null)
		{
			DestroyAccessorImpl(ptr);
			delete(ptr);
		}
	}

	internal static ISecurityPackageLogonData* GetLogonDataChecked(LogonDataPtr* i)
	{
		ISecurityPackageLogonData* result;
		if ((result = *(ISecurityPackageLogonData**)i) == null)
		{
			_com_issue_error(-2147467261);
		}
		return result;
	}

	internal static IMetabaseDefinition* GetMetabaseDefinitionChecked(MetabaseDefinitionPtr* i)
	{
		IMetabaseDefinition* result;
		if ((result = *(IMetabaseDefinition**)i) == null)
		{
			_com_issue_error(-2147467261);
		}
		return result;
	}

	/// <summary>
	/// Sets the slot to null without releasing whatever interface it held.
	/// </summary>
	internal static ComPtrHolder* ClearComPtr(ComPtrHolder* i)
	{
		*(int*)i = 0;
		return i;
	}

	/// <summary>
	/// amdOracle maps to Oracle. amdMsSql and every other value, including amdUndef, map to MSSQL.
	/// </summary>
	internal static P5MetabaseDriver ToP5MetabaseDriver(tagAdhocMetabaseDriver @unmanaged)
	{
		if (@unmanaged != tagAdhocMetabaseDriver.amdMsSql)
		{
			return (@unmanaged == tagAdhocMetabaseDriver.amdOracle) ? P5MetabaseDriver.Oracle : P5MetabaseDriver.MSSQL;
		}
		return P5MetabaseDriver.MSSQL;
	}

	/// <summary>
	/// Value 0 maps to amdMsSql, Oracle maps to amdOracle, and any other value maps to amdUndef. A
	/// round trip is not symmetric: amdUndef becomes MSSQL, which then becomes amdMsSql.
	/// </summary>
	internal static tagAdhocMetabaseDriver ToNativeMetabaseDriver(P5MetabaseDriver @managed)
	{
		if (@managed != 0)
		{
			return (@managed == P5MetabaseDriver.Oracle) ? tagAdhocMetabaseDriver.amdOracle : tagAdhocMetabaseDriver.amdUndef;
		}
		return tagAdhocMetabaseDriver.amdMsSql;
	}

	/// <summary>
	/// Each Get...Target helper casts the handle's target to the expected managed type. A slot
	/// already zeroed by its Free helper makes the Target read throw InvalidOperationException.
	/// </summary>
	internal static AdhocMetabaseConnection GetMetabaseConnectionTarget(MetabaseConnectionHandle* i)
	{
		GCHandle s = (GCHandle)new IntPtr(*(int*)i);
		return (AdhocMetabaseConnection)s.Target;
	}

	internal static ComObjectPtr* AttachComP5SqlDataSource(ComObjectPtr* i, ComP5SqlDataSource* p)
	{
		*(int*)i = 0;
		int num = QueryInterface(i, p);
		if (num < 0 && num != -2147467262)
		{
			_com_issue_error(num);
		}
		return i;
	}

	internal static P5MsSqlDataSource GetMsSqlDataSourceTarget(MsSqlDataSourceHandle* i)
	{
		GCHandle s = (GCHandle)new IntPtr(*(int*)i);
		return (P5MsSqlDataSource)s.Target;
	}

	internal static MsSqlConnectionPtr* AttachMsSqlConnection(MsSqlConnectionPtr* i, CoAdhocMsSqlConnection* p)
	{
		*(int*)i = 0;
		int num = QueryInterface(i, p);
		if (num < 0 && num != -2147467262)
		{
			_com_issue_error(num);
		}
		return i;
	}

	internal static ComObjectPtr* AttachAggMetabaseConnection(ComObjectPtr* i, ComAggMetabaseConnection* p)
	{
		*(int*)i = 0;
		int num = QueryInterface(i, p);
		if (num < 0 && num != -2147467262)
		{
			_com_issue_error(num);
		}
		return i;
	}

	internal static AdhocOracleConnection GetOracleConnectionTarget(OracleConnectionHandle* i)
	{
		GCHandle s = (GCHandle)new IntPtr(*(int*)i);
		return (AdhocOracleConnection)s.Target;
	}

	internal static ComObjectPtr* AttachAggP5SqlDataSource(ComObjectPtr* i, ComAggP5SqlDataSource* p)
	{
		*(int*)i = 0;
		int num = QueryInterface(i, p);
		if (num < 0 && num != -2147467262)
		{
			_com_issue_error(num);
		}
		return i;
	}

	internal static P5OracleDataSource GetOracleDataSourceTarget(OracleDataSourceHandle* i)
	{
		GCHandle s = (GCHandle)new IntPtr(*(int*)i);
		return (P5OracleDataSource)s.Target;
	}

	internal static OracleConnectionPtr* AttachOracleConnectionPtr(OracleConnectionPtr* i, CoAdhocOracleConnection* p)
	{
		*(int*)i = 0;
		int num = QueryInterface(i, p);
		if (num < 0 && num != -2147467262)
		{
			_com_issue_error(num);
		}
		return i;
	}

	internal static ComObjectPtr* AttachComMetabaseConnection(ComObjectPtr* i, ComMetabaseConnection* p)
	{
		*(int*)i = 0;
		int num = QueryInterface(i, p);
		if (num < 0 && num != -2147467262)
		{
			_com_issue_error(num);
		}
		return i;
	}

	internal static P5SqlDataSource GetSqlDataSourceTarget(SqlDataSourceHandle* i)
	{
		GCHandle s = (GCHandle)new IntPtr(*(int*)i);
		return (P5SqlDataSource)s.Target;
	}

	internal static ComObjectPtr* AttachAggOracleConnection(ComObjectPtr* i, ComAggOracleConnection* p)
	{
		*(int*)i = 0;
		int num = QueryInterface(i, p);
		if (num < 0 && num != -2147467262)
		{
			_com_issue_error(num);
		}
		return i;
	}

	internal static P5ProcReportDataSource GetProcReportDataSourceTarget(ProcReportDataSourceHandle* i)
	{
		GCHandle s = (GCHandle)new IntPtr(*(int*)i);
		return (P5ProcReportDataSource)s.Target;
	}

	internal static ComObjectPtr* AttachComMsSqlConnection(ComObjectPtr* i, ComMsSqlConnection* p)
	{
		*(int*)i = 0;
		int num = QueryInterface(i, p);
		if (num < 0 && num != -2147467262)
		{
			_com_issue_error(num);
		}
		return i;
	}

	[DebuggerStepThrough]
	internal static void FreeThemeHandle(ThemeHandle* i)
	{
		GCHandle s = (GCHandle)new IntPtr(*(int*)i);
		s.Free();
		*(int*)i = 0;
	}

	internal static AdhocTheme GetAdhocThemeTarget(ThemeHandle* i)
	{
		GCHandle s = (GCHandle)new IntPtr(*(int*)i);
		return (AdhocTheme)s.Target;
	}

	/// <summary>
	/// Always reports exactly one type info. A null output pointer returns -2147467261 and nothing
	/// is written.
	/// </summary>
	internal static int GetTypeInfoCount(TypeInfoHolder* i, uint* pctinfo)
	{
		if (pctinfo == null)
		{
			return -2147467261;
		}
		*(int*)pctinfo = 1;
		return 0;
	}

	internal static void ReleaseStdList(StdPointerList* i)
	{
		DestroyStdList(i);
	}

	/// <summary>
	/// The list keeps its first-element pointer at offset 4 and its end pointer at offset 8. An
	/// iterator is a single word that points at a 4-byte element, and AdvanceIterator steps it by
	/// adding 4.
	/// </summary>
	internal static StdPointerListIterator* GetListHead(StdPointerList* i, StdPointerListIterator* p)
	{
		*(int*)p = *(int*)((nint)i + 4);
		return p;
	}

	internal static StdPointerListIterator* GetListTail(StdPointerList* i, StdPointerListIterator* p)
	{
		*(int*)p = *(int*)((nint)i + 8);
		return p;
	}

	/// <summary>
	/// Roots the report with a normal GC handle and stores the handle value as a 32-bit int in the
	/// slot. GetReportTarget reads the report back, and FreeReportHandle must run to release it.
	/// </summary>
	internal static ReportHandle* AllocReportHandle(ReportHandle* i, P5AdhocReport t)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(t);
		*(int*)i = (int)intPtr.ToPointer();
		return i;
	}

	[DebuggerStepThrough]
	internal static void FreeReportHandle(ReportHandle* i)
	{
		GCHandle s = (GCHandle)new IntPtr(*(int*)i);
		s.Free();
		*(int*)i = 0;
	}

	internal static P5AdhocReport GetReportTarget(ReportHandle* i)
	{
		GCHandle s = (GCHandle)new IntPtr(*(int*)i);
		return (P5AdhocReport)s.Target;
	}

	internal static P5AdhocReport GetReportTargetCopy(ReportHandle* i)
	{
		GCHandle s = (GCHandle)new IntPtr(*(int*)i);
		return (P5AdhocReport)s.Target;
	}

	internal static StdPointerListIterator* ResetIterator(StdPointerListIterator* i)
	{
		*(int*)i = 0;
		return i;
	}

	/// <summary>
	/// Returns the address of the iterator's current element, not the element's value.
	/// </summary>
	internal static ComObjectPtr* GetIteratorNode(StdPointerListIterator* i)
	{
		return *(ComObjectPtr**)i;
	}

	internal static StdPointerListIterator* AdvanceIterator(StdPointerListIterator* i)
	{
		*(int*)i = *(int*)i + 4;
		return i;
	}

	/// <summary>
	/// Returns true when the iterators differ.
	/// </summary>
	internal static bool IteratorsDiffer(StdPointerListIteratorBase* i, StdPointerListIteratorBase* _Right)
	{
		return *(int*)i != *(int*)_Right;
	}

	internal static uint AddRefAggProcReportDataSource(ComAggProcReportDataSource* i)
	{
		return (uint)InterlockedIncrement((int*)((nint)i + 4));
	}

	internal static uint AddRefProcReportDataSource(ComProcReportDataSource* i)
	{
		return (uint)InterlockedIncrement((int*)((nint)i + 4));
	}

	/// <summary>
	/// Both helpers tear down the report by running the IAdHocReportImpl destructor on the address
	/// they are given.
	/// </summary>
	internal static void DestroyReportMetabase(AdHocReportMetabase* i)
	{
		DestroyAdHocReportImpl((IAdHocReportImpl*)i);
	}

	internal static void DestroyReportObject(ReportMetabaseObject* i)
	{
		DestroyAdHocReportImpl((IAdHocReportImpl*)i);
	}

	/// <summary>
	/// Frees only the element memory and ignores the count argument.
	/// </summary>
	internal static void FreeListNode(StdPointerListAllocator* i, ComObjectPtr* _Ptr, uint __unnamed001)
	{
		delete(_Ptr);
	}

	internal static DataSourcesPtr* AttachDataSources(DataSourcesPtr* i, CoAdhocDataSources* p)
	{
		*(int*)i = 0;
		int num = QueryInterface(i, p);
		if (num < 0 && num != -2147467262)
		{
			_com_issue_error(num);
		}
		return i;
	}

	internal static ThemesPtr* AttachThemes(ThemesPtr* i, CoAdhocThemes* p)
	{
		*(int*)i = 0;
		int num = QueryInterface(i, p);
		if (num < 0 && num != -2147467262)
		{
			_com_issue_error(num);
		}
		return i;
	}

	internal static ThemePtr* AttachTheme(ThemePtr* i, CoAdhocTheme* p)
	{
		*(int*)i = 0;
		int num = QueryInterface(i, p);
		if (num < 0 && num != -2147467262)
		{
			_com_issue_error(num);
		}
		return i;
	}

	internal static MetabaseObjectPtr* AttachReportMetabase(MetabaseObjectPtr* i, AdHocReportMetabase* p)
	{
		*(int*)i = 0;
		int num = QueryInterface(i, p);
		if (num < 0 && num != -2147467262)
		{
			_com_issue_error(num);
		}
		return i;
	}

	internal static ComObjectPtr* AttachAggProcReportDataSource(ComObjectPtr* i, ComAggProcReportDataSource* p)
	{
		*(int*)i = 0;
		int num = QueryInterface(i, p);
		if (num < 0 && num != -2147467262)
		{
			_com_issue_error(num);
		}
		return i;
	}

	internal static ComObjectPtr* AttachComProcReportDataSource(ComObjectPtr* i, ComProcReportDataSource* p)
	{
		*(int*)i = 0;
		int num = QueryInterface(i, p);
		if (num < 0 && num != -2147467262)
		{
			_com_issue_error(num);
		}
		return i;
	}

	[DebuggerStepThrough]
	internal static void FreeThemesHandle(ThemesHandle* i)
	{
		GCHandle s = (GCHandle)new IntPtr(*(int*)i);
		s.Free();
		*(int*)i = 0;
	}

	internal static uint AddRefAggThemes(ComAggThemes* i)
	{
		return (uint)InterlockedIncrement((int*)((nint)i + 4));
	}

	internal static uint AddRefComThemes(ComThemes* i)
	{
		return (uint)InterlockedIncrement((int*)((nint)i + 4));
	}

	/// <summary>
	/// Returns true exactly when CompareBstr reports 0.
	/// </summary>
	internal static bool BstrEquals(_bstr_t* i, _bstr_t* str)
	{
		return CompareBstr(i, str) == 0;
	}

	internal static MetabaseObjectPtr* AttachMetabaseObject(MetabaseObjectPtr* i, IUnknown* p)
	{
		*(int*)i = 0;
		int num = QueryInterface(i, p);
		if (num < 0 && num != -2147467262)
		{
			_com_issue_error(num);
		}
		return i;
	}

	internal static AdhocMsSqlConnection GetMsSqlConnectionTarget(MsSqlConnectionHandle* i)
	{
		GCHandle s = (GCHandle)new IntPtr(*(int*)i);
		return (AdhocMsSqlConnection)s.Target;
	}

	internal static ComObjectPtr* AttachComOracleConnection(ComObjectPtr* i, ComOracleConnection* p)
	{
		*(int*)i = 0;
		int num = QueryInterface(i, p);
		if (num < 0 && num != -2147467262)
		{
			_com_issue_error(num);
		}
		return i;
	}

	internal static AdhocTheme GetThemeTarget(ThemeHandle* i)
	{
		GCHandle s = (GCHandle)new IntPtr(*(int*)i);
		return (AdhocTheme)s.Target;
	}

	internal static uint AddRefAggTheme(ComAggTheme* i)
	{
		return (uint)InterlockedIncrement((int*)((nint)i + 4));
	}

	internal static void ReleaseThemeMetabase(AdHocThemeMetabase* i)
	{
		DestroyCoAdhocTheme((CoAdhocTheme*)i);
	}

	internal static void DestroyThemeObject(ThemeObject* i)
	{
		DestroyCoAdhocTheme((CoAdhocTheme*)i);
	}

	internal static MetabaseObjectPtr* AttachThemeMetabase(MetabaseObjectPtr* i, AdHocThemeMetabase* p)
	{
		*(int*)i = 0;
		int num = QueryInterface(i, p);
		if (num < 0 && num != -2147467262)
		{
			_com_issue_error(num);
		}
		return i;
	}

	internal static ComObjectPtr* AttachComThemes(ComObjectPtr* i, ComThemes* p)
	{
		*(int*)i = 0;
		int num = QueryInterface(i, p);
		if (num < 0 && num != -2147467262)
		{
			_com_issue_error(num);
		}
		return i;
	}

	internal static ComObjectPtr* AttachAggTheme(ComObjectPtr* i, ComAggTheme* p)
	{
		*(int*)i = 0;
		int num = QueryInterface(i, p);
		if (num < 0 && num != -2147467262)
		{
			_com_issue_error(num);
		}
		return i;
	}

	internal static AdhocThemes GetThemesTarget(ThemesHandle* i)
	{
		GCHandle s = (GCHandle)new IntPtr(*(int*)i);
		return (AdhocThemes)s.Target;
	}

	internal static ComObjectPtr* AttachAggThemes(ComObjectPtr* i, ComAggThemes* p)
	{
		*(int*)i = 0;
		int num = QueryInterface(i, p);
		if (num < 0 && num != -2147467262)
		{
			_com_issue_error(num);
		}
		return i;
	}

	/// <summary>
	/// The export helper keeps the mode at offset 4, the width at 8 and the height at 12. The three
	/// setters write those words directly, with no range checks.
	/// </summary>
	internal static void SetExportMode(EaxExportHelper* i, EaxExportMode exportMode)
	{
		*(int*)((nint)i + 4) = (int)exportMode;
	}

	internal static void SetExportWidth(EaxExportHelper* i, int width)
	{
		*(int*)((nint)i + 8) = width;
	}

	internal static void SetExportHeight(EaxExportHelper* i, int height)
	{
		*(int*)((nint)i + 12) = height;
	}

	/// <summary>
	/// Queues RunNativeExit through _atexit_m so it runs when the module exit list is processed.
	/// </summary>
	internal static void RegisterNativeExit()
	{
		_atexit_m(&RunNativeExit);
	}

	[DebuggerStepThrough]
	internal static void FreeHandleIy(GcHandleSlotC* i)
	{
		GCHandle s = (GCHandle)new IntPtr(*(int*)i);
		s.Free();
		*(int*)i = 0;
	}

	/// <summary>
	/// Removes the top entry of the builder's element stack by trimming the vector that the builder
	/// begins with.
	/// </summary>
	internal static void TrimBuilderStack(XmlBuilder* i)
	{
		TrimVectorEnd((XmlElementVector*)i);
	}

	internal static void ClearBuilderStack(XmlBuilder* i)
	{
		ClearVector((XmlElementVector*)i);
	}

	internal static void DestroyElementVector(XmlElementVector* i)
	{
		ClearVector(i);
	}

	/// <summary>
	/// The vector keeps first at offset 4, last at 8 and end of storage at 12, with 4-byte
	/// elements. When last minus first, masked down to a multiple of 4, is nonzero, the loop from
	/// last-4 up to last destroys exactly the final element and last moves back 4 bytes. For
	/// example, three elements span 12 bytes; after the call two remain and last has dropped by 4.
	/// An empty vector is left unchanged.
	/// </summary>
	internal static void TrimVectorEnd(XmlElementVector* i)
	{
		int num = *(int*)((nint)i + 8);
		if (((num - *(int*)((nint)i + 4)) & -4) != 0)
		{
			CPiXmlDomElement* ptr = (CPiXmlDomElement*)num;
			for (CPiXmlDomElement* ptr3 = (CPiXmlDomElement*)(num - 4); ptr3 != ptr; ptr3 = (CPiXmlDomElement*)((nint)ptr3 + 4))
			{
				DestroyXmlElement(ptr3);
			}
			*(int*)((nint)i + 8) = *(int*)((nint)i + 8) + -4;
		}
	}

	/// <summary>
	/// Destroys each 4-byte element from _First up to, but not including, _Last. No memory is freed
	/// and the vector's pointers are not changed.
	/// </summary>
	internal static void DestroyVectorRange(XmlElementVector* i, CPiXmlDomElement* _First, CPiXmlDomElement* _Last)
	{
		if ((nint)_First != (nint)_Last)
		{
			CPiXmlDomElement* ptr2;
			for (ptr2 = _First; ptr2 != _Last; ptr2 = (CPiXmlDomElement*)((nint)ptr2 + 4))
			{
				DestroyXmlElement(ptr2);
			}
		}
	}

	/// <summary>
	/// When storage exists, destroys every element between first and last and frees the buffer. In
	/// every case the three pointers end as 0, so the vector is empty and owns no memory, and a
	/// second call does nothing more.
	/// </summary>
	internal static void ClearVector(XmlElementVector* i)
	{
		if ((uint)(*(int*)((nint)i + 4)) != 0)
		{
			CPiXmlDomElement* ptr = (CPiXmlDomElement*)(*(int*)((nint)i + 8));
			CPiXmlDomElement* ptr2 = (CPiXmlDomElement*)(*(int*)((nint)i + 4));
			if (ptr2 != ptr)
			{
				CPiXmlDomElement* ptr4;
				for (ptr4 = ptr2; ptr4 != ptr; ptr4 = (CPiXmlDomElement*)((nint)ptr4 + 4))
				{
					DestroyXmlElement(ptr4);
				}
			}
			delete((void*)(*(int*)((nint)i + 4)));
		}
		*(int*)((nint)i + 4) = 0;
		*(int*)((nint)i + 8) = 0;
		*(int*)((nint)i + 12) = 0;
	}

	internal static void FreeElement(XmlElementAllocator* i, CPiXmlDomElement* _Ptr, uint __unnamed001)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Assigns elements from the end of the range [_First, _Last) backward into the space that ends
	/// at _Dest, so a range shifted to higher addresses copies correctly even when source and
	/// destination overlap. Returns the new start of the destination. For example, elements at A
	/// and A+4 with _Dest D give D-4 ← A+4, then D-8 ← A, and the method returns D-8. An empty
	/// range returns _Dest.
	/// </summary>
	internal static CPiXmlDomElement* CopyBackwardElements(CPiXmlDomElement* _First, CPiXmlDomElement* _Last, CPiXmlDomElement* _Dest)
	{
		CPiXmlDomElement* ptr = _Last;
		CPiXmlDomElement* ptr2 = _Dest;
		if ((nint)_First != (nint)_Last)
		{
			do
			{
				ptr = (CPiXmlDomElement*)((nint)ptr - 4);
				ptr2 = (CPiXmlDomElement*)((nint)ptr2 - 4);
				AssignXmlElement(ptr2, ptr);
			}
			while ((nint)ptr != (nint)_First);
		}
		return ptr2;
	}

	/// <summary>
	/// Copy-constructs the element in place when _Ptr is non-null and skips a null address. If
	/// construction throws, the two-argument delete runs, and the exception leaves with nothing
	/// freed.
	/// </summary>
	internal static void ConstructElementAt(XmlElementAllocator* i, CPiXmlDomElement* _Ptr, CPiXmlDomElement* _Val)
	{
		bool flag = false;
		try
		{
			if (_Ptr != null)
			{
				ConstructXmlElement(_Ptr, _Val);
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete(_Ptr, _Ptr);
			}
		}
	}
}
