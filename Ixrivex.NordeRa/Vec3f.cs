/*
 * Builds and reads a vector of three floats in native memory. The component constructor allocates
 * the vector natively and owns it, so Dispose or the finalizer deletes it once. The pointer
 * constructor instead wraps memory whose ownership the caller states. Each getter calls its import
 * and rethrows the exception the native side left pending for this thread.
 */
namespace Ixrivex.NordeRa {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native vector of three floats.
/// </summary>
public class Vec3f : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public Vec3f(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Vec3f obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Vec3f() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CeeCore_modulePINVOKE.delete_Vec3f(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The chained constructor stores the returned pointer with ownership before the check, so if the
  /// check throws, a pointer returned alongside the error is still freed by the finalizer.
  /// </summary>
  public Vec3f(float x, float y, float z) : this(CeeCore_modulePINVOKE.new_Vec3f(x, y, z), true) {
    if (CeeCore_modulePINVOKE.SWIGPendingException.Pending) throw CeeCore_modulePINVOKE.SWIGPendingException.Retrieve();
  }

  public float x() {
    float ret = CeeCore_modulePINVOKE.Vec3f_x(swigCPtr);
    if (CeeCore_modulePINVOKE.SWIGPendingException.Pending) throw CeeCore_modulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float y() {
    float ret = CeeCore_modulePINVOKE.Vec3f_y(swigCPtr);
    if (CeeCore_modulePINVOKE.SWIGPendingException.Pending) throw CeeCore_modulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float z() {
    float ret = CeeCore_modulePINVOKE.Vec3f_z(swigCPtr);
    if (CeeCore_modulePINVOKE.SWIGPendingException.Pending) throw CeeCore_modulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
