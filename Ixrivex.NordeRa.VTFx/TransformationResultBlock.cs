/*
 * Wraps a native transformation result block in a managed class derived from Block, and routes
 * every call through vtfxPINVOKE using the native pointer held in swigCPtr. Each method calls its
 * native function, then checks for an exception left pending on the native side and rethrows it in
 * managed code before returning. Values blocks are attached under a state id, either one at a time
 * or as an IntArr, and are read back by a uint state index. stateIndex and stateId convert between
 * these two keys. Dispose frees the native object only when this wrapper owns it, and the
 * finalizer calls Dispose.
 */
namespace Ixrivex.NordeRa.VTFx {

using System;
using System.Runtime.InteropServices;

public class TransformationResultBlock : Block {
  /// <summary>
  /// Holds the pointer to the native object as this derived type, while the base class receives a
  /// separately upcast pointer to its Block part.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn tells Dispose whether to delete the native object, so pass false for a pointer
  /// whose lifetime is managed elsewhere.
  /// </summary>
  public TransformationResultBlock(IntPtr cPtr, bool cMemoryOwn) : base(vtfxPINVOKE.TransformationResultBlock_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so the native function gets a null pointer rather than
  /// the call failing in managed code.
  /// </summary>
  public static HandleRef getCPtr(TransformationResultBlock obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TransformationResultBlock() {
    Dispose();
  }

  /// <summary>
  /// The lock keeps the finalizer and an explicit call from running this body at once. The
  /// ownership flag is cleared before the delete and the handle is zeroed after it, so a second
  /// call skips the native delete, while base.Dispose still runs on every call.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          vtfxPINVOKE.delete_TransformationResultBlock(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Creates a new native block with the given id and marks it as owned, so Dispose deletes it.
  /// </summary>
  public TransformationResultBlock(int blockId) : this(vtfxPINVOKE.new_TransformationResultBlock(blockId), true) {
    // A native failure in the constructor arrives as a pending exception rather than a return
    // value, and is thrown only after the wrapper has been built.
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  public IntArr transformationResultValuesBlocks(uint stateIndex) {
    // The returned array is wrapped with ownership set to true, so disposing the IntArr frees the
    // native array it wraps.
    IntArr ret = new IntArr(vtfxPINVOKE.TransformationResultBlock_transformationResultValuesBlocks(swigCPtr, stateIndex), true);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int transformationResultValuesBlockCount(uint stateIndex) {
    int ret = vtfxPINVOKE.TransformationResultBlock_transformationResultValuesBlockCount(swigCPtr, stateIndex);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Attaches one values block id under the given state id, and the bool result comes straight from
  /// the native call.
  /// </summary>
  public bool addTransformationResultValuesBlock(int transformationResultValuesBlockId, int stateId) {
    bool ret = vtfxPINVOKE.TransformationResultBlock_addTransformationResultValuesBlock__SWIG_0(swigCPtr, transformationResultValuesBlockId, stateId);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the overload above, this one takes no state id, so the native side chooses the state.
  /// </summary>
  public bool addTransformationResultValuesBlock(int transformationResultValuesBlockId) {
    bool ret = vtfxPINVOKE.TransformationResultBlock_addTransformationResultValuesBlock__SWIG_1(swigCPtr, transformationResultValuesBlockId);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the whole id list for one state as a single IntArr handle instead of one add call per
  /// id.
  /// </summary>
  public bool setTransformationResultValuesBlocks(IntArr transformationResultValuesBlockIds, int stateId) {
    bool ret = vtfxPINVOKE.TransformationResultBlock_setTransformationResultValuesBlocks__SWIG_0(swigCPtr, IntArr.getCPtr(transformationResultValuesBlockIds), stateId);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool setTransformationResultValuesBlocks(IntArr transformationResultValuesBlockIds) {
    bool ret = vtfxPINVOKE.TransformationResultBlock_setTransformationResultValuesBlocks__SWIG_1(swigCPtr, IntArr.getCPtr(transformationResultValuesBlockIds));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Maps the int state id used by the add and set methods to the uint index taken by the query
  /// methods, and stateId below maps it back.
  /// </summary>
  public uint stateIndex(int stateId) {
    uint ret = vtfxPINVOKE.TransformationResultBlock_stateIndex(swigCPtr, stateId);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int stateId(uint stateIndex) {
    int ret = vtfxPINVOKE.TransformationResultBlock_stateId(swigCPtr, stateIndex);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool checkValidity() {
    bool ret = vtfxPINVOKE.TransformationResultBlock_checkValidity(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Str Name {
    set {
      // Only the Str handle crosses to the native side, and the native setter decides what is
      // kept.
      vtfxPINVOKE.TransformationResultBlock_Name_set(swigCPtr, Str.getCPtr(value));
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = vtfxPINVOKE.TransformationResultBlock_Name_get(swigCPtr);
      // A zero pointer yields null. Otherwise the returned string stays the block's own.
      Str ret = (cPtr == IntPtr.Zero) ? null : new Str(cPtr, false);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int ResultId {
    set {
      vtfxPINVOKE.TransformationResultBlock_ResultId_set(swigCPtr, value);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = vtfxPINVOKE.TransformationResultBlock_ResultId_get(swigCPtr);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public uint StateCount {
    get {
      // The count is read from the native object on each access and is not cached in managed code.
      uint ret = vtfxPINVOKE.TransformationResultBlock_StateCount_get(swigCPtr);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
