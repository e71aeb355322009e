namespace Dorlalix.P5.Adhoc.Kernel.Impl {
  using System;
  using Dorlalix.P5.Adhoc.Kernel.Intf;
  
  /// <summary>
  /// A connection to a metabase, known to the data sources that use it by its id.
  /// </summary>
  public class AdhocMetabaseConnection : P5AdhocConnection {
    
    private string id;
    
    public AdhocMetabaseConnection(string id) {
      this.id = id;
    }
    
    public string GetId() {
      return this.id;
    }
  }
}
