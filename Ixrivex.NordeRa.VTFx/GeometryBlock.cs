/*
 * Wraps a native geometry block that assigns element block ids, together with part ids, to each
 * geometry index, either without a state or for one state id. It is built with a fixed
 * GeometryCountPerState and exposes StateCount. It reads back per geometry and state index through
 * partCount and elementBlockIds. Disposal and pending-exception handling follow the same pattern
 * as ElementBlock.
 */
namespace Ixrivex.NordeRa.VTFx {

using System;
using System.Runtime.InteropServices;

public class GeometryBlock : Block {
  private HandleRef swigCPtr;

  public GeometryBlock(IntPtr cPtr, bool cMemoryOwn) : base(vtfxPINVOKE.GeometryBlock_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(GeometryBlock obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GeometryBlock() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          vtfxPINVOKE.delete_GeometryBlock(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// The count is fixed here; afterwards only a getter is exposed.
  /// </summary>
  public GeometryBlock(uint geometryCountPerState) : this(vtfxPINVOKE.new_GeometryBlock(geometryCountPerState), true) {
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GeometryCountPerState { get {
    uint ret = vtfxPINVOKE.GeometryBlock_GeometryCountPerState_get(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  public uint StateCount { get {
    uint ret = vtfxPINVOKE.GeometryBlock_StateCount_get(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  public uint partCount(uint geometryIndex, uint stateIndex) {
    uint ret = vtfxPINVOKE.GeometryBlock_partCount(swigCPtr, geometryIndex, stateIndex);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wraps a new native pointer with ownership on every call, so each returned IntArr belongs to
  /// the caller.
  /// </summary>
  public IntArr elementBlockIds(uint geometryIndex, uint stateIndex) {
    IntArr ret = new IntArr(vtfxPINVOKE.GeometryBlock_elementBlockIds(swigCPtr, geometryIndex, stateIndex), true);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// elementBlockIds and partIds are sent as separate handles; a null array becomes a zero handle.
  /// </summary>
  public bool setElementBlocks(uint geometryIndex, IntArr elementBlockIds, IntArr partIds) {
    bool ret = vtfxPINVOKE.GeometryBlock_setElementBlocks(swigCPtr, geometryIndex, IntArr.getCPtr(elementBlockIds), IntArr.getCPtr(partIds));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Single-entry form of setElementBlocks.
  /// </summary>
  public bool addElementBlock(uint geometryIndex, int elementBlockId, int partId) {
    bool ret = vtfxPINVOKE.GeometryBlock_addElementBlock(swigCPtr, geometryIndex, elementBlockId, partId);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The state variants take an int stateId, whereas readers such as partCount take a uint
  /// stateIndex.
  /// </summary>
  public bool setElementBlocksForState(uint geometryIndex, IntArr elementBlockIds, int stateId, IntArr partIds) {
    bool ret = vtfxPINVOKE.GeometryBlock_setElementBlocksForState(swigCPtr, geometryIndex, IntArr.getCPtr(elementBlockIds), stateId, IntArr.getCPtr(partIds));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool addElementBlockForState(uint geometryIndex, int elementBlockId, int stateId, int partId) {
    bool ret = vtfxPINVOKE.GeometryBlock_addElementBlockForState(swigCPtr, geometryIndex, elementBlockId, stateId, partId);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides Block.checkValidity with the geometry block's own native check.
  /// </summary>
  public override bool checkValidity() {
    bool ret = vtfxPINVOKE.GeometryBlock_checkValidity(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
