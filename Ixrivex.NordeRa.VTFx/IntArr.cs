/*
 * Native int array with the same life cycle as the other array wrappers: owned when built by the
 * parameterless constructor, appended with Add, read with Count and the indexer, and freed once on
 * Dispose.
 */
namespace Ixrivex.NordeRa.VTFx {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native array of ints.
/// </summary>
public class IntArr : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IntArr(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IntArr obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IntArr() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock keeps an explicit Dispose and the finalizer from running the release at the same
    // time; zeroing the handle makes later calls do nothing.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          vtfxPINVOKE.delete_IntArr(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // After an explicit Dispose this keeps the finalizer from running Dispose a second time.
      GC.SuppressFinalize(this);
    }
  }

  public IntArr() : this(vtfxPINVOKE.new_IntArr(), true) {
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Add(int value) {
    vtfxPINVOKE.IntArr_Add(swigCPtr, value);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  public int Count { get {
    int ret = vtfxPINVOKE.IntArr_Count_get(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  /// <summary>
  /// The index is not checked here; native code decides what an out-of-range value does.
  /// </summary>
  public int this[int index] { get {
    int ret = vtfxPINVOKE.IntArr_getitem(swigCPtr, index);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }
}

}
