namespace Ixrivex.NordeRa.VTFx {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wrapper over a reference-counted native database of a File: it holds the blocks written to it.
/// </summary>
public class Database : RefCountedObject {
  private HandleRef swigCPtr;

  public Database(IntPtr cPtr, bool cMemoryOwn) : base(vtfxPINVOKE.Database_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Database obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Database() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          vtfxPINVOKE.delete_Database(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
}

}
