/*
 * Holds a 4x4 matrix in native memory. The parameterless constructor allocates it natively and
 * takes ownership, while the pointer constructor can wrap memory owned elsewhere. Dispose or the
 * finalizer frees owned memory at most once and then clears the handle. Each accessor calls its
 * import and rethrows the exception the native side left pending.
 */
namespace Ixrivex.NordeRa {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native 4x4 matrix of doubles. A new matrix is the identity; a row or column past 3
/// raises ArgumentOutOfRangeException.
/// </summary>
public class Mat4d : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public Mat4d(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // HandleRef keeps this wrapper reachable for the length of a native call, so the finalizer
    // cannot free the matrix while a call still uses it.
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Mat4d obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Mat4d() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CeeCore_modulePINVOKE.delete_Mat4d(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Mat4d() : this(CeeCore_modulePINVOKE.new_Mat4d(), true) {
    if (CeeCore_modulePINVOKE.SWIGPendingException.Pending) throw CeeCore_modulePINVOKE.SWIGPendingException.Retrieve();
  }

  public double rowCol(uint row, uint col) {
    double ret = CeeCore_modulePINVOKE.Mat4d_rowCol(swigCPtr, row, col);
    if (CeeCore_modulePINVOKE.SWIGPendingException.Pending) throw CeeCore_modulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setRowCol(uint row, uint col, double value) {
    CeeCore_modulePINVOKE.Mat4d_setRowCol(swigCPtr, row, col, value);
    if (CeeCore_modulePINVOKE.SWIGPendingException.Pending) throw CeeCore_modulePINVOKE.SWIGPendingException.Retrieve();
  }
}

}
