// The other part of Module1: the state and the functions of the native half of the original
// mixed-mode assembly (C runtime start-up, COM glue, the platform's native core) that Module1.cs
// uses. That half is not part of this source, so the functions stay extern; no job calls them.
using System.Runtime.CompilerServices;
using System.Security;
using CrtImplementationDetails;
using Dorlalix.P5.Adhoc.Kernel.Impl;

internal unsafe partial class Module1
{
	internal static delegate*<void>* ll;

	internal static delegate*<void>* lm;

	internal static uint lk;

	internal static bool ExitCallbackPending;

	internal static bool StartupPending;

	internal static bool CexitRequired;

	internal static __enative_startup_state __native_startup_state;

	internal static uint __native_dllmain_reason = uint.MaxValue;

	internal static uint __native_vcclrit_reason = uint.MaxValue;

	internal static int ActiveDomainCount;

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern bool ana();
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern bool anb();
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ane();
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ans(LanguageSupport* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void anv();
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void aoo(object p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern object aop();
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void aoq();
	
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
	public static extern void bse();
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ape(CoAdhocDataSources* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int aus(DataSourcePtr* p0, CoAdhocOracleDataSource* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int auu(DataSourcePtr* p0, CoAdhocExpReportDataSource* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int auw(DataSourcePtr* p0, CoAdhocProcReportDataSource* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int auy(DataSourcePtr* p0, CoAdhocP5SqlDataSource* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int avc(ConnectionPtr* p0, CoAdhocOracleConnection* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int ave(ConnectionPtr* p0, CoAdhocMetabaseConnection* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int avf(XmlElementPtr* p0, IUnknown* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int avg(MetabaseObjectPtr* p0, AdHocDataSourcesMetabase* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int avi(ComObjectPtr* p0, ComAggDataSources* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int avj(ComObjectPtr* p0, ComDataSources* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ayr(bsc_StringMap* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ayy(bsc_ColumnMap* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void aze(bsc_SubTotalColumnMap* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void bbd(StringMapTree._Node* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int bbf(MetabaseConnectionPtr* p0, CoAdhocMetabaseConnection* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int bbg(ComObjectPtr* p0, ComAggMsSqlConnection* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int bbj(_bstr_t* p0, _bstr_t* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern AdhocMetabaseAccessorImpl.Impl* bdo(AdhocMetabaseAccessorImpl.Impl* p0, AdhocMetabaseConnection p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void bdp(AdhocMetabaseAccessorImpl.Impl* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int bfo(ComObjectPtr* p0, ComP5SqlDataSource* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int bgf(MsSqlConnectionPtr* p0, CoAdhocMsSqlConnection* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int bgg(ComObjectPtr* p0, ComAggMetabaseConnection* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int bgr(ComObjectPtr* p0, ComAggP5SqlDataSource* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int bhi(OracleConnectionPtr* p0, CoAdhocOracleConnection* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int bhj(ComObjectPtr* p0, ComMetabaseConnection* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int bhy(ComObjectPtr* p0, ComAggOracleConnection* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int bje(ComObjectPtr* p0, ComMsSqlConnection* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void bjl(IAdHocReportImpl* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void blp(StdPointerList* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int bnm(DataSourcesPtr* p0, CoAdhocDataSources* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int bno(ThemesPtr* p0, CoAdhocThemes* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int bnq(ThemePtr* p0, CoAdhocTheme* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int bns(MetabaseObjectPtr* p0, AdHocReportMetabase* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int bnv(ComObjectPtr* p0, ComAggProcReportDataSource* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int bnw(ComObjectPtr* p0, ComProcReportDataSource* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int bop(MetabaseObjectPtr* p0, IUnknown* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int bpb(ComObjectPtr* p0, ComOracleConnection* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void bpg(CoAdhocTheme* p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int bqo(MetabaseObjectPtr* p0, AdHocThemeMetabase* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int bqp(ComObjectPtr* p0, ComThemes* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int bqq(ComObjectPtr* p0, ComAggTheme* p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int bro(ComObjectPtr* p0, ComAggThemes* p1);
}
