// The native types of the original mixed-mode assembly that Module1 names. Their native half
// (C runtime start-up, COM glue, the platform's native core) is not part of this source: each
// stands here as an empty native struct so that Module1 compiles; no job reads their layout.
using System.Runtime.CompilerServices;

/// <summary>
/// NativeCppClass marks each struct as a native C++ type. Because each is empty and has no
/// reference-type fields, it is unmanaged, which is what lets Module1 declare pointers such as
/// _bstr_t*. Adding a reference-type field to any of them would break every pointer declaration
/// that names it.
/// </summary>
[NativeCppClass]
internal struct _bstr_t
{
	/// <summary>
	/// Nested, so its full name is _bstr_t.Data_t; moving it out of _bstr_t changes that name.
	/// </summary>
	[NativeCppClass]
	internal struct Data_t
	{
	}
}

/// <summary>
/// Its only member is 0, so a zeroed static field of this type, such as
/// Module1.__native_startup_state, already reads as uninitialized.
/// </summary>
internal enum __enative_startup_state
{
	uninitialized
}

[NativeCppClass]
internal struct _EXCEPTION_POINTERS
{
}

[NativeCppClass]
internal struct _FILETIME
{
}

[NativeCppClass]
internal struct _GUID
{
}

[NativeCppClass]
internal struct _RTL_CRITICAL_SECTION
{
}

[NativeCppClass]
internal struct _s__ThrowInfo
{
}

[NativeCppClass]
internal struct _variant_t
{
}

[NativeCppClass]
internal struct AdHocDataSourcesMetabase
{
}

/// <summary>
/// The only public type in this file, so other assemblies can name it; every other type here is
/// internal.
/// </summary>
[NativeCppClass]
public struct AdhocMetabaseAccessor
{
}

[NativeCppClass]
internal struct AdhocMetabaseAccessorImpl
{
	/// <summary>
	/// Module1 names this as AdhocMetabaseAccessorImpl.Impl*, so both the outer and the inner name
	/// must stay as they are for the accessor externs to compile.
	/// </summary>
	[NativeCppClass]
	internal struct Impl
	{
	}
}

[NativeCppClass]
internal struct AdHocReportMetabase
{
}

[NativeCppClass]
internal struct AdHocThemeMetabase
{
}

/// <summary>
/// The three map structs are what DestroyStringMap, DestroyColumnMap and DestroySubTotalColumnMap
/// take by pointer.
/// </summary>
[NativeCppClass]
internal struct bsc_ColumnMap
{
}

[NativeCppClass]
internal struct bsc_StringMap
{
}

[NativeCppClass]
internal struct bsc_SubTotalColumnMap
{
}

[NativeCppClass]
internal struct CException
{
}

[NativeCppClass]
internal struct CLockAdhocMetadataCS
{
}

/// <summary>
/// Each Co struct is the second argument of at least one QueryInterface overload;
/// CoAdhocDataSources and CoAdhocTheme are also passed alone to their Destroy methods.
/// </summary>
[NativeCppClass]
internal struct CoAdhocDataSources
{
}

[NativeCppClass]
internal struct CoAdhocExpReportDataSource
{
}

[NativeCppClass]
internal struct CoAdhocMetabaseConnection
{
}

[NativeCppClass]
internal struct CoAdhocMsSqlConnection
{
}

[NativeCppClass]
internal struct CoAdhocOracleConnection
{
}

[NativeCppClass]
internal struct CoAdhocOracleDataSource
{
}

[NativeCppClass]
internal struct CoAdhocP5SqlDataSource
{
}

[NativeCppClass]
internal struct CoAdhocProcReportDataSource
{
}

[NativeCppClass]
internal struct CoAdhocTheme
{
}

[NativeCppClass]
internal struct CoAdhocThemes
{
}

[NativeCppClass]
internal struct ColumnMapAllocator
{
}

[NativeCppClass]
internal struct ColumnMapTree
{
	/// <summary>
	/// ColumnMapTree._Node, StringMapTree._Node and SubTotalColumnMapTree._Node share a simple name
	/// but are three distinct types, so a pointer to one is not accepted where another is expected.
	/// </summary>
	[NativeCppClass]
	internal struct _Node
	{
	}
}

/// <summary>
/// Each ComAgg struct appears as the second argument of exactly one ComObjectPtr* overload of
/// QueryInterface.
/// </summary>
[NativeCppClass]
internal struct ComAggDataSources
{
}

[NativeCppClass]
internal struct ComAggMetabaseConnection
{
}

[NativeCppClass]
internal struct ComAggMsSqlConnection
{
}

[NativeCppClass]
internal struct ComAggOracleConnection
{
}

[NativeCppClass]
internal struct ComAggP5SqlDataSource
{
}

[NativeCppClass]
internal struct ComAggProcReportDataSource
{
}

[NativeCppClass]
internal struct ComAggTheme
{
}

[NativeCppClass]
internal struct ComAggThemes
{
}

[NativeCppClass]
internal struct ComDataSources
{
}

[NativeCppClass]
internal struct ComMetabaseConnection
{
}

[NativeCppClass]
internal struct ComMsSqlConnection
{
}

/// <summary>
/// The first parameter of 15 QueryInterface overloads, more than any other pointer type.
/// </summary>
[NativeCppClass]
internal struct ComObjectPtr
{
}

[NativeCppClass]
internal struct ComOracleConnection
{
}

[NativeCppClass]
internal struct ComP5SqlDataSource
{
}

[NativeCppClass]
internal struct ComProcReportDataSource
{
}

[NativeCppClass]
internal struct ComPtrHolder
{
}

[NativeCppClass]
internal struct ComThemes
{
}

/// <summary>
/// The first argument of two overloads, one for CoAdhocOracleConnection and one for
/// CoAdhocMetabaseConnection.
/// </summary>
[NativeCppClass]
internal struct ConnectionPtr
{
}

[NativeCppClass]
internal struct CPiComCreator
{
	/// <summary>
	/// Nested, so it is named CPiComCreator.CRef.
	/// </summary>
	[NativeCppClass]
	internal struct CRef
	{
	}
}

[NativeCppClass]
internal struct CPiDateTime
{
}

[NativeCppClass]
internal struct CPiException
{
	/// <summary>
	/// Nested, so it is named CPiException.CPiExceptionType.
	/// </summary>
	[NativeCppClass]
	internal struct CPiExceptionType
	{
	}
}

[NativeCppClass]
internal struct CPiReader
{
}

[NativeCppClass]
internal struct CPiVariant
{
}

[NativeCppClass]
internal struct CPiWriter
{
}

[NativeCppClass]
internal struct CPiXmlDomAttribute
{
}

[NativeCppClass]
internal struct CPiXmlDomCDATASection
{
}

[NativeCppClass]
internal struct CPiXmlDomDocument
{
}

[NativeCppClass]
internal struct CPiXmlDomElement
{
}

[NativeCppClass]
internal struct CPiXmlDomErrorInfo
{
}

[NativeCppClass]
internal struct CPiXmlDomNamedNodeMap
{
}

[NativeCppClass]
internal struct CPiXmlDomNode
{
}

[NativeCppClass]
internal struct CPiXmlDomNodeList
{
}

[NativeCppClass]
internal struct CStringW
{
}

/// <summary>
/// DataSourcePtr (singular) heads four QueryInterface overloads; DataSourcesPtr heads one.
/// </summary>
[NativeCppClass]
internal struct DataSourcePtr
{
}

[NativeCppClass]
internal struct DataSourcesHandle
{
}

[NativeCppClass]
internal struct DataSourcesObject
{
}

[NativeCppClass]
internal struct DataSourcesPtr
{
}

[NativeCppClass]
internal struct EAdhocError
{
}

[NativeCppClass]
internal struct EAdhocSystemError
{
}

[NativeCppClass]
internal struct EaxExportHelper
{
}

/// <summary>
/// An empty enum still has the value 0 and accepts any int by explicit cast, such as
/// (EaxExportMode)2, but it has no named value to compare or switch on.
/// </summary>
internal enum EaxExportMode
{
}

[NativeCppClass]
internal struct EXmlAdhocError
{
}

[NativeCppClass]
internal struct ExpReportDataSourceHandle
{
}

[NativeCppClass]
internal struct GcHandleSlotA
{
}

[NativeCppClass]
internal struct GcHandleSlotB
{
}

[NativeCppClass]
internal struct GcHandleSlotC
{
}

[NativeCppClass]
internal struct GcStringRoot
{
}

[NativeCppClass]
internal struct GetEaxTableData
{
}

[NativeCppClass]
internal struct GxDocumentPtr
{
}

[NativeCppClass]
internal struct HINSTANCE__
{
}

[NativeCppClass]
internal struct IAdHocReportImpl
{
}

[NativeCppClass]
internal struct IAdHocReportImplNative
{
}

[NativeCppClass]
internal struct IAtlStringMgr
{
}

[NativeCppClass]
internal struct IDispatch
{
}

[NativeCppClass]
internal struct IExporter
{
}

[NativeCppClass]
internal struct IGxDocument
{
}

[NativeCppClass]
internal struct IMetabaseDefinition
{
}

[NativeCppClass]
internal struct IMetabaseLinkBase
{
}

[NativeCppClass]
internal struct IMetabaseManager
{
}

[NativeCppClass]
internal struct IMetabaseManagerFactory
{
}

[NativeCppClass]
internal struct IMetabaseObject
{
}

[NativeCppClass]
internal struct IMetabaseObjectDescriptor
{
}

[NativeCppClass]
internal struct IMetabaseSerializer
{
}

[NativeCppClass]
internal struct INamedEntityModel
{
}

[NativeCppClass]
internal struct IPivotTable
{
}

[NativeCppClass]
internal struct ISecurityPackage
{
}

[NativeCppClass]
internal struct ISecurityPackageLogonData
{
}

[NativeCppClass]
internal struct ITypeLib
{
}

/// <summary>
/// The second argument of two overloads, after XmlElementPtr* and after MetabaseObjectPtr*.
/// </summary>
[NativeCppClass]
internal struct IUnknown
{
}

[NativeCppClass]
internal struct IXMLDOMCDATASection
{
}

[NativeCppClass]
internal struct IXMLDOMElement
{
}

[NativeCppClass]
internal struct IXMLDOMNode
{
}

[NativeCppClass]
internal struct LoggedParam_t
{
}

[NativeCppClass]
internal struct LogonDataPtr
{
}

[NativeCppClass]
internal struct MetabaseConnectionHandle
{
}

[NativeCppClass]
internal struct MetabaseConnectionPtr
{
}

[NativeCppClass]
internal struct MetabaseDefinitionPtr
{
}

[NativeCppClass]
internal struct MetabaseManagerPtr
{
}

/// <summary>
/// Heads four QueryInterface overloads, each with a distinct target.
/// </summary>
[NativeCppClass]
internal struct MetabaseObjectPtr
{
}

[NativeCppClass]
internal struct MetabasePtr
{
}

[NativeCppClass]
internal struct MsSqlConnectionHandle
{
}

[NativeCppClass]
internal struct MsSqlConnectionPtr
{
}

[NativeCppClass]
internal struct MsSqlDataSourceHandle
{
}

[NativeCppClass]
internal struct NativeBlockWrapper
{
}

[NativeCppClass]
internal struct NativeString
{
}

[NativeCppClass]
internal struct OracleConnectionHandle
{
}

[NativeCppClass]
internal struct OracleConnectionPtr
{
}

[NativeCppClass]
internal struct OracleDataSourceHandle
{
}

[NativeCppClass]
internal struct paramAdhocSystemParam
{
}

[NativeCppClass]
internal struct paramP5DataSource
{
}

[NativeCppClass]
internal struct PivotTablePtr
{
}

[NativeCppClass]
internal struct PostDllMain
{
}

[NativeCppClass]
internal struct PostRawDllMain
{
}

[NativeCppClass]
internal struct ProcReportDataSourceHandle
{
}

[NativeCppClass]
internal struct ReportHandle
{
}

[NativeCppClass]
internal struct ReportMetabaseObject
{
}

[NativeCppClass]
internal struct ReportNativePtr
{
}

[NativeCppClass]
internal struct SqlDataSourceHandle
{
}

[NativeCppClass]
internal struct StdPointerList
{
}

[NativeCppClass]
internal struct StdPointerListAllocator
{
}

[NativeCppClass]
internal struct StdPointerListIterator
{
}

[NativeCppClass]
internal struct StdPointerListIteratorBase
{
}

[NativeCppClass]
internal struct StringMapAllocator
{
}

[NativeCppClass]
internal struct StringMapTree
{
	/// <summary>
	/// The only one of the three _Node types that Module1 takes, through DestroyStringMapValue.
	/// </summary>
	[NativeCppClass]
	internal struct _Node
	{
	}
}

[NativeCppClass]
internal struct SubTotalColumnMapAllocator
{
}

[NativeCppClass]
internal struct SubTotalColumnMapTree
{
	[NativeCppClass]
	internal struct _Node
	{
	}
}

[NativeCppClass]
internal struct TableDataBuilderHandle
{
}

/// <summary>
/// Counts amdUndef 0, amdMsSql 1 and amdOracle 2, while P5MetabaseDriver starts MSSQL at 0. A plain
/// cast between the two is off by one: for example, (tagAdhocMetabaseDriver)P5MetabaseDriver.Oracle
/// is amdMsSql.
/// </summary>
internal enum tagAdhocMetabaseDriver
{
	amdUndef,
	amdMsSql,
	amdOracle
}

/// <summary>
/// Empty like EaxExportMode: only the unnamed value 0, or a cast int.
/// </summary>
internal enum tagCodePage
{
}

internal enum tagDbDataType
{
}

[NativeCppClass]
internal struct tagDISPPARAMS
{
}

[NativeCppClass]
internal struct tagEXCEPINFO
{
}

[NativeCppClass]
internal struct tagVARIANT
{
}

[NativeCppClass]
internal struct TemporaryDirectory
{
}

[NativeCppClass]
internal struct ThemeHandle
{
}

[NativeCppClass]
internal struct ThemeObject
{
}

[NativeCppClass]
internal struct ThemePtr
{
}

[NativeCppClass]
internal struct ThemesHandle
{
}

[NativeCppClass]
internal struct ThemesPtr
{
}

[NativeCppClass]
internal struct TypeInfoHolder
{
}

/// <summary>
/// A global struct, distinct from the XmlBuilder that AdhocDataSourceSerializer constructs. That
/// file puts its using of Dorlalix.P5.Utils.Xml inside the namespace block, so lookup finds the
/// imported class before reaching the global namespace. Moving that using above the namespace would
/// let this struct win the lookup, and new XmlBuilder(xml) would no longer compile.
/// </summary>
[NativeCppClass]
internal struct XmlBuilder
{
}

[NativeCppClass]
internal struct XmlCDataSectionPtr
{
}

[NativeCppClass]
internal struct XmlDomCharacterData
{
}

[NativeCppClass]
internal struct XmlDomNodeBase
{
}

[NativeCppClass]
internal struct XmlDomNodeListBase
{
}

[NativeCppClass]
internal struct XmlDomNodePtr
{
}

[NativeCppClass]
internal struct XmlDomTextBase
{
}

[NativeCppClass]
internal struct XmlElementAllocator
{
}

[NativeCppClass]
internal struct XmlElementPtr
{
}

[NativeCppClass]
internal struct XmlElementVector
{
}

namespace ATL
{
	/// <summary>
	/// Declared inside namespace ATL, so its full name is ATL.CComBSTR, and likewise for the other
	/// types in this block.
	/// </summary>
	[NativeCppClass]
	internal struct CComBSTR
	{
	}

	[NativeCppClass]
	internal struct CComModule
	{
	}

	[NativeCppClass]
	internal struct CComCriticalSection
	{
	}

	[NativeCppClass]
	internal struct CComAutoDeleteCriticalSection
	{
	}

	[NativeCppClass]
	internal struct CComTypeInfoHolder
	{
		/// <summary>
		/// Nested, so it is named ATL.CComTypeInfoHolder.stringdispid.
		/// </summary>
		[NativeCppClass]
		internal struct stringdispid
		{
		}
	}
}

namespace CrtImplementationDetails
{
	/// <summary>
	/// Module1.Native.cs reaches this type through its using CrtImplementationDetails directive;
	/// InitializeNativeModule takes it by pointer.
	/// </summary>
	[NativeCppClass]
	internal struct LanguageSupport
	{
	}

	[NativeCppClass]
	internal struct Progress
	{
		/// <summary>
		/// Its only member, Uninitialized, is 0, so a zeroed Progress.State reads as that value.
		/// </summary>
		internal enum State
		{
			Uninitialized
		}
	}

	[NativeCppClass]
	internal struct ThisModule
	{
	}
}

namespace std
{
	/// <summary>
	/// Named std.exception, a separate type from System.Exception by both namespace and case.
	/// </summary>
	[NativeCppClass]
	internal struct exception
	{
	}
}
