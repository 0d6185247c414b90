namespace Ixrivex.NordeRa.VTFx {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wrapper over a reference-counted native database of a File: it holds the blocks written to it.
/// </summary>
public class Database : RefCountedObject {
  private HandleRef swigCPtr;

  public Database(IntPtr cPtr, bool cMemoryOwn) : base(vtfxPINVOKE.Database_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Database obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Database() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          vtfxPINVOKE.delete_Database(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Adds a database to a file open for writing; ApplicationException when the file is not open
  /// for writing or the id is already used.
  /// </summary>
  public Database(File file, Str databaseName, int databaseId) : this(vtfxPINVOKE.new_Database(File.getCPtr(file), Str.getCPtr(databaseName), databaseId), true) {
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Stores the block's content in this database; the file gets it on close. False, storing
  /// nothing, when the file is not open for writing, the block is not valid, or the database
  /// already holds a block of the same type with the same id (other than -1).
  /// </summary>
  public bool writeBlock(Block block) {
    bool ret = vtfxPINVOKE.Database_writeBlock(swigCPtr, Block.getCPtr(block));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
