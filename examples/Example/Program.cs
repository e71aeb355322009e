/*
 * Command-line round trip for data-source XML. Main loads FILE and hands each child element of the
 * root to the first deserializer, in array order, whose IsMyDataSourceDefinition claims it. It
 * then resolves the references queued during loading against a ConnectionHolder built from the
 * remaining arguments and prints one line per data source. Next it writes every source under a new
 * DataSources root through the matching serializers, checks the references queued while saving
 * against the same holder, and prints the indented XML. Kernel, XML and I/O errors give exit code
 * 1, and the finally block disposes whatever sources were already added.
 */
namespace Dorlalix.P5.Adhoc.Kernel.Example {
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Linq;
  using System.Xml;
  using Dorlalix.P5.Adhoc.Kernel.Impl;
  using Dorlalix.P5.Adhoc.Kernel.Intf;
  
  /// <summary>
  /// Loads the data sources of FILE, resolves their connections against the ids given, prints
  /// them, and saves them again to standard output.
  /// </summary>
  public static class Program {
    
    /// <summary>
    /// The caller's part: one metabase connection per id given on the command line.
    /// </summary>
    private sealed class ConnectionHolder : IAdhocReferencesHolder {
      
      /// <summary>
      /// Keyed by the id exactly as typed, since the default string comparer is ordinal and
      /// case-sensitive; a repeated id replaces the earlier entry, so the arguments a a give one
      /// connection.
      /// </summary>
      private Dictionary<string, AdhocMetabaseConnection> connections = new Dictionary<string, AdhocMetabaseConnection>();
      
      public ConnectionHolder(IEnumerable<string> ids) {
        foreach (string id in ids) {
          this.connections[id] = new AdhocMetabaseConnection(id);
        }
      }
      
      public P5AdhocConnection FindConnection(string id) {
        AdhocMetabaseConnection connection;
        // Returns null for an unknown id instead of throwing; VerifyConnectionRef turns that null
        // into an AdhocError naming the id.
        return this.connections.TryGetValue(id, out connection) ? connection : null;
      }
    }
    
    public static int Main(string[] args) {
      // Exit code 2 marks a usage error, apart from 1 for a failed load or save and 0 for success.
      if ((args.Length < 1)) {
        Console.Error.WriteLine("usage: Example.exe FILE [CONNECTION_ID ...]");
        return 2;
      }
      IAdhocDataSourceDeSerializer[] deSerializers = {
        new P5SqlDSDeSerializer(), new P5ProcReportDSDeSerializer(), new P5ExpReportDeSerializer() };
      IAdhocDataSourceSerializer[] serializers = {
        new P5SqlDSSerializer(), new P5ProcReportDSSerializer(), new P5ExpReportSerializer() };
      // Skip(1) is empty when only FILE is given, which leaves a holder in which every lookup
      // returns null.
      ConnectionHolder holder = new ConnectionHolder(args.Skip(1));
      List<P5AdhocDataSource> dataSources = new List<P5AdhocDataSource>();
      try {
        XmlDocument doc = new XmlDocument();
        doc.Load(args[0]);
        List<IAdhocReferenceResolver> unresolved = new List<IAdhocReferenceResolver>();
        foreach (XmlElement xml in doc.DocumentElement.ChildNodes.OfType<XmlElement>()) {
          // When two deserializers claim an element, the earlier one in the array wins; an element
          // that none claims stops the whole load with an AdhocError naming it.
          IAdhocDataSourceDeSerializer ds = deSerializers.FirstOrDefault(d => d.IsMyDataSourceDefinition(xml));
          if ((ds == null)) {
            AdhocError.Throw("Unknown data source element", xml.Name);
          }
          dataSources.Add(ds.DeSerializeDataSource(xml, unresolved));
        }
        // Resolution runs once, after every element is read and before anything is printed, so a
        // failed reference prints nothing.
        unresolved.ForEach(r => r.ResolveReference(holder));
        // The loop variable is typed AdhocP5DataSource, so each element is cast; a source of
        // another P5AdhocDataSource subclass would raise InvalidCastException, which the catch
        // filter does not take.
        foreach (AdhocP5DataSource ds in dataSources) {
          Console.WriteLine("{0} id={1} name={2} formats={3} object={4} connection={5} params={6}",
              ds.GetType().Name, ds.GetId(), ds.GetName(), string.Join(",", ds.GetSupportedFormats()),
              ds.GetMetabaseObjectId(), ds.GetConnection() == null ? "none" : ds.GetConnection().GetId(),
              string.Join(",", ds.GetParams().Select(p => p.Key + "=" + p.Value)));
        }
        XmlDocument saved = new XmlDocument();
        XmlElement root = (XmlElement)saved.AppendChild(saved.CreateElement("DataSources"));
        List<IAdhocReferenceResolver> verify = new List<IAdhocReferenceResolver>();
        foreach (P5AdhocDataSource ds in dataSources) {
          // First, unlike the FirstOrDefault above, throws InvalidOperationException when no
          // serializer claims a source.
          serializers.First(s => s.IsMyDataSource(ds)).SerializeDataSource(ds, root, verify);
        }
        // The saved connections are checked only after all sources are written but before the XML
        // is output, so an unknown connection id fails with no XML printed.
        verify.ForEach(r => r.ResolveReference(holder));
        XmlWriterSettings settings = new XmlWriterSettings();
        settings.Indent = true;
        using (XmlWriter writer = XmlWriter.Create(Console.Out, settings)) {
          saved.Save(writer);
        }
        Console.WriteLine();
      }
      catch (Exception e) when (e is AdhocError || e is XmlException || e is IOException) {
        Console.Error.WriteLine(e.Message);
        return 1;
      }
      finally {
        // Runs on success, on a caught error and on an escaping one; only the sources already
        // added to the list are disposed.
        dataSources.ForEach(ds => ds.Dispose());
      }
      return 0;
    }
  }
}
