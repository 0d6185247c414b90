/*
 * Native array of element type codes that this wrapper can create, grow and free. The
 * parameterless constructor allocates the array and owns it, Add appends enum values as ints, and
 * Dispose or the finalizer frees it once, and only when owned.
 */
namespace Ixrivex.NordeRa.VTFx {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native array of element types, one for each element given to ElementBlock.setElements.
/// </summary>
public class ElementTypeArr : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must free the native array; Dispose clears it before deleting, so
  /// a second call deletes nothing.
  /// </summary>
  protected bool swigCMemOwn;

  public ElementTypeArr(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ElementTypeArr obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ElementTypeArr() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          vtfxPINVOKE.delete_ElementTypeArr(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public ElementTypeArr() : this(vtfxPINVOKE.new_ElementTypeArr(), true) {
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Add(ElementBlock.ElementType value) {
    // The enum crosses to native code as its int value.
    vtfxPINVOKE.ElementTypeArr_Add(swigCPtr, (int)value);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
