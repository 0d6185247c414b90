namespace Ixrivex.NordeRa {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Base of the reference-counted native objects. A wrapper made with ownership holds one reference
/// and releases it when disposed; the native object goes with its last reference.
/// </summary>
public class RefCountedObject : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public RefCountedObject(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(RefCountedObject obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~RefCountedObject() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CeeCore_modulePINVOKE.delete_RefCountedObject(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public void addRef() {
    CeeCore_modulePINVOKE.RefCountedObject_addRef(swigCPtr);
    if (CeeCore_modulePINVOKE.SWIGPendingException.Pending) throw CeeCore_modulePINVOKE.SWIGPendingException.Retrieve();
  }
}

}
