namespace Ixrivex.NordeRa.VTFx {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wrapper over a reference-counted native case of a File: it shows one database of the file.
/// </summary>
public class Case : RefCountedObject {
  private HandleRef swigCPtr;

  public Case(IntPtr cPtr, bool cMemoryOwn) : base(vtfxPINVOKE.Case_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Case obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Case() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          vtfxPINVOKE.delete_Case(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Adds a case that shows the database with databaseId to a file open for writing;
  /// ApplicationException when the file is not open for writing, the case id is already used, or
  /// no database of the file has databaseId.
  /// </summary>
  public Case(File file, Str caseName, int caseId, int databaseId) : this(vtfxPINVOKE.new_Case(File.getCPtr(file), Str.getCPtr(caseName), caseId, databaseId), true) {
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
