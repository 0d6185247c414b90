/*
 * Wraps a native file object through vtfxPINVOKE. open, create and openForAppend each take a
 * filename Str and return the native bool. Databases, cases and user text files are read through
 * indexed methods paired with DatabaseCount, FileCaseCount and UserTextFileCount. Database and
 * Case results come back as owning wrappers that add a reference, whereas settings returns a
 * non-owning wrapper. Every call rethrows any exception the native side left pending.
 */
namespace Ixrivex.NordeRa.VTFx {

using System;
using System.Runtime.InteropServices;

public class File : RefCountedObject {
  /// <summary>
  /// Pointer typed for File's own native calls; the base RefCountedObject receives the upcast
  /// pointer instead.
  /// </summary>
  private HandleRef swigCPtr;

  public File(IntPtr cPtr, bool cMemoryOwn) : base(vtfxPINVOKE.File_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(File obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~File() {
    Dispose();
  }

  /// <summary>
  /// Follows the same order as the block wrappers, all under the lock: clear ownership, delete
  /// once, zero the handle, suppress finalization, then run base cleanup.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          vtfxPINVOKE.delete_File(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Creates a native file object that this wrapper owns.
  /// </summary>
  public File() : this(vtfxPINVOKE.new_File(), true) {
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool open(Str filename) {
    bool ret = vtfxPINVOKE.File_open(swigCPtr, Str.getCPtr(filename));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// fileSettings is passed by handle, so a null settings object reaches native code as a zero
  /// pointer.
  /// </summary>
  public bool create(Str filename, FileSettings fileSettings) {
    bool ret = vtfxPINVOKE.File_create(swigCPtr, Str.getCPtr(filename), FileSettings.getCPtr(fileSettings));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool openForAppend(Str filename) {
    bool ret = vtfxPINVOKE.File_openForAppend(swigCPtr, Str.getCPtr(filename));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint DatabaseCount { get {
    uint ret = vtfxPINVOKE.File_DatabaseCount_get(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  public bool close() {
    bool ret = vtfxPINVOKE.File_close(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint FileCaseCount { get {
    uint ret = vtfxPINVOKE.File_FileCaseCount_get(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  public uint UserTextFileCount { get {
    uint ret = vtfxPINVOKE.File_UserTextFileCount_get(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  public Str userTextFileName(uint textFileIndex) {
    // Each call wraps a fresh native string with ownership, so the returned Str belongs to the
    // caller.
    Str ret = new Str(vtfxPINVOKE.File_userTextFileName(swigCPtr, textFileIndex), true);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Str userTextFileContent(uint textFileIndex) {
    Str ret = new Str(vtfxPINVOKE.File_userTextFileContent(swigCPtr, textFileIndex), true);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool addUserTextFile(Str filename, Str content) {
    bool ret = vtfxPINVOKE.File_addUserTextFile(swigCPtr, Str.getCPtr(filename), Str.getCPtr(content));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an int id, whereas database takes a uint index; these are different kinds of value.
  /// </summary>
  public int unusedDatabaseId() {
    int ret = vtfxPINVOKE.File_unusedDatabaseId(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Database database(uint databaseIndex) {
    IntPtr cPtr = vtfxPINVOKE.File_database(swigCPtr, databaseIndex);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    // A zero pointer yields null. Otherwise the wrapper is created as owner and adds a reference,
    // so the native database stays alive while the wrapper exists.
    Database ret = (cPtr == IntPtr.Zero) ? null : new Database(cPtr, true);
    if (ret != null) ret.addRef();
    return ret;
  }

  public int unusedFileCaseId() {
    int ret = vtfxPINVOKE.File_unusedFileCaseId(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Case fileCase(uint caseIndex) {
    IntPtr cPtr = vtfxPINVOKE.File_fileCase(swigCPtr, caseIndex);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    // Uses the same null, owned-wrapper and addRef pattern as database.
    Case ret = (cPtr == IntPtr.Zero) ? null : new Case(cPtr, true);
    if (ret != null) ret.addRef();
    return ret;
  }

  public FileSettings settings() {
    IntPtr cPtr = vtfxPINVOKE.File_settings(swigCPtr);
    // Wrapped without ownership, so disposing the returned object never deletes the native
    // settings. Unlike database, this method builds the wrapper before the pending-exception
    // check.
    FileSettings ret = (cPtr == IntPtr.Zero) ? null : new FileSettings(cPtr, false);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static, so it needs no File instance, only the filename handle.
  /// </summary>
  public static bool isVTFxFile(Str filename) {
    bool ret = vtfxPINVOKE.File_isVTFxFile(Str.getCPtr(filename));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
