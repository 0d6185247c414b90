/*
 * Native float array: the parameterless constructor creates and owns it, Add fills it, Count and
 * the indexer read it back, and Dispose or the finalizer frees it once when owned.
 */
namespace Ixrivex.NordeRa.VTFx {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native array of floats.
/// </summary>
public class FloatArr : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// With cMemoryOwn false the native array belongs elsewhere, and Dispose then only drops the
  /// handle.
  /// </summary>
  public FloatArr(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(FloatArr obj) {
    // A null wrapper yields a zero handle, so native code receives a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FloatArr() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          vtfxPINVOKE.delete_FloatArr(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public FloatArr() : this(vtfxPINVOKE.new_FloatArr(), true) {
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Add(float value) {
    vtfxPINVOKE.FloatArr_Add(swigCPtr, value);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  public int Count { get {
    int ret = vtfxPINVOKE.FloatArr_Count_get(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  /// <summary>
  /// The index goes to native code without a managed range check; any error native code reports is
  /// thrown by the pending check below.
  /// </summary>
  public float this[int index] { get {
    float ret = vtfxPINVOKE.FloatArr_getitem(swigCPtr, index);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }
}

}
