// The other part of Module1: the state and the functions of the native half of the original
// mixed-mode assembly (C runtime start-up, COM glue, the platform's native core) that Module1.cs
// uses. That half is not part of this source, so the functions stay extern; no job calls them.
using System.Runtime.CompilerServices;
using System.Security;
using CrtImplementationDetails;
using Dorlalix.P5.Adhoc.Kernel.Impl;

internal unsafe partial class Module1
{
	/// <summary>
	/// Typed as a pointer to slots that hold parameterless static function pointers, so together
	/// with __onexitend_m it can bound a run of such callbacks; like every static pointer field, it
	/// starts null.
	/// </summary>
	internal static delegate*<void>* __onexitbegin_m;

	/// <summary>
	/// Also starts null. For a run from begin to end, end minus begin gives the slot count in
	/// elements, not bytes: for example, 3 when end equals begin + 3.
	/// </summary>
	internal static delegate*<void>* __onexitend_m;

	/// <summary>
	/// Unsigned and starting at 0, so subtracting from it at 0 in an unchecked context wraps to
	/// uint.MaxValue instead of going negative.
	/// </summary>
	internal static uint __exit_list_size;

	/// <summary>
	/// Starts false, as StartupPending and CexitRequired do; all three are plain, non-volatile
	/// static fields, so code touching them from several threads must order its own access.
	/// </summary>
	internal static bool ExitCallbackPending;

	internal static bool StartupPending;

	internal static bool CexitRequired;

	/// <summary>
	/// Reads as __enative_startup_state.uninitialized until assigned, because that is the enum's
	/// only member, it is 0, and static fields start zeroed.
	/// </summary>
	internal static __enative_startup_state __native_startup_state;

	/// <summary>
	/// Set to uint.MaxValue (4294967295) instead of the default 0, so an untouched field can be
	/// told apart from a stored 0; __native_vcclrit_reason starts the same way.
	/// </summary>
	internal static uint __native_dllmain_reason = uint.MaxValue;

	internal static uint __native_vcclrit_reason = uint.MaxValue;

	/// <summary>
	/// Signed, starting at 0, so unlike __exit_list_size it goes to -1 when decremented from 0.
	/// </summary>
	internal static int ActiveDomainCount;

	/// <summary>
	/// MethodImplOptions.Unmanaged declares the body as unmanaged code, which is why these externs
	/// have no C# body. PreserveSig keeps each signature exactly as written, so results such as
	/// this bool are returned unchanged. SuppressUnmanagedCodeSecurity drops the security stack
	/// walk on each call. Every method below carries the same three settings.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern bool HasExitCallbacks();
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern bool HasNativeStartup();
	
	/// <summary>
	/// Takes nothing and returns nothing, so a failure can only surface as an exception, never as a
	/// result to check.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void InitializeDefaultAppDomain();
	
	/// <summary>
	/// Its parameter is a pointer to CrtImplementationDetails.LanguageSupport, which resolves only
	/// through the using directive at the top of this file.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void InitializeNativeModule(LanguageSupport* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void RunFinalNativeTeardown();
	
	/// <summary>
	/// SetLockObject, GetLockObject and DestroyLockObject pass a managed object reference rather
	/// than a pointer; GetLockObject is the only method here that returns a reference type.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void SetLockObject(object p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern object GetLockObject();
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void DestroyLockObject();
	
	/// <summary>
	/// Takes a parameterless static function pointer, the same element type that __onexitbegin_m
	/// and __onexitend_m point at, and returns an int that the caller must inspect itself.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int _atexit_m(delegate*<void> p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _app_exit_callback();
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _exit_callback();
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void RunNativeExit();
	
	/// <summary>
	/// Each Destroy method takes a pointer to one native struct and returns void, so nothing about
	/// the outcome comes back to the caller.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void DestroyCoAdhocDataSources(CoAdhocDataSources* p0);
	
	/// <summary>
	/// QueryInterface is overloaded on both pointer types, and the compiler picks the overload from
	/// the static types of the two arguments: for example, a DataSourcePtr* with a
	/// CoAdhocExpReportDataSource* binds to the next declaration. A null literal fits every pointer
	/// type, so passing null where the other argument does not single out one overload fails to
	/// compile without a cast.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int QueryInterface(DataSourcePtr* p0, CoAdhocOracleDataSource* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int QueryInterface(DataSourcePtr* p0, CoAdhocExpReportDataSource* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int QueryInterface(DataSourcePtr* p0, CoAdhocProcReportDataSource* p1);
	
	/// <summary>
	/// Four overloads share DataSourcePtr* as their first parameter; only the type of the second
	/// argument separates them.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int QueryInterface(DataSourcePtr* p0, CoAdhocP5SqlDataSource* p1);
	
	/// <summary>
	/// ConnectionPtr* pairs with CoAdhocOracleConnection* here and with CoAdhocMetabaseConnection*
	/// in the next overload. OracleConnectionPtr* and MetabaseConnectionPtr* have their own
	/// overloads for those same targets, so the first argument's type decides which one runs.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int QueryInterface(ConnectionPtr* p0, CoAdhocOracleConnection* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int QueryInterface(ConnectionPtr* p0, CoAdhocMetabaseConnection* p1);
	
	/// <summary>
	/// Every QueryInterface overload returns int; with PreserveSig that value comes back exactly as
	/// the unmanaged code leaves it and is never turned into an exception.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int QueryInterface(XmlElementPtr* p0, IUnknown* p1);
	
	/// <summary>
	/// MetabaseObjectPtr* pairs with four targets in this class: AdHocDataSourcesMetabase,
	/// AdHocReportMetabase, AdHocThemeMetabase and IUnknown.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int QueryInterface(MetabaseObjectPtr* p0, AdHocDataSourcesMetabase* p1);
	
	/// <summary>
	/// Fifteen overloads take ComObjectPtr* first, each with a distinct second pointer type;
	/// declaring another overload with a pair that already exists would not compile.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int QueryInterface(ComObjectPtr* p0, ComAggDataSources* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int QueryInterface(ComObjectPtr* p0, ComDataSources* p1);
	
	/// <summary>
	/// DestroyStringMap, DestroyColumnMap and DestroySubTotalColumnMap each take one map type;
	/// DestroyStringMapValue instead takes a node, the nested StringMapTree._Node*.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void DestroyStringMap(bsc_StringMap* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void DestroyColumnMap(bsc_ColumnMap* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void DestroySubTotalColumnMap(bsc_SubTotalColumnMap* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void DestroyStringMapValue(StringMapTree._Node* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int QueryInterface(MetabaseConnectionPtr* p0, CoAdhocMetabaseConnection* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int QueryInterface(ComObjectPtr* p0, ComAggMsSqlConnection* p1);
	
	/// <summary>
	/// Takes both _bstr_t arguments by pointer and returns the comparison as an int.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int CompareBstr(_bstr_t* p0, _bstr_t* p1);
	
	/// <summary>
	/// Takes and returns AdhocMetabaseAccessorImpl.Impl*, plus a managed AdhocMetabaseConnection;
	/// that class is the only type this file uses from the Dorlalix.P5.Adhoc.Kernel.Impl using.
	/// DestroyAccessorImpl takes the same pointer type.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern AdhocMetabaseAccessorImpl.Impl* ConstructAccessorImpl(AdhocMetabaseAccessorImpl.Impl* p0, AdhocMetabaseConnection p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void DestroyAccessorImpl(AdhocMetabaseAccessorImpl.Impl* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int QueryInterface(ComObjectPtr* p0, ComP5SqlDataSource* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int QueryInterface(MsSqlConnectionPtr* p0, CoAdhocMsSqlConnection* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int QueryInterface(ComObjectPtr* p0, ComAggMetabaseConnection* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int QueryInterface(ComObjectPtr* p0, ComAggP5SqlDataSource* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int QueryInterface(OracleConnectionPtr* p0, CoAdhocOracleConnection* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int QueryInterface(ComObjectPtr* p0, ComMetabaseConnection* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int QueryInterface(ComObjectPtr* p0, ComAggOracleConnection* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int QueryInterface(ComObjectPtr* p0, ComMsSqlConnection* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void DestroyAdHocReportImpl(IAdHocReportImpl* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void DestroyStdList(StdPointerList* p0);
	
	/// <summary>
	/// DataSourcesPtr* (plural) is a different type from DataSourcePtr*, so this overload never
	/// competes with the four DataSourcePtr* overloads.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int QueryInterface(DataSourcesPtr* p0, CoAdhocDataSources* p1);
	
	/// <summary>
	/// ThemesPtr* and ThemePtr* likewise differ by one letter, and each binds only to its own
	/// target.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int QueryInterface(ThemesPtr* p0, CoAdhocThemes* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int QueryInterface(ThemePtr* p0, CoAdhocTheme* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int QueryInterface(MetabaseObjectPtr* p0, AdHocReportMetabase* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int QueryInterface(ComObjectPtr* p0, ComAggProcReportDataSource* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int QueryInterface(ComObjectPtr* p0, ComProcReportDataSource* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int QueryInterface(MetabaseObjectPtr* p0, IUnknown* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int QueryInterface(ComObjectPtr* p0, ComOracleConnection* p1);
	
	/// <summary>
	/// Takes a CoAdhocTheme*, the same pointer type that the ThemePtr* overload of QueryInterface
	/// takes as its second argument.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void DestroyCoAdhocTheme(CoAdhocTheme* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int QueryInterface(MetabaseObjectPtr* p0, AdHocThemeMetabase* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int QueryInterface(ComObjectPtr* p0, ComThemes* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int QueryInterface(ComObjectPtr* p0, ComAggTheme* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int QueryInterface(ComObjectPtr* p0, ComAggThemes* p1);
}
