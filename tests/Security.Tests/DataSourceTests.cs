/*
 * Round-trip tests for the three data source kinds. Each kind is built by Create, written by its
 * own serializer under a fresh DataSources root, read back by the matching deserializer and
 * compared field by field. The connection is saved only as an id. Saving queues a verifying
 * resolver, and loading queues a resolver that attaches the connection only when run against an
 * IAdhocReferencesHolder, which the private Holder supplies. Other tests cover an absent
 * connection, an unknown connection id, a missing required attribute and repeated disposal.
 */
namespace Dorlalix.P5.Adhoc.Kernel.Tests {
  using System;
  using System.Collections.Generic;
  using System.Xml;
  using Dorlalix.P5.Adhoc.Kernel.Impl;
  using Dorlalix.P5.Adhoc.Kernel.Intf;
  using Xunit;
  
  public class DataSourceTests {
    
    /// <summary>
    /// Looks up connections by id for resolvers. A later connection with the same id replaces an
    /// earlier one, and an unknown id yields null rather than throwing.
    /// </summary>
    private sealed class Holder : IAdhocReferencesHolder {
      
      private Dictionary<string, P5AdhocConnection> connections = new Dictionary<string, P5AdhocConnection>();
      
      public Holder(params AdhocMetabaseConnection[] connections) {
        foreach (AdhocMetabaseConnection connection in connections) {
          this.connections[connection.GetId()] = connection;
        }
      }
      
      public P5AdhocConnection FindConnection(string id) {
        P5AdhocConnection connection;
        return this.connections.TryGetValue(id, out connection) ? connection : null;
      }
    }
    
    /// <summary>
    /// Index i of Serializers, of DeSerializers and the kind argument of Create all name the same
    /// type: 0 is P5SqlDataSource, 1 is P5ProcReportDataSource and 2 is P5ExpReportDataSource.
    /// </summary>
    private static readonly IAdhocDataSourceSerializer[] Serializers = {
      new P5SqlDSSerializer(), new P5ProcReportDSSerializer(), new P5ExpReportSerializer() };
    
    private static readonly IAdhocDataSourceDeSerializer[] DeSerializers = {
      new P5SqlDSDeSerializer(), new P5ProcReportDSDeSerializer(), new P5ExpReportDeSerializer() };
    
    private static AdhocP5DataSource Create(int kind) {
      AdhocP5DataSource ds = kind == 0 ? new P5SqlDataSource() : kind == 1 ? (AdhocP5DataSource)new P5ProcReportDataSource() : new P5ExpReportDataSource();
      ds.SetId("ds1");
      ds.SetName("Sales");
      ds.SetMetabaseObjectId("obj7");
      return ds;
    }
    
    private static XmlElement Root() {
      XmlDocument doc = new XmlDocument();
      return (XmlElement)doc.AppendChild(doc.CreateElement("DataSources"));
    }
    
    /// <summary>
    /// Each call writes into a new document, so tests never share XML. The returned element is the
    /// data source element appended under the root, not the root itself.
    /// </summary>
    private static XmlElement Save(int kind, AdhocP5DataSource ds, List<IAdhocReferenceResolver> verify) {
      return Serializers[kind].SerializeDataSource(ds, Root(), verify);
    }
    
    [Theory]
    [InlineData(0, "P5SqlDataSource", DataFormat.DF_SQL_RESULT)]
    [InlineData(1, "P5ProceduralReportDataSource", DataFormat.DF_PROC_REPORT_RESULT)]
    [InlineData(2, "P5ExpressReportDataSource", DataFormat.DF_EXP_REPORT_RESULT)]
    public void SavesAndLoadsEachKind(int kind, string element, DataFormat format) {
      AdhocMetabaseConnection connection = new AdhocMetabaseConnection("conn1");
      AdhocP5DataSource ds = Create(kind);
      ds.SetParam("Year", "2026");
      ds.SetParam("Region", "North");
      ds.SetConnection(connection);
      Assert.Equal(new[] { format }, ds.GetSupportedFormats());
      // Exactly one of the three serializers accepts the data source; for kind 1, only
      // Serializers[1] returns true.
      for (int other = 0; other < 3; other++) {
        Assert.Equal(other == kind, Serializers[other].IsMyDataSource(ds));
      }
      
      List<IAdhocReferenceResolver> verify = new List<IAdhocReferenceResolver>();
      XmlElement xml = Save(kind, ds, verify);
      Assert.Equal(element, xml.Name);
      Assert.Equal("DataSources", ((XmlElement)xml.ParentNode).Name);
      Assert.Equal("ds1", xml.GetAttribute("Id"));
      Assert.Equal("Sales", xml.GetAttribute("Name"));
      Assert.Equal("conn1", xml.GetAttribute("ConnectionId"));
      Assert.Equal("obj7", xml.GetAttribute("MetabaseObjectId"));
      // Two parameters give two child elements named after the data source element plus Param,
      // such as P5SqlDataSourceParam.
      Assert.Equal(2, xml.GetElementsByTagName(element + "Param").Count);
      Assert.IsType<VerifyConnectionRef>(Assert.Single(verify));
      
      List<IAdhocReferenceResolver> unresolved = new List<IAdhocReferenceResolver>();
      for (int other = 0; other < 3; other++) {
        Assert.Equal(other == kind, DeSerializers[other].IsMyDataSourceDefinition(xml));
      }
      AdhocP5DataSource loaded = (AdhocP5DataSource)DeSerializers[kind].DeSerializeDataSource(xml, unresolved);
      Assert.Equal(ds.GetType(), loaded.GetType());
      Assert.Equal("ds1", loaded.GetId());
      Assert.Equal("Sales", loaded.GetName());
      Assert.Equal("obj7", loaded.GetMetabaseObjectId());
      Assert.Equal(new Dictionary<string, string> { { "Year", "2026" }, { "Region", "North" } }, loaded.GetParams());
      // Loading reads only the connection id, so the connection stays null until the queued
      // resolver runs.
      Assert.Null(loaded.GetConnection());
      // The holder also contains a decoy connection with id other, so the next assertion shows the
      // resolver picks by id rather than taking any connection.
      Assert.Single(unresolved).ResolveReference(new Holder(new AdhocMetabaseConnection("other"), connection));
      Assert.Same(connection, loaded.GetConnection());
    }
    
    [Fact]
    public void WithoutConnectionNothingIsQueued() {
      List<IAdhocReferenceResolver> refs = new List<IAdhocReferenceResolver>();
      XmlElement xml = Save(0, Create(0), refs);
      // With no connection set, no ConnectionId attribute is written and no resolver is queued,
      // either on save or on load.
      Assert.False(xml.HasAttribute("ConnectionId"));
      Assert.Empty(refs);
      AdhocP5DataSource loaded = (AdhocP5DataSource)DeSerializers[0].DeSerializeDataSource(xml, refs);
      Assert.Empty(refs);
      Assert.Null(loaded.GetConnection());
    }
    
    [Fact]
    public void UnknownConnectionRaisesAdhocError() {
      AdhocP5DataSource ds = Create(1);
      ds.SetConnection(new AdhocMetabaseConnection("missing"));
      List<IAdhocReferenceResolver> verify = new List<IAdhocReferenceResolver>();
      XmlElement xml = Save(1, ds, verify);
      List<IAdhocReferenceResolver> unresolved = new List<IAdhocReferenceResolver>();
      DeSerializers[1].DeSerializeDataSource(xml, unresolved);
      Holder other = new Holder(new AdhocMetabaseConnection("conn1"));
      // Both resolvers throw AdhocError with the missing id in the message. The verifier then
      // succeeds once the holder contains that connection.
      Assert.Contains("missing", Assert.Throws<AdhocError>(() => unresolved[0].ResolveReference(other)).Message);
      Assert.Contains("missing", Assert.Throws<AdhocError>(() => verify[0].ResolveReference(other)).Message);
      verify[0].ResolveReference(new Holder(ds.GetConnection()));
    }
    
    [Fact]
    public void MissingMetabaseObjectIdFailsToLoad() {
      XmlElement xml = Save(2, Create(2), new List<IAdhocReferenceResolver>());
      // Removing this required attribute makes loading throw an XmlException whose message names
      // it.
      xml.RemoveAttribute("MetabaseObjectId");
      XmlException error = Assert.Throws<XmlException>(() => DeSerializers[2].DeSerializeDataSource(xml, new List<IAdhocReferenceResolver>()));
      Assert.Contains("MetabaseObjectId", error.Message);
    }
    
    [Fact]
    public void DisposeTwiceAndFinalizerAreSafe() {
      for (int kind = 0; kind < 3; kind++) {
        AdhocP5DataSource ds = Create(kind);
        // A second Dispose must not throw. The extra Create leaves an undisposed instance, so the
        // collection below runs its finalizer too.
        ds.Dispose();
        ds.Dispose();
        Create(kind);
      }
      GC.Collect();
      GC.WaitForPendingFinalizers();
    }
  }
}
