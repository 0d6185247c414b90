/*
 * Gives read access to a vector of three doubles held in native memory. The cMemoryOwn flag passed
 * to the pointer constructor decides whether Dispose deletes the native vector or only drops the
 * handle. The flag is cleared before the delete so that a second Dispose cannot delete again. Each
 * component getter calls its import and rethrows any exception the native side left pending.
 */
namespace Ixrivex.NordeRa {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native vector of three doubles; it only comes back from calls, such as
/// CeeCore_module.UNDEFINED_VECTOR.
/// </summary>
public class Vec3d : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public Vec3d(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Vec3d obj) {
    // A null wrapper maps to a zero handle, which native calls receive as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Vec3d() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CeeCore_modulePINVOKE.delete_Vec3d(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public double x() {
    double ret = CeeCore_modulePINVOKE.Vec3d_x(swigCPtr);
    if (CeeCore_modulePINVOKE.SWIGPendingException.Pending) throw CeeCore_modulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double y() {
    double ret = CeeCore_modulePINVOKE.Vec3d_y(swigCPtr);
    if (CeeCore_modulePINVOKE.SWIGPendingException.Pending) throw CeeCore_modulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double z() {
    double ret = CeeCore_modulePINVOKE.Vec3d_z(swigCPtr);
    if (CeeCore_modulePINVOKE.SWIGPendingException.Pending) throw CeeCore_modulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
