/*
 * Runs the example program on a file with an unrecognised data source element and on a path that
 * does not exist, expecting exit code 1 for each. The temporary file is deleted even if an
 * assertion fails.
 */
namespace Dorlalix.P5.Adhoc.Kernel.Tests {
  using System;
  using System.IO;
  using Dorlalix.P5.Adhoc.Kernel.Example;
  using Xunit;
  
  public class ExampleTests {
    
    [Fact]
    public void UnknownElementAndMissingFileEndWithExitCodeOne() {
      string file = Path.GetTempFileName();
      try {
        File.WriteAllText(file, "<DataSources><P5MsSqlDataSource Id=\"a\" Name=\"b\" MetabaseObjectId=\"c\" /></DataSources>");
        Assert.Equal(1, Program.Main(new[] { file }));
        Assert.Equal(1, Program.Main(new[] { file + ".missing" }));
      }
      finally {
        File.Delete(file);
      }
    }
  }
}
