namespace Dorlalix.P5.Adhoc.Kernel.Intf {
  using System;
  using System.Collections.Generic;
  using System.Xml;
  
  /// <summary>
  /// Saves the data sources of one kind as a child element of the given element.
  /// </summary>
  public interface IAdhocDataSourceSerializer {
    
    bool IsMyDataSource(P5AdhocDataSource dataSource);
    
    XmlElement SerializeDataSource(P5AdhocDataSource dataSource, XmlElement xml, List<IAdhocReferenceResolver> verifyReferences);
  }
  
  /// <summary>
  /// Loads the data sources of one kind from the elements that IsMyDataSourceDefinition claims.
  /// </summary>
  public interface IAdhocDataSourceDeSerializer {
    
    bool IsMyDataSourceDefinition(XmlElement xml);
    
    P5AdhocDataSource DeSerializeDataSource(XmlElement xml, List<IAdhocReferenceResolver> unresolvedReferences);
  }
  
  /// <summary>
  /// A reference queued while loading or saving, resolved once the holder knows every connection.
  /// </summary>
  public interface IAdhocReferenceResolver {
    
    void ResolveReference(IAdhocReferencesHolder referencesHolder);
  }
  
  /// <summary>
  /// The caller's store of connections that queued references are resolved against.
  /// </summary>
  public interface IAdhocReferencesHolder {
    
    /// <summary>
    /// The connection of that id, or null when the holder has none.
    /// </summary>
    P5AdhocConnection FindConnection(string id);
  }
  
  public interface IErrorMessageTranslator {
  }
}
