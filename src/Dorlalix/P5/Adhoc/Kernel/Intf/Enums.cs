/*
 * Kernel enums; each counts from 0 in declaration order, so Oracle is 1.
 */
namespace Dorlalix.P5.Adhoc.Kernel.Intf {
  
  public enum DataFormat {
    DF_SQL_RESULT,
    DF_PROC_REPORT_RESULT,
    DF_EXP_REPORT_RESULT
  }
  
  public enum DataType {
    Str,
    Int,
    Date,
    Real
  }
  
  public enum P5MetabaseDriver {
    MSSQL = 0,
    Oracle
  }
}
