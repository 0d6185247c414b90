namespace Ixrivex.NordeRa.VTFx {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Base of the nine block classes. It holds the Block view of the native pointer, while each
/// derived wrapper keeps its own view.
/// </summary>
public class Block : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public Block(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Block obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Block() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          vtfxPINVOKE.delete_Block(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// One member for each block class. The numbers cross to native code, so they must not change.
  /// </summary>
  public enum BlockType {
    NODES = 1,
    ELEMENTS = 2,
    GEOMETRY = 3,
    GEOMETRY_INFO = 4,
    STATE_INFO = 5,
    RESULT = 6,
    RESULT_VALUES = 7,
    TRANSFORMATION_RESULT = 8,
    TRANSFORMATION_RESULT_VALUES = 9
  }

  /// <summary>
  /// Runs the native check of whatever block this wraps, so a class that doesn't override it still
  /// gets its own rules.
  /// </summary>
  public virtual bool checkValidity() {
    bool ret = vtfxPINVOKE.Block_checkValidity(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
