/*
 * Read-only wrapper over a native array of unsigned ints. It offers Count, an indexer and Dispose,
 * and Dispose frees the native memory once, only when the wrapper owns it.
 */
namespace Ixrivex.NordeRa.VTFx {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native array of unsigned ints; it only comes back from calls.
/// </summary>
public class UIntArr : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public UIntArr(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(UIntArr obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~UIntArr() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          vtfxPINVOKE.delete_UIntArr(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int Count { get {
    int ret = vtfxPINVOKE.UIntArr_Count_get(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  /// <summary>
  /// The index is a signed int while the items are uint; each value is returned exactly as native
  /// code gives it.
  /// </summary>
  public uint this[int index] { get {
    uint ret = vtfxPINVOKE.UIntArr_getitem(swigCPtr, index);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }
}

}
