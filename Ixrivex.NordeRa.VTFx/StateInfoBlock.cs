namespace Ixrivex.NordeRa.VTFx {

using System;
using System.Runtime.InteropServices;

/**
* \addtogroup general_grp
* @{
*/
/// <summary>
/// Block that keeps all meta information about the result simulation steps.
/// </summary>
/// <remarks>
/// This block also holds information about state groups
/// </remarks>
/**
* }
*/
public class StateInfoBlock : Block {
  private HandleRef swigCPtr;

  /// <summary>
  /// Same pointer, ownership and disposal rules as ResultBlock.
  /// </summary>
  public StateInfoBlock(IntPtr cPtr, bool cMemoryOwn) : base(vtfxPINVOKE.StateInfoBlock_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(StateInfoBlock obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~StateInfoBlock() {
    Dispose();
  }

  public override void Dispose() {
    // Same delete-once order as in ResultBlock.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          vtfxPINVOKE.delete_StateInfoBlock(swigCPtr);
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
/**
* }
*/
  public StateInfoBlock() : this(vtfxPINVOKE.new_StateInfoBlock(), true) {
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Enumerator defining the state reference value type which tells how to interpret the value
  /// stored with <see cref="Ixrivex.NordeRa.VTFx.StateInfoBlock.addStateInfo" />.
  /// </summary>
  public enum ReferenceValueType {
    /// <summary>
    /// Passed to native code as int, so these numbers must not change.
    /// </summary>
    TIME = 0,
    FREQUENCY = 1,
    LOADCASE = 2,
    OTHER = 3
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>
  /// Add a state.
  /// </summary>
  /// <param name="stateId">
  /// Step identifier, must be unique within the model file.
  /// If a specific ID is required by the client implementation it should be set to a value equal or greater than zero.
  /// </param>
  /// <param name="stateName">
  /// Step description, name of state
  /// </param>
  /// <param name="stateReferenceValue">
  /// Value for the state. Can be used, for instance, to store the frequency of a vibration mode, or the time stamp of a transient state
  /// </param>
  /// <param name="referenceValueType">
  /// Information about how to interpret the \a stateReferenceValue.
  /// </param>
/**
* }
*/
  public bool addStateInfo(int stateId, Str stateName, float stateReferenceValue, ReferenceValueType referenceValueType) {
    // checkValidity rejects state IDs below zero and duplicate state IDs. The reference value
    // means nothing on its own: 12.5 with FREQUENCY is a frequency, and with TIME it is a time
    // stamp.
    bool ret = vtfxPINVOKE.StateInfoBlock_addStateInfo(swigCPtr, stateId, Str.getCPtr(stateName), stateReferenceValue, (int)referenceValueType);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>
  /// Get the index of a specific state Id.
  /// </summary>
/**
* }
*/
  public uint stateIndex(int stateId) {
    // Converts a caller-chosen state ID to its position, which the index-based accessors below
    // expect.
    uint ret = vtfxPINVOKE.StateInfoBlock_stateIndex(swigCPtr, stateId);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>
  /// Get the id of a specific state index.
  /// </summary>
/**
* }
*/
  public int stateId(uint stateIndex) {
    // stateIndex must be below StateCount.
    int ret = vtfxPINVOKE.StateInfoBlock_stateId(swigCPtr, stateIndex);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>
  /// Access the state name at an index.
  /// </summary>
/**
* }
*/
  public Str stateName(uint stateIndex) {
    // The name is wrapped with ownership, so the caller disposes it.
    Str ret = new Str(vtfxPINVOKE.StateInfoBlock_stateName(swigCPtr, stateIndex), true);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>
  /// Access the state reference value at an index.
  /// <br>
  /// \sa addStateInfo( <...>, float stateReferenceValue, <...> )
  /// </summary>
/**
* }
*/
  public float stateReferenceValue(uint stateIndex) {
    float ret = vtfxPINVOKE.StateInfoBlock_stateReferenceValue(swigCPtr, stateIndex);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>
  /// Access the state reference value type at an index.
  /// <br>
  /// \sa addStateInfo( <...>, referenceValueType )
  /// </summary>
/**
* }
*/
  public ReferenceValueType stateReferenceValueType(uint stateIndex) {
    ReferenceValueType ret = (ReferenceValueType)vtfxPINVOKE.StateInfoBlock_stateReferenceValueType(swigCPtr, stateIndex);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>
  /// Add a state group.
  /// </summary>
  /// <param name="groupId">
  /// Group identifier, must be unique within the model file.
  /// The ID stored here is <i>not</i> used by the <see cref="Ixrivex.NordeRa.VTFx.ResultValuesBlock" />, and <b>does not a block ID</b>!
  /// </param>
  /// <param name="groupName">
  /// Name of group.
  /// </param>
  /// <param name="stateIds">
  /// The list of state identifiers the group contains.
  /// Each of the state identifiers must exist (<see cref="Ixrivex.NordeRa.VTFx.StateInfoBlock.stateId" />, in order to set
  /// up the mapping of state IDs
  /// </param>
/**
* }
*/
  public bool addGroupInfo(int groupId, Str groupName, IntArr stateIds) {
    // Every ID in stateIds must already have been added with addStateInfo, so add states before
    // the groups that list them. Group IDs are separate from block IDs and state IDs.
    bool ret = vtfxPINVOKE.StateInfoBlock_addGroupInfo(swigCPtr, groupId, Str.getCPtr(groupName), IntArr.getCPtr(stateIds));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>
  /// Get the number of state groups
  /// </summary>
/**
* }
*/
  public uint groupCount() {
    // Exclusive upper bound for every groupIndex argument.
    uint ret = vtfxPINVOKE.StateInfoBlock_groupCount(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>
  /// Get the group Id of group with specified index
  /// </summary>
/**
* }
*/
  public int groupId(uint groupIndex) {
    int ret = vtfxPINVOKE.StateInfoBlock_groupId(swigCPtr, groupIndex);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>
  /// Get the name of group with specified index
  /// </summary>
/**
* }
*/
  public Str groupName(uint groupIndex) {
    Str ret = new Str(vtfxPINVOKE.StateInfoBlock_groupName(swigCPtr, groupIndex), true);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>
  /// Get the state Ids for the group with specified index
  /// </summary>
/**
* }
*/
  public IntArr groupStateIds(uint groupIndex) {
    // Holds state IDs, not indices. Use stateIndex on each one before calling the index-based
    // accessors.
    IntArr ret = new IntArr(vtfxPINVOKE.StateInfoBlock_groupStateIds(swigCPtr, groupIndex), true);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>
  /// Check the validity of the block.
  /// Verifies that all the state id's are unique and not less than zero.
  /// </summary>
/**
* }
*/
  public override bool checkValidity() {
    // Checks the state ID rules only, and only when called. addStateInfo does not run it.
    bool ret = vtfxPINVOKE.StateInfoBlock_checkValidity(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>Get the number of states defined in this block</summary>
/**
* }
*/
  public uint StateCount {
    get {
      uint ret = vtfxPINVOKE.StateInfoBlock_StateCount_get(swigCPtr);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
