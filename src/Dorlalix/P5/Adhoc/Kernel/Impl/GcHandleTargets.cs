// The managed objects that Module1 reaches through GC handles held by the native half of the
// original assembly; Module1 only casts them, so they hold only what it calls.
namespace Dorlalix.P5.Adhoc.Kernel.Impl {
  using System;
  
  public class P5DataSources {
  }
  
  public class P5AdhocReport {
  }
  
  public class P5MsSqlDataSource {
  }
  
  public class P5OracleDataSource {
  }
  
  public class AdhocMsSqlConnection {
  }
  
  public class AdhocOracleConnection {
  }
  
  public class P5TableData {
  }
  
  /// <summary>
  /// Builds one P5TableData, which GetProduct hands on.
  /// </summary>
  public class P5TableDataBuilder {
    
    private P5TableData product;
    
    public P5TableDataBuilder() {
      this.product = new P5TableData();
    }
    
    public P5TableData GetProduct() {
      return this.product;
    }
  }
}
namespace Dorlalix.P5.Adhoc.Kernel.Impl.Visual {
  using System;
  
  public class AdhocTheme {
  }
  
  public class AdhocThemes {
  }
}
