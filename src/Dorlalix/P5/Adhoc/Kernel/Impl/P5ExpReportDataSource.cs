/*
 * The data source's constructor sets its single supported format, DF_EXP_REPORT_RESULT. If that
 * fails, it calls the base Dispose(true) before rethrowing.
 */
namespace Dorlalix.P5.Adhoc.Kernel.Impl {
  using System;
  using Dorlalix.P5.Adhoc.Kernel.Intf;
  
  public sealed class P5ExpReportDataSource : AdhocP5DataSource {
    
    public P5ExpReportDataSource() :
            base() {
      try {
        this.supportedFormats = new DataFormat[1];
        this.supportedFormats[0] = DataFormat.DF_EXP_REPORT_RESULT;
      }
      catch {
        base.Dispose(true);
        throw;
      }
    }
  }
}
