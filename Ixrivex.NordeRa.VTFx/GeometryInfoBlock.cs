namespace Ixrivex.NordeRa.VTFx {

using System;
using System.Runtime.InteropServices;

/**
* \addtogroup general_grp
* @{
*/
/// <summary>
/// Block for storing information about specific model geometries.
/// </summary>
/// <remarks>
/// This block is meant to store additional information about the individual
/// geometries that are mapped to the ID's of the nodes and elements.
/// For example, this could be the name of assembly (or a CAD input file)
/// that the geometry originated from.
/// <br><br>
/// Note that the \a geometry index is not the same as an \a element ID or \a node ID
/// simply because the geometry index can be \em dynamic, while the element and node ID values
/// are static.
/// <br><br>
/// The VTFX element blocks
/// (<see cref="Ixrivex.NordeRa.VTFx.SurfaceBlock" />,
/// <see cref="Ixrivex.NordeRa.VTFx.LineBlock" />, and
/// <see cref="Ixrivex.NordeRa.VTFx.BeamBlock" />)
/// has \b partId and \b partName fields but each only contains one value for
/// any given block.
/// Some viewer software might implement its own unique ways handling multiple
/// parts per element block, but this is not currently supported by VTFx.
/// <br><br>
/// A standard approach to handle such parts are however to split them into
/// several element blocks, each with its own part ID and part name
/// (and optionally also different geometry index).
/// </remarks>
/**
* }
*/
public class GeometryInfoBlock : Block {
  /// <summary>
  /// Same pointer, ownership and disposal rules as ResultBlock.
  /// </summary>
  private HandleRef swigCPtr;

  public GeometryInfoBlock(IntPtr cPtr, bool cMemoryOwn) : base(vtfxPINVOKE.GeometryInfoBlock_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(GeometryInfoBlock obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GeometryInfoBlock() {
    Dispose();
  }

  public override void Dispose() {
    // Delete once, clear ownership first, then zero the handle. The order matters for the same
    // reasons as in ResultBlock.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          vtfxPINVOKE.delete_GeometryInfoBlock(swigCPtr);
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
  /// <param name="geometryCountPerState">
  /// The number of geometries are (typically) specified for \b all the states.
  /// Therefore, the same parameter is used here to specify how much
  /// memory to allocate.
  /// <br>
  /// The geometries are indexed beginning at 0, consecutively to at the most
  /// \c geometryCountPerState-1.
  /// <br>
  /// A geometry index can be shared among several states (for example in a
  /// <i>static</i> state with a deformation scale factor but only one geometry).
  /// </param>
  /// <remarks>
  /// The geometry index is referenced by the element blocks
  /// (<see cref="Ixrivex.NordeRa.VTFx.SurfaceBlock" />
  /// <see cref="Ixrivex.NordeRa.VTFx.LineBlock" />
  /// <see cref="Ixrivex.NordeRa.VTFx.BeamBlock" />)!<br><br>
  /// </remarks>
/**
* }
*/
  public GeometryInfoBlock(uint geometryCountPerState) : this(vtfxPINVOKE.new_GeometryInfoBlock(geometryCountPerState), true) {
    // The geometry count passed here cannot be changed later, because GeometryCountPerState has no
    // setter.
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>
  /// Get the number of parts for a specific geometry.
  /// </summary>
  /// <param name="geometryIndex">
  /// Index of the geometry that the parts belongs to.
  /// </param>
/**
* }
*/
  public uint partCount(uint geometryIndex) {
    // geometryIndex must be below GeometryCountPerState. With a count of 3, the valid indices are
    // 0, 1 and 2.
    uint ret = vtfxPINVOKE.GeometryInfoBlock_partCount(swigCPtr, geometryIndex);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>
  /// Access a part Id.
  /// </summary>
  /// <param name="geometryIndex">
  /// Index of the geometry that the parts belongs to.
  /// </param>
  /// <param name="partIndex">
  /// The part index to access (less than <code>partCount(geometryIndex)</code>).
  /// </param>
/**
* }
*/
  public int partId(uint geometryIndex, uint partIndex) {
    // Parts are counted per geometry, so partIndex is bounded by partCount of this geometryIndex,
    // not of any other.
    int ret = vtfxPINVOKE.GeometryInfoBlock_partId(swigCPtr, geometryIndex, partIndex);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>
  /// Access a part name.
  /// </summary>
  /// <param name="geometryIndex">
  /// Index of the geometry that the parts belongs to.
  /// </param>
  /// <param name="partIndex">
  /// The part index to access (less than <code>partCount(geometryIndex)</code>).
  /// </param>
/**
* }
*/
  public Str partName(uint geometryIndex, uint partIndex) {
    // The name is wrapped with ownership, so the caller disposes it.
    Str ret = new Str(vtfxPINVOKE.GeometryInfoBlock_partName(swigCPtr, geometryIndex, partIndex), true);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>
  /// Add a part to a specific geometry.
  /// </summary>
/**
* }
*/
  public void addPartInfo(uint geometryIndex, int id, Str name) {
    // geometryIndex has the same range as in partCount. The id given here is the value partId
    // reports for the part.
    vtfxPINVOKE.GeometryInfoBlock_addPartInfo(swigCPtr, geometryIndex, id, Str.getCPtr(name));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

/**
* \addtogroup general_grp
* @{
*/
  /// <summary>Get the geometry count per state</summary>
/**
* }
*/
  public uint GeometryCountPerState {
    get {
      // Fixed by the constructor and used as the exclusive bound for geometry indices.
      uint ret = vtfxPINVOKE.GeometryInfoBlock_GeometryCountPerState_get(swigCPtr);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
