/*
 * Wraps a native transformation result values block, which carries a Mat4d in Matrix and a link to
 * another block given by an id and a block type. Every call goes through vtfxPINVOKE and then
 * rethrows any exception left pending on the native side. Dispose deletes the native object only
 * when this wrapper owns it, then zeroes the handle.
 */
namespace Ixrivex.NordeRa.VTFx {

using System;
using System.Runtime.InteropServices;

public class TransformationResultValuesBlock : Block {
  private HandleRef swigCPtr;

  public TransformationResultValuesBlock(IntPtr cPtr, bool cMemoryOwn) : base(vtfxPINVOKE.TransformationResultValuesBlock_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(TransformationResultValuesBlock obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TransformationResultValuesBlock() {
    Dispose();
  }

  /// <summary>
  /// The ownership flag is cleared before the delete and the handle is zeroed after it, so a
  /// repeated call, including one from the finalizer, does not delete twice.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          vtfxPINVOKE.delete_TransformationResultValuesBlock(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Creates and owns a new native block with this id, and rethrows any native failure.
  /// </summary>
  public TransformationResultValuesBlock(int blockId) : this(vtfxPINVOKE.new_TransformationResultValuesBlock(blockId), true) {
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The type comes back through the out parameter as a raw uint, while setMapToBlockId takes a
  /// Block.BlockType that it casts to int, so cast the uint before comparing it with enum values.
  /// </summary>
  public int mapToBlockId(out uint blockType) {
    int ret = vtfxPINVOKE.TransformationResultValuesBlock_mapToBlockId(swigCPtr, out blockType);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool setMapToBlockId(int blockId, Block.BlockType blockType) {
    bool ret = vtfxPINVOKE.TransformationResultValuesBlock_setMapToBlockId(swigCPtr, blockId, (int)blockType);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool checkValidity() {
    bool ret = vtfxPINVOKE.TransformationResultValuesBlock_checkValidity(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Mat4d Matrix {
    set {
      // Only the Mat4d handle is passed, and the native setter decides how the matrix is stored.
      vtfxPINVOKE.TransformationResultValuesBlock_Matrix_set(swigCPtr, Mat4d.getCPtr(value));
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = vtfxPINVOKE.TransformationResultValuesBlock_Matrix_get(swigCPtr);
      // A zero pointer yields null. Otherwise the returned Mat4d stays the block's own.
      Mat4d ret = (cPtr == IntPtr.Zero) ? null : new Mat4d(cPtr, false);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
