namespace Ixrivex.NordeRa.VTFx {

using System;
using System.Runtime.InteropServices;

/**
* \addtogroup general_grp
* @{
*/
/// <summary>
/// Block holding the result meta data and the relation to <see cref="Ixrivex.NordeRa.VTFx.ResultValuesBlock" />.
/// </summary>
/**
* }
*/
public class ResultBlock : Block {
  /// <summary>
  /// Native pointer to this object as a ResultBlock. The base class keeps its own pointer converted
  /// to Block, so calls declared here must use this field. HandleRef keeps the wrapper from being
  /// collected while a native call that received it is still running.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted to Block, which under C++ inheritance need not equal
  /// cPtr, and the unconverted pointer is kept here. cMemoryOwn decides whether Dispose deletes the
  /// native object, so pass false for an object that something else owns.
  /// </summary>
  public ResultBlock(IntPtr cPtr, bool cMemoryOwn) : base(vtfxPINVOKE.ResultBlock_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ResultBlock obj) {
    // A null wrapper becomes a zero handle, which the native side receives as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~ResultBlock() {
    Dispose();
  }

  public override void Dispose() {
    // The lock keeps two Dispose calls, explicit or from the finalizer, from both deleting the
    // native object.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete and the handle is zeroed after it, so any later
          // Dispose finds a zero handle and deletes nothing.
          swigCMemOwn = false;
          vtfxPINVOKE.delete_ResultBlock(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // If this wrapper owned the object, the inherited ownership flag is already false by this
      // point.
      base.Dispose();
    }
  }

  /// <summary>
  /// Enumerator defining the possible result mappings.
  /// </summary>
  public enum ResultMapping {
    /// <summary>
    /// These values cross to native code as int, so they must keep their numbers. No member has the
    /// value 2. A native value with no member here casts to an unnamed enum value and does not
    /// throw.
    /// </summary>
    UNKNOWN_MAPPING = -1,
    NODE_MAPPING = 0,
    ELEMENT_MAPPING = 1,
    ELEMENT_NODE_MAPPING = 3,
    ELEMENT_FACE_MAPPING = 4
  }

  /// <summary>
  /// Enumerator defining the possible result types.
  /// </summary>
  public enum ResultType {
    UNKNOWN_TYPE = -1,
    SCALAR = 0,
    VECTOR = 1,
    DISPLACEMENT = 2,
    TENSOR = 3
  }

  /// <summary>
  /// Enumerator defining the possible non-linear FEA strain types
  /// </summary>
  public enum StrainType {
    STRAINTYPE_NONE = -1,
    STRAINTYPE_ENGINEERING = 0,
    STRAINTYPE_STANDARD = 1
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>
  /// Constructor.
  /// </summary>
  /// <param name="blockId">
  /// The block ID is a very important parameter!
  /// If the result block has an ID, the <see cref="Ixrivex.NordeRa.VTFx.ResultValuesBlock" />
  /// must be able to map themselves to this ID (referencing).
  /// In that case, the <b>result values are always being read</b>!
  /// If the blockId is -1 the result have no mapping to specific block
  /// id and is thus considered to be part of the result block itself.
  /// </param>
  /// <param name="resultType">
  /// Must be one of the result types defined by <b>ResultType</b>.
  /// This parameter has a defined effect on the rendering of result values in viewer software using VTFx.
  /// </param>
  /// <param name="resultMapping">
  /// Must be one of the result mappings defined by <b>ResultMapping</b>.
  /// </param>
/**
* }
*/
  public ResultBlock(int blockId, ResultType resultType, ResultMapping resultMapping) : this(vtfxPINVOKE.new_ResultBlock(blockId, (int)resultType, (int)resultMapping), true) {
    // Native failures are recorded, not thrown across the boundary. This check turns them into a
    // managed exception before the new wrapper is used. The same check follows every native call
    // in these classes.
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>
  /// Get the result value blocks for a state.
  /// </summary>
  /// <param name="stateIndex">
  /// Index of the state, must be less than <see cref="Ixrivex.NordeRa.VTFx.ResultBlock.StateCount" />.
  /// </param>
  /// <remarks>
  /// The result block \em Id must be set to a valid block ID in order to use this method!
  /// Otherwise an exception will be thrown.<br><br>
  /// If no result values block ID has been set, an empty array is returned.
  /// </remarks>
/**
* }
*/
  public IntArr resultValuesBlocks(uint stateIndex) {
    // The array is wrapped with ownership, so the caller owns it and disposing it frees the native
    // array.
    IntArr ret = new IntArr(vtfxPINVOKE.ResultBlock_resultValuesBlocks(swigCPtr, stateIndex), true);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>
  /// Set the result values block Ids for each state.
  /// The input array size must be equal to the number of states in this block, specified in the constructor.
  /// </summary>
/**
* }
*/
  public bool setResultValuesBlocks(IntArr resultValuesBlockIds, int stateId) {
    bool ret = vtfxPINVOKE.ResultBlock_setResultValuesBlocks__SWIG_0(swigCPtr, IntArr.getCPtr(resultValuesBlockIds), stateId);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool setResultValuesBlocks(IntArr resultValuesBlockIds) {
    bool ret = vtfxPINVOKE.ResultBlock_setResultValuesBlocks__SWIG_1(swigCPtr, IntArr.getCPtr(resultValuesBlockIds));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>
  /// Add a result values block Id with an optional specified state Id.
  /// This method increments the number of states.
  /// </summary>
/**
* }
*/
  public bool addResultValuesBlock(int resultValuesBlockId, int stateId) {
    // A false return is not turned into an exception, so callers must check it.
    bool ret = vtfxPINVOKE.ResultBlock_addResultValuesBlock__SWIG_0(swigCPtr, resultValuesBlockId, stateId);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool addResultValuesBlock(int resultValuesBlockId) {
    bool ret = vtfxPINVOKE.ResultBlock_addResultValuesBlock__SWIG_1(swigCPtr, resultValuesBlockId);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>
  /// Set the default displacement result scale factor that must be multipied with displacement results.
  /// If the underlying result values has units of meters [m], a scale factor of 1.f will make them appear in meters when visualized.
  /// 1000.f will make them visualized as millimeters (converted to meters).
  /// </summary>
/**
* }
*/
  public void setDefaultDisplacementScaleFactor(float scale) {
    // Displacement values are multiplied by this factor. For example, a stored 0.002 with a factor
    // of 1000 is shown as 2.
    vtfxPINVOKE.ResultBlock_setDefaultDisplacementScaleFactor(swigCPtr, scale);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>
  /// Return the default displacement result scale factor that must be multipied with displacement results.
  /// If the underlying result values has units of meters [m], a scale factor of 1.f will make them appear in meters when visualized.
  /// 1000.f will make them visualized as millimeters (converted to meters).
  /// </summary>
/**
* }
*/
  public float defaultDisplacementScaleFactor() {
    float ret = vtfxPINVOKE.ResultBlock_defaultDisplacementScaleFactor(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>
  /// Return the strain type used for this result block.
  /// </summary>
/**
* }
*/
  public StrainType strainType() {
    // The native int is cast straight to the enum, with no range check.
    StrainType ret = (StrainType)vtfxPINVOKE.ResultBlock_strainType(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>
  /// Set the strain type to be used for this result block.
  /// </summary>
/**
* }
*/
  public void setStrainType(StrainType type) {
    vtfxPINVOKE.ResultBlock_setStrainType(swigCPtr, (int)type);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>
  /// Add a text string attribute (of arbitrary content) in the result block.
  /// </summary>
/**
* }
*/
  public void addAttribute(Str attributeName, Str attributeValue) {
    vtfxPINVOKE.ResultBlock_addAttribute(swigCPtr, Str.getCPtr(attributeName), Str.getCPtr(attributeValue));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>
  /// Access a text string attribute from the result block.
  /// </summary>
/**
* }
*/
  public Str attribute(Str attributeName) {
    Str ret = new Str(vtfxPINVOKE.ResultBlock_attribute(swigCPtr, Str.getCPtr(attributeName)), true);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>
  /// Access all the text string attribute names stored in the result block.
  /// </summary>
/**
* }
*/
  public StrArr attributeNames() {
    StrArr ret = new StrArr(vtfxPINVOKE.ResultBlock_attributeNames(swigCPtr), true);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>
  /// Get the internal state index for a state Id.
  /// </summary>
/**
* }
*/
  public uint stateIndex(int stateId) {
    // State IDs are labels chosen by the caller. Indices are positions from 0 to StateCount - 1.
    // Convert an ID here before calling resultValuesBlocks, which takes an index.
    uint ret = vtfxPINVOKE.ResultBlock_stateIndex(swigCPtr, stateId);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>
  /// Get the state Id for a internal state index.
  /// </summary>
/**
* }
*/
  public int stateId(uint stateIndex) {
    int ret = vtfxPINVOKE.ResultBlock_stateId(swigCPtr, stateIndex);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>
  /// Check the validity of the result block.
  /// If a result block has no result values blocks identified, this method will return false and log the error.
  /// </summary>
/**
* }
*/
  public override bool checkValidity() {
    bool ret = vtfxPINVOKE.ResultBlock_checkValidity(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>Name of the result block</summary>
/**
* }
*/
  public Str Name {
    set {
      vtfxPINVOKE.ResultBlock_Name_set(swigCPtr, Str.getCPtr(value));
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = vtfxPINVOKE.ResultBlock_Name_get(swigCPtr);
      // Unlike attribute, this getter returns null when the native side gives no name object, so
      // check before use. The name stays the block's own.
      Str ret = (cPtr == IntPtr.Zero) ? null : new Str(cPtr, false);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>Result ID of the result block</summary>
/**
* }
*/
  public int ResultId {
    set {
      vtfxPINVOKE.ResultBlock_ResultId_set(swigCPtr, value);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = vtfxPINVOKE.ResultBlock_ResultId_get(swigCPtr);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>Flag to indicate if the displacement results should be used as relative (on top of the original model displacements)</summary>
/**
* }
*/
  public bool RelativeDisplacementResults {
    set {
      vtfxPINVOKE.ResultBlock_RelativeDisplacementResults_set(swigCPtr, value);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = vtfxPINVOKE.ResultBlock_RelativeDisplacementResults_get(swigCPtr);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>Get the ResultType of the result block</summary>
/**
* }
*/
  public ResultType Type {
    // Type and Mapping have no setter, so they stay as passed to the constructor.
    get {
      ResultType ret = (ResultType)vtfxPINVOKE.ResultBlock_Type_get(swigCPtr);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>Get the ResultMapping of the result block</summary>
/**
* }
*/
  public ResultMapping Mapping {
    get {
      ResultMapping ret = (ResultMapping)vtfxPINVOKE.ResultBlock_Mapping_get(swigCPtr);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>Get the number of stated in the result block</summary>
/**
* }
*/
  public uint StateCount {
    get {
      // Upper bound, exclusive, for every stateIndex argument in this class.
      uint ret = vtfxPINVOKE.ResultBlock_StateCount_get(swigCPtr);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
