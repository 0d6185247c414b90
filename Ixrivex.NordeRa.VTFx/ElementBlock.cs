/*
 * Wraps a native element block so .NET code can build and read element connectivity through
 * vtfxPINVOKE. Each member passes the native pointer held in swigCPtr to one native function, then
 * checks SWIGPendingException and rethrows any error the native side left pending during that
 * call. Elements are written through setElements, addElements or addElement. They are read back
 * per group with the elementGroup* and polyhedrons* methods, which take a groupIndex. Lifetime
 * follows the ownership flag: an owning wrapper deletes the native block in Dispose or the
 * finalizer, while a non-owning one only drops its pointer.
 */
namespace Ixrivex.NordeRa.VTFx {

using System;
using System.Runtime.InteropServices;

public class ElementBlock : Block {
  /// <summary>
  /// Pointer typed for this class's native calls. The base class receives the result of
  /// ElementBlock_SWIGUpcast instead, so each layer keeps a pointer suited to its own calls.
  /// </summary>
  private HandleRef swigCPtr;

  public ElementBlock(IntPtr cPtr, bool cMemoryOwn) : base(vtfxPINVOKE.ElementBlock_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Static so that null can be passed: a null wrapper maps to a zero handle, which native calls
  /// receive as a null pointer.
  /// </summary>
  public static HandleRef getCPtr(ElementBlock obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer runs the same Dispose path, so an owning wrapper that was never disposed still
  /// reaches delete_ElementBlock when it is collected.
  /// </summary>
  ~ElementBlock() {
    Dispose();
  }

  public override void Dispose() {
    // The lock makes concurrent Dispose calls run one at a time. The first call zeroes the handle,
    // so any later call, including the finalizer, skips the native delete but still reaches
    // base.Dispose.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The inherited flag is cleared before the delete so this wrapper can issue
          // delete_ElementBlock at most once.
          swigCMemOwn = false;
          vtfxPINVOKE.delete_ElementBlock(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // After disposal the finalizer has nothing left to do, so it is suppressed. base.Dispose
      // then lets the base class run its own cleanup.
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Every call converts this enum with a plain int cast, so member order is the native contract:
  /// POINTS is 0, TRIANGLES 3, POLYHEDRONS 16 and UNKNOWN_ELEMENT 17. Inserting or reordering
  /// members changes the numbers sent and read back.
  /// </summary>
  public enum ElementType {
    POINTS,
    BEAMS,
    BEAMS_3,
    TRIANGLES,
    TRIANGLES_6,
    QUADS,
    QUADS_8,
    QUADS_9,
    PYRAMIDS,
    PYRAMIDS_13,
    TETRAHEDRONS,
    TETRAHEDRONS_10,
    HEXAHEDRONS,
    HEXAHEDRONS_20,
    PENTAHEDRONS,
    PENTAHEDRONS_15,
    POLYHEDRONS,
    UNKNOWN_ELEMENT
  }

  /// <summary>
  /// The wrapper owns the new native block because ownership is passed as true, so Dispose or
  /// finalization deletes it.
  /// </summary>
  public ElementBlock(int blockId, bool withElementIds, bool referNodesByIds) : this(vtfxPINVOKE.new_ElementBlock(blockId, withElementIds, referNodesByIds), true) {
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  public ElementBlock.ElementType elementGroupType(uint groupIndex) {
    // The native int is cast to ElementType without a range check. A value outside 0 to 17
    // therefore comes back as an unnamed enum value, not as UNKNOWN_ELEMENT.
    ElementBlock.ElementType ret = (ElementBlock.ElementType)vtfxPINVOKE.ElementBlock_elementGroupType(swigCPtr, groupIndex);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint elementGroupElementCount(uint groupIndex) {
    uint ret = vtfxPINVOKE.ElementBlock_elementGroupElementCount(swigCPtr, groupIndex);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint elementGroupElementNodeCount(uint groupIndex) {
    uint ret = vtfxPINVOKE.ElementBlock_elementGroupElementNodeCount(swigCPtr, groupIndex);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The caller supplies the IntArr objects, and only their handles cross to native code. A null
  /// array becomes a zero handle. The native bool is returned unchanged.
  /// </summary>
  public bool elementGroup(uint groupIndex, IntArr elementNodes, IntArr elementIds) {
    bool ret = vtfxPINVOKE.ElementBlock_elementGroup(swigCPtr, groupIndex, IntArr.getCPtr(elementNodes), IntArr.getCPtr(elementIds));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool elementIndices(uint groupIndex, IntArr elementIndices) {
    bool ret = vtfxPINVOKE.ElementBlock_elementIndices(swigCPtr, groupIndex, IntArr.getCPtr(elementIndices));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The four polyhedrons* readers share this shape: a group index plus one caller-supplied IntArr
  /// passed by handle, with the native bool returned unchanged.
  /// </summary>
  public bool polyhedronsFaceCounts(uint groupIndex, IntArr faceCounts) {
    bool ret = vtfxPINVOKE.ElementBlock_polyhedronsFaceCounts(swigCPtr, groupIndex, IntArr.getCPtr(faceCounts));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool polyhedronsFaceNodeCounts(uint groupIndex, IntArr faceNodeCounts) {
    bool ret = vtfxPINVOKE.ElementBlock_polyhedronsFaceNodeCounts(swigCPtr, groupIndex, IntArr.getCPtr(faceNodeCounts));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool polyhedronsLocalNodes(uint groupIndex, IntArr localNodes) {
    bool ret = vtfxPINVOKE.ElementBlock_polyhedronsLocalNodes(swigCPtr, groupIndex, IntArr.getCPtr(localNodes));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool polyhedronsElementNodeCounts(uint groupIndex, IntArr elementNodeCounts) {
    bool ret = vtfxPINVOKE.ElementBlock_polyhedronsElementNodeCounts(swigCPtr, groupIndex, IntArr.getCPtr(elementNodeCounts));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each access makes a fresh native call; nothing is cached in the wrapper, so the value reflects
  /// the current native state.
  /// </summary>
  public uint ElementCount { get {
    uint ret = vtfxPINVOKE.ElementBlock_ElementCount_get(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  public uint ElementNodeCount { get {
    uint ret = vtfxPINVOKE.ElementBlock_ElementNodeCount_get(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  public uint ElementGroupCount { get {
    uint ret = vtfxPINVOKE.ElementBlock_ElementGroupCount_get(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  public bool HasElementIds { get {
    bool ret = vtfxPINVOKE.ElementBlock_HasElementIds_get(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  public bool ReferNodesByIds { get {
    bool ret = vtfxPINVOKE.ElementBlock_ReferNodesByIds_get(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  /// <summary>
  /// Both accessors go straight to native storage.
  /// </summary>
  public int NodeBlockId { set {
    vtfxPINVOKE.ElementBlock_NodeBlockId_set(swigCPtr, value);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  } get {
    int ret = vtfxPINVOKE.ElementBlock_NodeBlockId_get(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  /// <summary>
  /// The two setElements overloads call different native entry points. The shorter overload sends
  /// no elementIds handle at all, rather than a zero handle.
  /// </summary>
  public void setElements(ElementTypeArr elementTypes, IntArr elementNodes, IntArr elementIds) {
    vtfxPINVOKE.ElementBlock_setElements__SWIG_0(swigCPtr, ElementTypeArr.getCPtr(elementTypes), IntArr.getCPtr(elementNodes), IntArr.getCPtr(elementIds));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setElements(ElementTypeArr elementTypes, IntArr elementNodes) {
    vtfxPINVOKE.ElementBlock_setElements__SWIG_1(swigCPtr, ElementTypeArr.getCPtr(elementTypes), IntArr.getCPtr(elementNodes));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// elementType is sent as its int ordinal; see the enum for the numbering.
  /// </summary>
  public bool addElements(ElementBlock.ElementType elementType, IntArr elementNodes, IntArr elementIds) {
    bool ret = vtfxPINVOKE.ElementBlock_addElements__SWIG_0(swigCPtr, (int)elementType, IntArr.getCPtr(elementNodes), IntArr.getCPtr(elementIds));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool addElements(ElementBlock.ElementType elementType, IntArr elementNodes) {
    bool ret = vtfxPINVOKE.ElementBlock_addElements__SWIG_1(swigCPtr, (int)elementType, IntArr.getCPtr(elementNodes));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool addElements(ElementBlock.ElementType elementType, out int elementNodes, uint elementNodeCount, out int elementIds) {
    bool ret = vtfxPINVOKE.ElementBlock_addElements__SWIG_2(swigCPtr, (int)elementType, out elementNodes, elementNodeCount, out elementIds);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool addElements(ElementBlock.ElementType elementType, out int elementNodes, uint elementNodeCount) {
    bool ret = vtfxPINVOKE.ElementBlock_addElements__SWIG_3(swigCPtr, (int)elementType, out elementNodes, elementNodeCount);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Single-element counterpart of addElements, taking elementId as a plain int instead of an
  /// IntArr.
  /// </summary>
  public bool addElement(ElementBlock.ElementType elementType, IntArr elementNodes, int elementId) {
    bool ret = vtfxPINVOKE.ElementBlock_addElement__SWIG_0(swigCPtr, (int)elementType, IntArr.getCPtr(elementNodes), elementId);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool addElement(ElementBlock.ElementType elementType, IntArr elementNodes) {
    bool ret = vtfxPINVOKE.ElementBlock_addElement__SWIG_1(swigCPtr, (int)elementType, IntArr.getCPtr(elementNodes));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool addElement(ElementBlock.ElementType elementType, out int elementNodes, uint count, int elementId) {
    bool ret = vtfxPINVOKE.ElementBlock_addElement__SWIG_2(swigCPtr, (int)elementType, out elementNodes, count, elementId);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool addElement(ElementBlock.ElementType elementType, out int elementNodes, uint count) {
    bool ret = vtfxPINVOKE.ElementBlock_addElement__SWIG_3(swigCPtr, (int)elementType, out elementNodes, count);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides Block.checkValidity, so a call made through a Block reference to this object runs
  /// the element block's native check.
  /// </summary>
  public override bool checkValidity() {
    bool ret = vtfxPINVOKE.ElementBlock_checkValidity(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These static helpers take no instance handle; their results depend only on the element type
  /// passed in.
  /// </summary>
  public static uint nodesPerElement(ElementBlock.ElementType elementType) {
    uint ret = vtfxPINVOKE.ElementBlock_nodesPerElement((int)elementType);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool isVolumeElement(ElementBlock.ElementType elementType) {
    bool ret = vtfxPINVOKE.ElementBlock_isVolumeElement((int)elementType);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static uint surfacesPerElement(ElementBlock.ElementType elementType) {
    uint ret = vtfxPINVOKE.ElementBlock_surfacesPerElement((int)elementType);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static UIntArr elementSurface(ElementBlock.ElementType elementType, uint surfaceIndex) {
    // The returned pointer is wrapped with ownership true, so the caller's UIntArr owns it, and
    // every call makes a new wrapper.
    UIntArr ret = new UIntArr(vtfxPINVOKE.ElementBlock_elementSurface((int)elementType, surfaceIndex), true);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
