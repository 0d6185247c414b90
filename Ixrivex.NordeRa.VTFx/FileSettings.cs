/*
 * Holds options for a native file; File.create takes an object of this type and File.settings
 * returns one. Unlike the block and File wrappers, it has no base class and keeps its own
 * ownership flag, and its virtual Dispose ends without a base call. Every property setter and
 * getter goes straight to native storage, so no values are cached in the wrapper.
 */
namespace Ixrivex.NordeRa.VTFx {

using System;
using System.Runtime.InteropServices;

public class FileSettings : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected so a derived class can read or clear it. It is true only for objects this side must
  /// delete.
  /// </summary>
  protected bool swigCMemOwn;

  public FileSettings(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(FileSettings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FileSettings() {
    Dispose();
  }

  /// <summary>
  /// Virtual so a subclass can add its own cleanup. Repeated calls do nothing native, because the
  /// zeroed handle skips the delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          vtfxPINVOKE.delete_FileSettings(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates new native settings that this wrapper owns.
  /// </summary>
  public FileSettings() : this(vtfxPINVOKE.new_FileSettings(), true) {
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Binary { set {
    vtfxPINVOKE.FileSettings_Binary_set(swigCPtr, value);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  } get {
    bool ret = vtfxPINVOKE.FileSettings_Binary_get(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  public bool CreateDigitalSignature { set {
    vtfxPINVOKE.FileSettings_CreateDigitalSignature_set(swigCPtr, value);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  } get {
    bool ret = vtfxPINVOKE.FileSettings_CreateDigitalSignature_get(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  /// <summary>
  /// The value is passed to native code as given; no range is checked here.
  /// </summary>
  public int CompressionLevel { set {
    vtfxPINVOKE.FileSettings_CompressionLevel_set(swigCPtr, value);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  } get {
    int ret = vtfxPINVOKE.FileSettings_CompressionLevel_get(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  public Str VendorName { set {
    // A null value becomes a zero handle through Str.getCPtr.
    vtfxPINVOKE.FileSettings_VendorName_set(swigCPtr, Str.getCPtr(value));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  } get {
    // The getter returns null for a zero pointer. Otherwise it returns a Str built with ownership
    // false over the native value, so the returned wrapper never owns it.
    IntPtr cPtr = vtfxPINVOKE.FileSettings_VendorName_get(swigCPtr);
    Str ret = (cPtr == IntPtr.Zero) ? null : new Str(cPtr, false);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  public Str ApplicationName { set {
    vtfxPINVOKE.FileSettings_ApplicationName_set(swigCPtr, Str.getCPtr(value));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  } get {
    IntPtr cPtr = vtfxPINVOKE.FileSettings_ApplicationName_get(swigCPtr);
    Str ret = (cPtr == IntPtr.Zero) ? null : new Str(cPtr, false);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  public Str Password { set {
    vtfxPINVOKE.FileSettings_Password_set(swigCPtr, Str.getCPtr(value));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  } get {
    IntPtr cPtr = vtfxPINVOKE.FileSettings_Password_get(swigCPtr);
    Str ret = (cPtr == IntPtr.Zero) ? null : new Str(cPtr, false);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }
}

}
