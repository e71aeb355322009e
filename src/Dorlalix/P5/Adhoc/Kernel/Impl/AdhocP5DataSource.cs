/*
 * Defines metabase-backed ad hoc data sources and their XML round trip. AdhocP5DataSource holds a
 * connection, a metabase object id, a list of supported result formats and a native accessor
 * pointer that its dispose logic frees. The shared serializer writes the connection id and object
 * id as attributes, and the shared deserializer reads them back. The connection is not set during
 * reading: a MetabaseConnectionRefResolver is queued and later binds it from a references holder.
 * Each concrete kind has a serializer and deserializer pair that picks its objects by exact
 * runtime type or by XML element name, then delegates to the shared helpers.
 */
namespace Dorlalix.P5.Adhoc.Kernel.Impl {
  using System;
  using System.Collections.Generic;
  using Dorlalix.P5.Utils.Xml;
  using System.Xml;
  using Microsoft.VisualC;

  
  using P5.Adhoc.Kernel.Intf;
  using System.Runtime.CompilerServices;
  
  
  /// <summary>
  /// Abstract base for the metabase data sources; it owns the native accessor, so instances should
  /// be disposed rather than left to the finalizer.
  /// </summary>
  public abstract unsafe class AdhocP5DataSource : P5AdhocDataSource, IDisposable {
    
    protected string metabaseObjectId;
    
    protected AdhocMetabaseConnection connection;
    
    protected DataFormat[] supportedFormats;
    
    /// <summary>
    /// Native accessor owned by this instance; null means there is nothing to free, which is the
    /// state the constructor sets.
    /// </summary>
    protected AdhocMetabaseAccessor* metabaseAccessor;
    
    public AdhocP5DataSource() :
            base() {
      this.metabaseAccessor = null;
    }
    
    /// <summary>
    /// Runs only if Dispose() was never called, so the native accessor is still freed when the
    /// object is collected.
    /// </summary>
    ~AdhocP5DataSource() {
      this.Dispose(false);
    }
    
    private void ReleaseUnmanaged() {
      AdhocMetabaseAccessor* p = this.metabaseAccessor;
      if ((p != null)) {
        // Copying the pointer into a local before freeing lets the field be cleared right after
        // delete, so a second Dispose or the finalizer sees null and does not free the accessor
        // twice.
        // The accessor is released through the repository before its native memory is deleted;
        // deleting first would hand a freed pointer to ReleaseMetabaseAccessor.
        Module1.ReleaseMetabaseAccessor(p);
        Module1.delete(p);
        this.metabaseAccessor = null;
      }
    }
    
    /// <summary>
    /// Only forwards to ReleaseUnmanaged, so both branches of Dispose(bool) do the same work; the
    /// connection and other managed fields are not disposed.
    /// </summary>
    private void ReleaseManaged() {
      this.ReleaseUnmanaged();
    }
    
    /// <summary>
    /// Subclasses overriding this should call the base version, or the native accessor is never
    /// released.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      if (disposing) {
        this.ReleaseManaged();
      }
      else {
        this.ReleaseUnmanaged();
      }
    }
    
    /// <summary>
    /// Repeated calls do nothing further, because ReleaseUnmanaged clears the pointer after the
    /// first release.
    /// </summary>
    public sealed override void Dispose() {
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }
    
    /// <summary>
    /// Returns the field's array itself, so changes a caller makes to it also change this
    /// instance's formats.
    /// </summary>
    public override DataFormat[] GetSupportedFormats() {
      return this.supportedFormats;
    }
    
    public AdhocMetabaseConnection GetConnection() {
      return this.connection;
    }
    
    public void SetConnection(AdhocMetabaseConnection connection) {
      this.connection = connection;
    }
    
    public string GetMetabaseObjectId() {
      return this.metabaseObjectId;
    }
    
    public void SetMetabaseObjectId(string metabaseObjectId) {
      this.metabaseObjectId = metabaseObjectId;
    }
  }
  
  /// <summary>
  /// Writes a data source's shared attributes into an element the caller has already created for
  /// its concrete kind.
  /// </summary>
  public sealed class AdhocP5DataSourceSerializer {
    
    private AdhocP5DataSource dataSource;
    
    private string xmlPrefix;
    
    private List<IAdhocReferenceResolver> verifyReferences;
    
    public AdhocP5DataSourceSerializer(AdhocP5DataSource dataSource, string xmlPrefix, List<IAdhocReferenceResolver> verifyReferences) : 
            base() {
      this.dataSource = dataSource;
      this.xmlPrefix = xmlPrefix;
      this.verifyReferences = verifyReferences;
    }
    
    /// <summary>
    /// Order: the base serializer writes the common content, then ConnectionId is written and a
    /// VerifyConnectionRef is added to the caller's list only when a connection is set, then
    /// MetabaseObjectId, then the parameters.
    /// </summary>
    public void Serialize(XmlElement xml) {
      XmlBuilder xmlb = new XmlBuilder(xml);
      AdhocDataSourceSerializer ss = new AdhocDataSourceSerializer(this.xmlPrefix, this.dataSource);
      ss.Serialize(xmlb.GetCurrentElement());
      if ((this.dataSource.GetConnection() != null)) {
        this.verifyReferences.Add(new VerifyConnectionRef(this.dataSource.GetConnection()));
        xmlb.CreateAttr("ConnectionId", this.dataSource.GetConnection().GetId());
      }
      xmlb.CreateAttr("MetabaseObjectId", this.dataSource.GetMetabaseObjectId());
      ss.SerializeParams(xmlb.GetCurrentElement());
    }
  }
  
  /// <summary>
  /// Reads back what AdhocP5DataSourceSerializer wrote, filling an already constructed data source.
  /// </summary>
  public sealed class AdhocP5DataSourceDeSerializer {
    
    private AdhocP5DataSource dataSource;
    
    private string xmlPrefix;
    
    private List<IAdhocReferenceResolver> unresolvedReferences;
    
    public AdhocP5DataSourceDeSerializer(AdhocP5DataSource dataSource, string xmlPrefix, List<IAdhocReferenceResolver> unresolvedReferences) : 
            base() {
      this.dataSource = dataSource;
      this.xmlPrefix = xmlPrefix;
      this.unresolvedReferences = unresolvedReferences;
    }
    
    /// <summary>
    /// Base content is read first, then MetabaseObjectId. A ConnectionId is not looked up here; a
    /// resolver is queued in the caller's list and sets the connection when the caller runs it.
    /// </summary>
    public void DeSerialize(XmlElement xml) {
      XmlBrowser xb = new XmlBrowser(xml);
      AdhocDataSourceDeSerializer dss = new AdhocDataSourceDeSerializer(this.xmlPrefix);
      dss.DeSerialize(this.dataSource, xml);
      this.dataSource.SetMetabaseObjectId(xb.GetAttrValue("MetabaseObjectId"));
      if (xb.IsAttrExists("ConnectionId")) {
        this.unresolvedReferences.Add(new MetabaseConnectionRefResolver(this.dataSource, xb.GetAttrValue("ConnectionId")));
      }
    }
  }
  
  /// <summary>
  /// Data source whose only supported format is DF_PROC_REPORT_RESULT.
  /// </summary>
  public sealed unsafe class P5ProcReportDataSource : AdhocP5DataSource {
    
    public P5ProcReportDataSource() :
            base() {
      try {
        this.supportedFormats = new DataFormat[1];
        this.supportedFormats[0] = DataFormat.DF_PROC_REPORT_RESULT;
        this.metabaseAccessor = null;
      }
      catch {
        // If setup throws, the base dispose runs before the exception continues, so the finalizer
        // has no accessor left to free for a half-built object.
        base.Dispose(true);
        throw;
      }
    }
  }
  
  /// <summary>
  /// Data source whose only supported format is DF_SQL_RESULT; its constructor cleans up on failure
  /// the same way.
  /// </summary>
  public sealed class P5SqlDataSource : AdhocP5DataSource {
    
    public P5SqlDataSource() :
            base() {
      try {
        this.supportedFormats = new DataFormat[1];
        this.supportedFormats[0] = DataFormat.DF_SQL_RESULT;
      }
      catch {
        base.Dispose(true);
        throw;
      }
    }
  }
}
namespace Dorlalix.P5.Adhoc.Kernel.Impl {
  using System;
  using System.Collections.Generic;
  using System.Xml;
  using Dorlalix.P5.Utils.Xml;
  using Dorlalix.P5.Adhoc.Kernel.Intf;
  
  /// <summary>
  /// Matches XML by the element name P5ExpressReportDataSource, which is also the prefix passed to
  /// the shared deserializer.
  /// </summary>
  public sealed class P5ExpReportDeSerializer : IAdhocDataSourceDeSerializer {
    
    public bool IsMyDataSourceDefinition(XmlElement xml) {
      return ((new XmlBrowser(xml).GetCurrentElementName() == "P5ExpressReportDataSource"));
    }
    
    public P5AdhocDataSource DeSerializeDataSource(XmlElement xml, List<IAdhocReferenceResolver> unresolvedReferences) {
      P5ExpReportDataSource ds = new P5ExpReportDataSource();
      AdhocP5DataSourceDeSerializer ss = new AdhocP5DataSourceDeSerializer(ds, "P5ExpressReportDataSource", unresolvedReferences);
      ss.DeSerialize(xml);
      return ds;
    }
  }
  
  public sealed class P5ExpReportSerializer : IAdhocDataSourceSerializer {
    
    public bool IsMyDataSource(P5AdhocDataSource dataSource) {
      // Exact type equality, so instances of a derived type are not claimed; a null dataSource
      // throws NullReferenceException from GetType.
      return ((typeof(P5ExpReportDataSource) == dataSource.GetType()));
    }
    
    /// <summary>
    /// Creates a P5ExpressReportDataSource child, fills the element the builder reports as current
    /// and returns it. The name matches the one the deserializer checks, so the output reads back
    /// with this pair.
    /// </summary>
    public XmlElement SerializeDataSource(P5AdhocDataSource dataSource, XmlElement xml, List<IAdhocReferenceResolver> verifyReferences) {
      P5ExpReportDataSource ds = ((P5ExpReportDataSource)(dataSource));
      XmlBuilder xmlb = new XmlBuilder(xml);
      xmlb.CreateChild("P5ExpressReportDataSource");
      AdhocP5DataSourceSerializer ss = new AdhocP5DataSourceSerializer(ds, "P5ExpressReportDataSource", verifyReferences);
      ss.Serialize(xmlb.GetCurrentElement());
      return xmlb.GetCurrentElement();
    }
  }
}
namespace Dorlalix.P5.Adhoc.Kernel.Impl {
  using System;
  using System.Collections.Generic;
  using System.Xml;
  using Dorlalix.P5.Utils.Xml;
  using Dorlalix.P5.Adhoc.Kernel.Intf;
  
  /// <summary>
  /// Deferred link from a deserialized data source to its connection, identified only by the
  /// ConnectionId string until ResolveReference runs.
  /// </summary>
  public class MetabaseConnectionRefResolver : IAdhocReferenceResolver {
    
    private AdhocP5DataSource dataSource;
    
    private string connectionId;
    
    public MetabaseConnectionRefResolver(AdhocP5DataSource dataSource, string connectionId) {
      this.dataSource = dataSource;
      this.connectionId = connectionId;
    }
    
    /// <summary>
    /// An id the holder cannot find is reported through AdhocError.Throw with the id; an object of
    /// another type makes the explicit cast throw InvalidCastException.
    /// </summary>
    public virtual void ResolveReference(IAdhocReferencesHolder referencesHolder) {
      AdhocMetabaseConnection conn = (AdhocMetabaseConnection)referencesHolder.FindConnection(this.connectionId);
      if ((conn == null)) {
        AdhocError.Throw("Can not resolve reference to AdhocMetabaseConnection", this.connectionId);
      }
      this.dataSource.SetConnection(conn);
    }
  }
  
  /// <summary>
  /// SQL counterpart of P5ExpReportDeSerializer, keyed on the element name P5SqlDataSource.
  /// </summary>
  public sealed class P5SqlDSDeSerializer : IAdhocDataSourceDeSerializer {
    
    public bool IsMyDataSourceDefinition(XmlElement xml) {
      return new XmlBrowser(xml).GetCurrentElementName() == "P5SqlDataSource";
    }
    
    public P5AdhocDataSource DeSerializeDataSource(XmlElement xml, List<IAdhocReferenceResolver> unresolvedReferences) {
      P5SqlDataSource ds = new P5SqlDataSource();
      AdhocP5DataSourceDeSerializer ss = new AdhocP5DataSourceDeSerializer(ds, "P5SqlDataSource", unresolvedReferences);
      ss.DeSerialize(xml);
      return ds;
    }
  }
  
  /// <summary>
  /// Claims only objects whose runtime type is exactly P5SqlDataSource and writes them under a
  /// P5SqlDataSource child.
  /// </summary>
  public sealed class P5SqlDSSerializer : IAdhocDataSourceSerializer {
    
    public bool IsMyDataSource(P5AdhocDataSource dataSource) {
      return typeof(P5SqlDataSource) == dataSource.GetType();
    }
    
    public XmlElement SerializeDataSource(P5AdhocDataSource dataSource, XmlElement xml, List<IAdhocReferenceResolver> verifyReferences) {
      P5SqlDataSource ds = (P5SqlDataSource)dataSource;
      XmlBuilder xmlb = new XmlBuilder(xml);
      xmlb.CreateChild("P5SqlDataSource");
      AdhocP5DataSourceSerializer ss = new AdhocP5DataSourceSerializer(ds, "P5SqlDataSource", verifyReferences);
      ss.Serialize(xmlb.GetCurrentElement());
      return xmlb.GetCurrentElement();
    }
  }
  
  /// <summary>
  /// Keyed on P5ProceduralReportDataSource; this element name differs from the class name
  /// P5ProcReportDataSource.
  /// </summary>
  public sealed class P5ProcReportDSDeSerializer : IAdhocDataSourceDeSerializer {
    
    public bool IsMyDataSourceDefinition(XmlElement xml) {
      return ((new XmlBrowser(xml).GetCurrentElementName() == "P5ProceduralReportDataSource"));
    }
    
    public P5AdhocDataSource DeSerializeDataSource(XmlElement xml, List<IAdhocReferenceResolver> unresolvedReferences) {
      P5ProcReportDataSource ds = new P5ProcReportDataSource();
      AdhocP5DataSourceDeSerializer ss = new AdhocP5DataSourceDeSerializer(ds, "P5ProceduralReportDataSource", unresolvedReferences);
      ss.DeSerialize(xml);
      return ds;
    }
  }
  
  /// <summary>
  /// Writes procedural report sources under the same P5ProceduralReportDataSource name the
  /// deserializer matches.
  /// </summary>
  public sealed class P5ProcReportDSSerializer : IAdhocDataSourceSerializer {
    
    public bool IsMyDataSource(P5AdhocDataSource dataSource) {
      return ((typeof(P5ProcReportDataSource) == dataSource.GetType()));
    }
    
    public XmlElement SerializeDataSource(P5AdhocDataSource dataSource, XmlElement xml, List<IAdhocReferenceResolver> verifyReferences) {
      P5ProcReportDataSource ds = ((P5ProcReportDataSource)(dataSource));
      XmlBuilder xmlb = new XmlBuilder(xml);
      xmlb.CreateChild("P5ProceduralReportDataSource");
      AdhocP5DataSourceSerializer ss = new AdhocP5DataSourceSerializer(ds, "P5ProceduralReportDataSource", verifyReferences);
      ss.Serialize(xmlb.GetCurrentElement());
      return xmlb.GetCurrentElement();
    }
  }
}
namespace Dorlalix.P5.Adhoc.Kernel.Impl.Interop {
  using System;
  using System.Collections.Generic;
  using Microsoft.VisualC;
  
  
  using P5.Adhoc.Kernel.Intf;
  
  /// <summary>
  /// Declares no members.
  /// </summary>
  public class AdhocReport {
  }
}
namespace Dorlalix.P5.Adhoc.Kernel.Impl {
  using System;
  using System.Collections.Generic;
  using Dorlalix.P5.Utils.Xml;
  using Microsoft.VisualC;
  
  
  using P5.Adhoc.Kernel.Intf;
  
  /// <summary>
  /// Implements IErrorMessageTranslator without declaring any members of its own.
  /// </summary>
  public class P5AdhocErrorMessages : IErrorMessageTranslator {
  }
  
  public class P5AdhocXmlErrorMessages : IErrorMessageTranslator {
  }
}
