/*
 * Native array of Vec3f. The parameterless constructor allocates and owns it, Add appends a vector
 * by passing its native handle, Count and the indexer read back, and Dispose frees the array once
 * if owned.
 */
namespace Ixrivex.NordeRa.VTFx {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native array of Vec3f.
/// </summary>
public class Vec3fArr : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public Vec3fArr(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Vec3fArr obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Vec3fArr() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          vtfxPINVOKE.delete_Vec3fArr(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Vec3fArr() : this(vtfxPINVOKE.new_Vec3fArr(), true) {
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Add(Vec3f value) {
    // Only the vector's native handle is passed; a null Vec3f becomes a zero pointer through
    // getCPtr.
    vtfxPINVOKE.Vec3fArr_Add(swigCPtr, Vec3f.getCPtr(value));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  public int Count { get {
    int ret = vtfxPINVOKE.Vec3fArr_Count_get(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  /// <summary>
  /// Each read builds a new owning Vec3f, so reading the same index twice gives two wrappers, each
  /// with its own copy.
  /// </summary>
  public Vec3f this[int index] { get {
    // The element is a copy that the caller owns.
    Vec3f ret = new Vec3f(vtfxPINVOKE.Vec3fArr_getitem(swigCPtr, index), true);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }
}

}
