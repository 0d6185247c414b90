namespace Ixrivex.NordeRa.VTFx {

using System;
using System.Runtime.InteropServices;

/**
* \addtogroup general_grp
* @{
*/
/// <summary>
/// Block holding the model nodes.
/// </summary>
/// <remarks>
/// A node block can be mapped to by <see cref="Ixrivex.NordeRa.VTFx.SurfaceBlock" />, <see cref="Ixrivex.NordeRa.VTFx.LineBlock" /> and <see cref="Ixrivex.NordeRa.VTFx.BeamBlock" />.<br><br>
/// </remarks>
/**
* }
*/
public class NodeBlock : Block {
  private HandleRef swigCPtr;

  /// <summary>
  /// Same pointer, ownership and disposal rules as ResultBlock.
  /// </summary>
  public NodeBlock(IntPtr cPtr, bool cMemoryOwn) : base(vtfxPINVOKE.NodeBlock_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(NodeBlock obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~NodeBlock() {
    Dispose();
  }

  public override void Dispose() {
    // Same delete-once order as in ResultBlock.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          vtfxPINVOKE.delete_NodeBlock(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>
  /// Constructor.
  /// </summary>
  /// <param name="blockId">
  /// The nodal block \a Id field is not mandatory, but <b>has to be unique</b>, if it is specified!
  /// If the nodal block Id is -1 it will not be able to be mapped to by other blocks.
  /// </param>
  /// <param name="withNodeIds">
  /// Specify if node Ids is going to be used.
  /// </param>
/**
* }
*/
  public NodeBlock(int blockId, bool withNodeIds) : this(vtfxPINVOKE.new_NodeBlock(blockId, withNodeIds), true) {
    // With blockId -1 no other block can map to this one. A given ID must be unique among node
    // blocks.
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>
  /// Get the nodes Ids.
  /// </summary>
/**
* }
*/
  public IntArr nodeIds() {
    // Owned copy for the caller, who disposes it.
    IntArr ret = new IntArr(vtfxPINVOKE.NodeBlock_nodeIds(swigCPtr), true);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>
  /// Access the nodes in the block.
  /// </summary>
/**
* }
*/
  public Vec3fArr nodes() {
    Vec3fArr ret = new Vec3fArr(vtfxPINVOKE.NodeBlock_nodes(swigCPtr), true);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>
  /// Specify a list of nodes and node Ids.
  /// </summary>
/**
* }
*/
  public bool setNodes(FloatArr coordinates, IntArr nodeIds) {
    // Coordinates and IDs describe the same nodes. A false return is not converted to an
    // exception.
    bool ret = vtfxPINVOKE.NodeBlock_setNodes__SWIG_0(swigCPtr, FloatArr.getCPtr(coordinates), IntArr.getCPtr(nodeIds));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool setNodes(FloatArr coordinates) {
    bool ret = vtfxPINVOKE.NodeBlock_setNodes__SWIG_1(swigCPtr, FloatArr.getCPtr(coordinates));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool setNodes(Vec3fArr coordinates, IntArr nodeIds) {
    bool ret = vtfxPINVOKE.NodeBlock_setNodes__SWIG_2(swigCPtr, Vec3fArr.getCPtr(coordinates), IntArr.getCPtr(nodeIds));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool setNodes(Vec3fArr coordinates) {
    bool ret = vtfxPINVOKE.NodeBlock_setNodes__SWIG_3(swigCPtr, Vec3fArr.getCPtr(coordinates));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>
  /// Allocate a fixed number of nodes.
  /// Use this method only if the problem size is known beforehand.
  /// </summary>
/**
* }
*/
  public bool allocateNodes(uint numNodes) {
    // Sizes the block up front when the node count is known before nodes are added.
    bool ret = vtfxPINVOKE.NodeBlock_allocateNodes(swigCPtr, numNodes);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>
  /// Add a node and a node id.
  /// </summary>
/**
* }
*/
  public bool addNode(float x, float y, float z, int nodeId) {
    // A false return reports that the node was not added. It does not throw.
    bool ret = vtfxPINVOKE.NodeBlock_addNode__SWIG_0(swigCPtr, x, y, z, nodeId);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool addNode(float x, float y, float z) {
    bool ret = vtfxPINVOKE.NodeBlock_addNode__SWIG_1(swigCPtr, x, y, z);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool addNode(Vec3f node, int nodeId) {
    bool ret = vtfxPINVOKE.NodeBlock_addNode__SWIG_2(swigCPtr, Vec3f.getCPtr(node), nodeId);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool addNode(Vec3f node) {
    bool ret = vtfxPINVOKE.NodeBlock_addNode__SWIG_3(swigCPtr, Vec3f.getCPtr(node));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>
  /// Get the index of a specific node Id.
  /// This methods calls upon the deprecated \c nodeIds()->indexOf(nodeId).
  /// </summary>
/**
* }
*/
  public int nodeIndex(int nodeId) {
    // Maps a node ID to its position in nodes(). After nodes with IDs 10, 20 and 30 are added in
    // that order, nodeIndex(20) gives 1.
    int ret = vtfxPINVOKE.NodeBlock_nodeIndex(swigCPtr, nodeId);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>Get the total number of nodes defined in this node block</summary>
/**
* }
*/
  public uint NodeCount {
    get {
      // Exclusive upper bound for node positions.
      uint ret = vtfxPINVOKE.NodeBlock_NodeCount_get(swigCPtr);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
