/*
 * Holds a native copy of managed text. The text constructor owns the copy and deletes it on
 * Dispose or finalization. ToString reads the copy back through its import's UTF-8 marshaling and
 * rethrows any pending native exception.
 */
namespace Ixrivex.NordeRa {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native string. Text crosses to native code as UTF-8, so any Unicode text round-trips.
/// </summary>
public class Str : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public Str(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Str obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Str() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CeeCore_modulePINVOKE.delete_Str(swigCPtr);
        }
        // Clearing the handle whether or not it was owned makes a later Dispose, such as the
        // finalizer's, do nothing; any accessor called after that passes a zero pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Str(string text) : this(CeeCore_modulePINVOKE.new_Str(text), true) {
    if (CeeCore_modulePINVOKE.SWIGPendingException.Pending) throw CeeCore_modulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override string ToString() {
    string ret = CeeCore_modulePINVOKE.Str_ToString(swigCPtr);
    if (CeeCore_modulePINVOKE.SWIGPendingException.Pending) throw CeeCore_modulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
