namespace Dorlalix.P5.Adhoc.Kernel.Impl {
  using System;
  
  /// <summary>
  /// The error of the ad hoc kernel; its message is the parts given to Throw, joined by spaces.
  /// </summary>
  public class AdhocError : Exception {
    
    public AdhocError(string message) :
            base(message) {
    }
    
    public static void Throw(params object[] parts) {
      throw new AdhocError(string.Join(" ", parts));
    }
  }
}
