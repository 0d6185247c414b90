namespace Ixrivex.NordeRa.VTFx {

using System;
using System.Runtime.InteropServices;

/**
* \addtogroup general_grp
* @{
*/
/// <summary>
/// Block holding the real result values and a map to nodes or elements.
/// </summary>
/// <remarks>
/// The VTFx specification supports the possibility of storing/transferring
/// multiple results in a single file.
/// The ResultValuesBlock also contains a map to nodes or elements
/// where the results are located.
/// See <see cref="Ixrivex.NordeRa.VTFx.ResultBlock" /> for further details.
/// </remarks>
/**
* }
*/
public class ResultValuesBlock : Block {
  private HandleRef swigCPtr;

  /// <summary>
  /// Same pointer, ownership and disposal rules as ResultBlock.
  /// </summary>
  public ResultValuesBlock(IntPtr cPtr, bool cMemoryOwn) : base(vtfxPINVOKE.ResultValuesBlock_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ResultValuesBlock obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ResultValuesBlock() {
    Dispose();
  }

  public override void Dispose() {
    // Same delete-once order as in ResultBlock.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          vtfxPINVOKE.delete_ResultValuesBlock(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Enumerator defining the result value dimension, that is, the number of result values data that are associated with a node or element (typically like a data with for a vector structure).
  /// </summary>
  /// <remarks>
  /// The result value dimension defines the number of node or element results that are associated with a given node or element.
  ///
  /// For example, a node has a scalar value (integer) such as 1, 2, 3, etc. representing temperature.
  /// Also, a node has a three-dimensional displacement vector such as [ -0.45f, 23.341f, 0.09f ] assosiacted with it.
  ///
  /// Additionally, a node can have a general dimensional results value associated with it.
  /// Please note that VTFx defaults to scalar and does not allow storring multiple general dimensional scalar values associated a given node/element.
  /// </remarks>
  public enum ResultValueDimension {
    /// <summary>
    /// Each value equals the number of floats per item. Four nodes with VECTOR3D take 12 floats,
    /// and with TENSOR6D they take 24.
    /// </summary>
    SCALAR1D = 1,
    VECTOR3D = 3,
    TENSOR6D = 6
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>
  /// Constructor.
  /// </summary>
  /// <param name="dimension">
  /// Each result value can have a dimension. For example, a scalar result like temperature is 1-
  /// dimensional; a vector or displacement result would have a dimension of 3.
  /// </param>
  /// <param name="mapToItemIds">
  /// Specify the mapping type, i.e. whether the results are mapped from a block or to item ID, or simply in block ordering to an index.
  /// The result block <b>MAY NOT</b> have a mapping when initialized with \c mapToItemIds to \c false.
  /// </param>
/**
* }
*/
  public ResultValuesBlock(int blockId, ResultValueDimension dimension, bool mapToItemIds) : this(vtfxPINVOKE.new_ResultValuesBlock(blockId, (int)dimension, mapToItemIds), true) {
    // With mapToItemIds false, values follow item order in the target block instead of carrying
    // item IDs.
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>
  /// Get the block id to map to.
  /// An ID of -1 specifies that the block directly maps to the item IDs in <see cref="Ixrivex.NordeRa.VTFx.ResultValuesBlock.mapToItemIds" />.
  /// </summary>
/**
* }
*/
  public int mapToBlockId() {
    // -1 means the values are tied to the IDs in mapToItemIds rather than to a block.
    int ret = vtfxPINVOKE.ResultValuesBlock_mapToBlockId(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>
  /// Set the block Id to map to. Use this method after the initialisation of the result block.
  /// For example, if resultMapping is set to <code>Block::NODE_MAPPING</code>,
  /// the block Id is the id of the <see cref="Ixrivex.NordeRa.VTFx.NodeBlock" />,
  /// which is mapped to by the <see cref="Ixrivex.NordeRa.VTFx.ResultValuesBlock.mapToItemIds" /> field.
  /// </summary>
/**
* }
*/
  public bool setMapToBlockId(int blockId, Block.BlockType blockType) {
    // blockType is passed as int and must describe the block that blockId names. For node mapping,
    // that is the ID of a NodeBlock.
    bool ret = vtfxPINVOKE.ResultValuesBlock_setMapToBlockId(swigCPtr, blockId, (int)blockType);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>
  /// Get the individual node IDs (or Element IDs) that will be used to map the results.
  /// If the list is left empty, the result values are mapped to a specifically identified block.
  /// <br>
  /// Note: the result vectors may also index the list <i>directly</i>
  /// with a node index or element index (within the specified block).
  /// </summary>
/**
* }
*/
  public IntArr mapToItemIds() {
    // An empty list means values are matched by position within the mapped block. The array is
    // owned by the caller.
    IntArr ret = new IntArr(vtfxPINVOKE.ResultValuesBlock_mapToItemIds(swigCPtr), true);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>
  /// Get the result values.
  /// </summary>
/**
* }
*/
  public FloatArr resultValues() {
    // A flat list whose length is the item count times Dimension. With 5 items of SCALAR1D it
    // holds 5 floats.
    FloatArr ret = new FloatArr(vtfxPINVOKE.ResultValuesBlock_resultValues(swigCPtr), true);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>
  /// Set the result values with the result values mapped.
  /// </summary>
/**
* }
*/
  public bool setResultValues(FloatArr resultValues, IntArr mapToItemIds) {
    // checkValidity compares the length of mapToItemIds with the number of results, so give one ID
    // per item, not one per float. Four VECTOR3D items take 12 floats and 4 IDs.
    bool ret = vtfxPINVOKE.ResultValuesBlock_setResultValues__SWIG_0(swigCPtr, FloatArr.getCPtr(resultValues), IntArr.getCPtr(mapToItemIds));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// For blocks that map by position, where no item IDs are stored.
  /// </summary>
  public bool setResultValues(FloatArr resultValues) {
    bool ret = vtfxPINVOKE.ResultValuesBlock_setResultValues__SWIG_1(swigCPtr, FloatArr.getCPtr(resultValues));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>
  /// Allocate memory for a fixed number of results.
  /// </summary>
/**
* }
*/
  public bool allocateResultValues(int numResultValues) {
    bool ret = vtfxPINVOKE.ResultValuesBlock_allocateResultValues(swigCPtr, numResultValues);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>
  /// Add a scalar result value optionally with a node or element Id.
  /// </summary>
/**
* }
*/
  public bool addResultValue1d(float scalarResultValue, int mapToItemId) {
    // Use this overload when the block maps to item IDs. The one without an ID is for positional
    // mapping.
    bool ret = vtfxPINVOKE.ResultValuesBlock_addResultValue1d__SWIG_0(swigCPtr, scalarResultValue, mapToItemId);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool addResultValue1d(float scalarResultValue) {
    bool ret = vtfxPINVOKE.ResultValuesBlock_addResultValue1d__SWIG_1(swigCPtr, scalarResultValue);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>
  /// Add a 3-dimensional vector result value optionally with a node or element Id.
  /// </summary>
/**
* }
*/
  public bool addResultValue3d(float vectorResultValueX, float vectorResultValueY, float vectorResultValueZ, int mapToItemId) {
    // Adds the three components of one item together, so it fits blocks built with VECTOR3D.
    bool ret = vtfxPINVOKE.ResultValuesBlock_addResultValue3d__SWIG_0(swigCPtr, vectorResultValueX, vectorResultValueY, vectorResultValueZ, mapToItemId);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool addResultValue3d(float vectorResultValueX, float vectorResultValueY, float vectorResultValueZ) {
    bool ret = vtfxPINVOKE.ResultValuesBlock_addResultValue3d__SWIG_1(swigCPtr, vectorResultValueX, vectorResultValueY, vectorResultValueZ);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>
  /// Check the validity of the block. If mapping node or element item ids, the mapToItemIds length is compared against the
  /// number of results in this block.
  /// </summary>
/**
* }
*/
  public override bool checkValidity() {
    // Checks only what is already stored. A mismatch between item IDs and result count shows up
    // here, not when values are added.
    bool ret = vtfxPINVOKE.ResultValuesBlock_checkValidity(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>Does this block map to item IDs</summary>
/**
* }
*/
  public int HasMapToItemIds {
    get {
      int ret = vtfxPINVOKE.ResultValuesBlock_HasMapToItemIds_get(swigCPtr);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>Get the result value dimension/vector component count</summary>
/**
* }
*/
  public ResultValueDimension Dimension {
    get {
      ResultValueDimension ret = (ResultValueDimension)vtfxPINVOKE.ResultValuesBlock_Dimension_get(swigCPtr);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
