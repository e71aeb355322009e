namespace Dorlalix.P5.Adhoc.Kernel.Impl {
  using System;
  using Dorlalix.P5.Adhoc.Kernel.Intf;
  
  /// <summary>
  /// Queued when a data source is saved with a connection: checks that the holder has that
  /// connection too, so the saved ConnectionId can be loaded back.
  /// </summary>
  public class VerifyConnectionRef : IAdhocReferenceResolver {
    
    private AdhocMetabaseConnection connection;
    
    public VerifyConnectionRef(AdhocMetabaseConnection connection) {
      this.connection = connection;
    }
    
    public virtual void ResolveReference(IAdhocReferencesHolder referencesHolder) {
      if ((referencesHolder.FindConnection(this.connection.GetId()) == null)) {
        AdhocError.Throw("Can not verify reference to AdhocMetabaseConnection", this.connection.GetId());
      }
    }
  }
}
