namespace Dorlalix.P5.Adhoc.Kernel.Intf {
  using System;
  using System.Collections.Generic;
  
  /// <summary>
  /// The abstract data source: the id, name and named parameters that every kind shares and that
  /// the data source serializers write.
  /// </summary>
  public abstract class P5AdhocDataSource {
    
    private string id;
    
    private string name;
    
    private Dictionary<string, string> parameters;
    
    public P5AdhocDataSource() {
      this.parameters = new Dictionary<string, string>();
    }
    
    public abstract void Dispose();
    
    public abstract DataFormat[] GetSupportedFormats();
    
    public string GetId() {
      return this.id;
    }
    
    public void SetId(string id) {
      this.id = id;
    }
    
    public string GetName() {
      return this.name;
    }
    
    public void SetName(string name) {
      this.name = name;
    }
    
    public IDictionary<string, string> GetParams() {
      return this.parameters;
    }
    
    public void SetParam(string name, string value) {
      this.parameters[name] = value;
    }
  }
  
  /// <summary>
  /// A connection that a data source refers to by id; the caller's IAdhocReferencesHolder finds it.
  /// </summary>
  public abstract class P5AdhocConnection {
  }
}
