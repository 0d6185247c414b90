/*
 * Native string array with read access and release only. Count and the indexer call native code on
 * each use, and Dispose frees the array once, and only when this wrapper was built as its owner.
 */
namespace Ixrivex.NordeRa.VTFx {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native array of strings; it only comes back from calls.
/// </summary>
public class StrArr : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// There is no parameterless constructor, so each instance starts from a pointer and an ownership
  /// flag chosen by its creator.
  /// </summary>
  public StrArr(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(StrArr obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~StrArr() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          vtfxPINVOKE.delete_StrArr(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int Count { get {
    int ret = vtfxPINVOKE.StrArr_Count_get(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  /// <summary>
  /// Each read builds a new Str, so reading one index twice gives two separate wrappers.
  /// </summary>
  public Str this[int index] { get {
    // The element is a copy that the caller owns.
    Str ret = new Str(vtfxPINVOKE.StrArr_getitem(swigCPtr, index), true);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }
}

}
