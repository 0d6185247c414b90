/*
 * Links the managed wrappers to the native CeeVTFx library and carries its errors back. Each
 * extern is one flat native entry point: the first HandleRef is usually the object acted on,
 * further HandleRefs carry other wrapped objects, and IntPtr results are raw pointers that the
 * calling wrapper turns into objects. Native code reports a failure by calling one of three
 * delegates registered at class load. These store an exception in a per-thread slot, and each
 * wrapper tests SWIGPendingException.Pending straight after its call and throws what Retrieve
 * returns.
 */
namespace Ixrivex.NordeRa.VTFx {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Intermediary class: the imports of the native VTFx library, and the exception that native code
/// leaves pending through the callbacks that this class registers when it loads.
/// </summary>
public class vtfxPINVOKE {

  /// <summary>
  /// Owns the three callbacks through which native code reports an error; its static constructor
  /// hands them to the library once, when the type is first used.
  /// </summary>
  protected class SWIGExceptionHelper {
    /// <summary>
    /// Shape of the callback for a plain error, for which native code supplies only a message.
    /// </summary>
    public delegate void ExceptionDelegate(string message);
    /// <summary>
    /// Shape of the argument callbacks, which also name the parameter concerned.
    /// </summary>
    public delegate void ExceptionArgumentDelegate(string message, string paramName);

    /// <summary>
    /// The delegates live in static fields so they stay reachable for as long as native code keeps
    /// their function pointers; if the garbage collector reclaimed one, a later error report would
    /// call into freed memory.
    /// </summary>
    static ExceptionDelegate applicationDelegate = new ExceptionDelegate(SetPendingApplicationException);
    static ExceptionArgumentDelegate argumentNullDelegate = new ExceptionArgumentDelegate(SetPendingArgumentNullException);
    static ExceptionArgumentDelegate argumentOutOfRangeDelegate = new ExceptionArgumentDelegate(SetPendingArgumentOutOfRangeException);

    /// <summary>
    /// Takes the callbacks in a fixed order: application error, null argument, out-of-range
    /// argument. The two argument delegates share one signature, so swapping them would still
    /// compile but would throw the wrong exception type.
    /// </summary>
    [DllImport("CeeVTFx")]
    public static extern void SWIGRegisterExceptionCallbacks_vtfx(ExceptionDelegate applicationDelegate, ExceptionArgumentDelegate argumentNullDelegate, ExceptionArgumentDelegate argumentOutOfRangeDelegate);

    /// <summary>
    /// First retrieves any exception already pending on this thread and chains it as the inner
    /// exception, which also empties the slot so Set cannot throw. Example: two application errors
    /// during one native call give one ApplicationException whose InnerException is the first.
    /// </summary>
    static void SetPendingApplicationException(string message) {
      SWIGPendingException.Set(new ApplicationException(message, SWIGPendingException.Retrieve()));
    }

    /// <summary>
    /// paramName goes first because that is the parameter order of the
    /// ArgumentNullException(string, string) constructor. Nothing is chained here, so if this
    /// thread still holds a pending exception, Set throws instead.
    /// </summary>
    static void SetPendingArgumentNullException(string message, string paramName) {
      SWIGPendingException.Set(new ArgumentNullException(paramName, message));
    }

    /// <summary>
    /// Same argument order and the same behaviour as the null-argument case, for
    /// ArgumentOutOfRangeException.
    /// </summary>
    static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
      SWIGPendingException.Set(new ArgumentOutOfRangeException(paramName, message));
    }

    /// <summary>
    /// Runs once per application domain, set off by the construction of swigExceptionHelper below,
    /// before any wrapper's native call can need the callbacks.
    /// </summary>
    static SWIGExceptionHelper() {
      SWIGRegisterExceptionCallbacks_vtfx(applicationDelegate, argumentNullDelegate, argumentOutOfRangeDelegate);
    }
  }

  /// <summary>
  /// Creating this instance is what sets off the helper's static constructor. Because vtfxPINVOKE
  /// declares an explicit static constructor, the type is not marked beforefieldinit, so this
  /// initializer runs exactly at the first access to any static member, extern methods included.
  /// </summary>
  protected static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  /// <summary>
  /// One exception a thread, set by a native call and taken by the check that follows it.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// ThreadStatic gives each thread its own slot, so an error raised during a native call on one
    /// thread is thrown only by the check on that same thread.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException = null;
    /// <summary>
    /// Number of filled slots across all threads. It is changed only under exceptionsLock, since ++
    /// and -- are not atomic, and a zero here lets Pending return false without reading the
    /// thread-static slot.
    /// </summary>
    private static int numExceptionsPending = 0;
    private static readonly object exceptionsLock = new object();

    /// <summary>
    /// Both tests are needed because the count is shared and the slot is per thread. Example:
    /// thread A holds one exception, so the count is 1; on thread B the count test passes but B's
    /// slot is null, so B sees false.
    /// </summary>
    public static bool Pending {
      get {
        return numExceptionsPending > 0 && pendingException != null;
      }
    }

    /// <summary>
    /// Fills this thread's slot and raises the shared count. If the slot is already filled, it
    /// throws ApplicationException with e as the inner exception and leaves the earlier exception
    /// and the count as they were.
    /// </summary>
    public static void Set(Exception e) {
      if (pendingException != null)
        throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code is missing a check.", e);
      // The slot needs no lock because only the current thread touches it.
      pendingException = e;
      lock(exceptionsLock) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Empties this thread's slot and lowers the count. It returns null when nothing is pending on
    /// this thread, and SetPendingApplicationException then uses that null as the inner exception.
    /// </summary>
    public static Exception Retrieve() {
      Exception e = null;
      if (numExceptionsPending > 0 && pendingException != null) {
        e = pendingException;
        pendingException = null;
        lock(exceptionsLock) {
          numExceptionsPending--;
        }
      }
      return e;
    }
  }

  /// <summary>
  /// Makes sure that the callbacks are registered before the first native call.
  /// </summary>
  static vtfxPINVOKE() {
  }

  /// <summary>
  /// Frees a native block. Block.Dispose calls it only while it still owns the memory, and it
  /// clears ownership first, so the call happens at most once.
  /// </summary>
  [DllImport("CeeVTFx")]
  public static extern void delete_Block(HandleRef jarg1);

  /// <summary>
  /// bool results and arguments use the default marshalling, a 4-byte integer in which zero means
  /// false.
  /// </summary>
  [DllImport("CeeVTFx")]
  public static extern bool Block_checkValidity(HandleRef jarg1);

  /// <summary>
  /// Returns a new native array pointer; the IntArr parameterless constructor wraps it with
  /// ownership, so Dispose frees it.
  /// </summary>
  [DllImport("CeeVTFx")]
  public static extern IntPtr new_IntArr();

  [DllImport("CeeVTFx")]
  public static extern void delete_IntArr(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern void IntArr_Add(HandleRef jarg1, int jarg2);

  [DllImport("CeeVTFx")]
  public static extern int IntArr_Count_get(HandleRef jarg1);

  /// <summary>
  /// The index passes through as it is; no bounds check happens on the managed side.
  /// </summary>
  [DllImport("CeeVTFx")]
  public static extern int IntArr_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The FloatArr entries mirror those of IntArr, with floats passed and returned by value.
  /// </summary>
  [DllImport("CeeVTFx")]
  public static extern IntPtr new_FloatArr();

  [DllImport("CeeVTFx")]
  public static extern void delete_FloatArr(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern void FloatArr_Add(HandleRef jarg1, float jarg2);

  [DllImport("CeeVTFx")]
  public static extern int FloatArr_Count_get(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern float FloatArr_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The Vec3fArr entries pass vectors as handles; getitem returns a pointer that the indexer wraps
  /// as an owning Vec3f.
  /// </summary>
  [DllImport("CeeVTFx")]
  public static extern IntPtr new_Vec3fArr();

  [DllImport("CeeVTFx")]
  public static extern void delete_Vec3fArr(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern void Vec3fArr_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("CeeVTFx")]
  public static extern int Vec3fArr_Count_get(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern IntPtr Vec3fArr_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// UIntArr and StrArr have only delete, Count and getitem entries here, matching wrappers that
  /// have no constructor or Add.
  /// </summary>
  [DllImport("CeeVTFx")]
  public static extern void delete_UIntArr(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern int UIntArr_Count_get(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern uint UIntArr_getitem(HandleRef jarg1, int jarg2);

  [DllImport("CeeVTFx")]
  public static extern void delete_StrArr(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern int StrArr_Count_get(HandleRef jarg1);

  /// <summary>
  /// Returns a pointer that the StrArr indexer wraps as an owning Str.
  /// </summary>
  [DllImport("CeeVTFx")]
  public static extern IntPtr StrArr_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// ElementTypeArr has new, delete and Add entries, but no Count or getitem entry.
  /// </summary>
  [DllImport("CeeVTFx")]
  public static extern IntPtr new_ElementTypeArr();

  [DllImport("CeeVTFx")]
  public static extern void delete_ElementTypeArr(HandleRef jarg1);

  /// <summary>
  /// The element type arrives as the int value of the managed enum, cast in ElementTypeArr.Add.
  /// </summary>
  [DllImport("CeeVTFx")]
  public static extern void ElementTypeArr_Add(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Turns a Database pointer into a pointer to its base-class part, which the Database constructor
  /// hands to RefCountedObject. Under native multiple inheritance those two addresses can differ,
  /// so the raw pointer is not reused for the base.
  /// </summary>
  [DllImport("CeeVTFx")]
  public static extern IntPtr Database_SWIGUpcast(IntPtr jarg1);

  [DllImport("CeeVTFx")]
  public static extern void delete_Database(HandleRef jarg1);

  /// <summary>
  /// Takes the file handle, the name handle and the id in the order the Database constructor passes
  /// them; the returned pointer becomes owned by that wrapper.
  /// </summary>
  [DllImport("CeeVTFx")]
  public static extern IntPtr new_Database(HandleRef jarg1, HandleRef jarg2, int jarg3);

  /// <summary>
  /// Receives the database handle and the Block view of the block's pointer from Block.getCPtr; a
  /// null block arrives as a zero pointer.
  /// </summary>
  [DllImport("CeeVTFx")]
  public static extern bool Database_writeBlock(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The same base-class conversion for Case, used by its constructor.
  /// </summary>
  [DllImport("CeeVTFx")]
  public static extern IntPtr Case_SWIGUpcast(IntPtr jarg1);

  [DllImport("CeeVTFx")]
  public static extern void delete_Case(HandleRef jarg1);

  /// <summary>
  /// Argument order: file, case name, case id, database id, matching the Case constructor.
  /// </summary>
  [DllImport("CeeVTFx")]
  public static extern IntPtr new_Case(HandleRef jarg1, HandleRef jarg2, int jarg3, int jarg4);

  /// <summary>
  /// Upcast, delete and constructor entries of the element block; the upcast plays the same role as
  /// Database_SWIGUpcast.
  /// </summary>
  [DllImport("CeeVTFx")]
  public static extern IntPtr ElementBlock_SWIGUpcast(IntPtr jarg1);

  [DllImport("CeeVTFx")]
  public static extern void delete_ElementBlock(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern IntPtr new_ElementBlock(int jarg1, bool jarg2, bool jarg3);

  /// <summary>
  /// Group queries take a uint group index and return uint counts or an int type code.
  /// </summary>
  [DllImport("CeeVTFx")]
  public static extern int ElementBlock_elementGroupType(HandleRef jarg1, uint jarg2);

  [DllImport("CeeVTFx")]
  public static extern uint ElementBlock_elementGroupElementCount(HandleRef jarg1, uint jarg2);

  [DllImport("CeeVTFx")]
  public static extern uint ElementBlock_elementGroupElementNodeCount(HandleRef jarg1, uint jarg2);

  [DllImport("CeeVTFx")]
  public static extern bool ElementBlock_elementGroup(HandleRef jarg1, uint jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("CeeVTFx")]
  public static extern bool ElementBlock_elementIndices(HandleRef jarg1, uint jarg2, HandleRef jarg3);

  [DllImport("CeeVTFx")]
  public static extern bool ElementBlock_polyhedronsFaceCounts(HandleRef jarg1, uint jarg2, HandleRef jarg3);

  [DllImport("CeeVTFx")]
  public static extern bool ElementBlock_polyhedronsFaceNodeCounts(HandleRef jarg1, uint jarg2, HandleRef jarg3);

  [DllImport("CeeVTFx")]
  public static extern bool ElementBlock_polyhedronsLocalNodes(HandleRef jarg1, uint jarg2, HandleRef jarg3);

  [DllImport("CeeVTFx")]
  public static extern bool ElementBlock_polyhedronsElementNodeCounts(HandleRef jarg1, uint jarg2, HandleRef jarg3);

  [DllImport("CeeVTFx")]
  public static extern uint ElementBlock_ElementCount_get(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern uint ElementBlock_ElementNodeCount_get(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern uint ElementBlock_ElementGroupCount_get(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern bool ElementBlock_HasElementIds_get(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern bool ElementBlock_ReferNodesByIds_get(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern void ElementBlock_NodeBlockId_set(HandleRef jarg1, int jarg2);

  [DllImport("CeeVTFx")]
  public static extern int ElementBlock_NodeBlockId_get(HandleRef jarg1);

  /// <summary>
  /// Overloads are split into numbered entries. In each pair here, the odd-numbered entry is the
  /// even-numbered one without its last argument.
  /// </summary>
  [DllImport("CeeVTFx")]
  public static extern void ElementBlock_setElements__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("CeeVTFx")]
  public static extern void ElementBlock_setElements__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("CeeVTFx")]
  public static extern bool ElementBlock_addElements__SWIG_0(HandleRef jarg1, int jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("CeeVTFx")]
  public static extern bool ElementBlock_addElements__SWIG_1(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// An out int is marshalled as a pointer to a single int, and what native code writes there
  /// appears in the caller's variable.
  /// </summary>
  [DllImport("CeeVTFx")]
  public static extern bool ElementBlock_addElements__SWIG_2(HandleRef jarg1, int jarg2, out int jarg3, uint jarg4, out int jarg5);

  [DllImport("CeeVTFx")]
  public static extern bool ElementBlock_addElements__SWIG_3(HandleRef jarg1, int jarg2, out int jarg3, uint jarg4);

  [DllImport("CeeVTFx")]
  public static extern bool ElementBlock_addElement__SWIG_0(HandleRef jarg1, int jarg2, HandleRef jarg3, int jarg4);

  [DllImport("CeeVTFx")]
  public static extern bool ElementBlock_addElement__SWIG_1(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("CeeVTFx")]
  public static extern bool ElementBlock_addElement__SWIG_2(HandleRef jarg1, int jarg2, out int jarg3, uint jarg4, int jarg5);

  [DllImport("CeeVTFx")]
  public static extern bool ElementBlock_addElement__SWIG_3(HandleRef jarg1, int jarg2, out int jarg3, uint jarg4);

  /// <summary>
  /// Each block type with its own rules has a checkValidity entry beside the base
  /// Block_checkValidity used by Block.checkValidity.
  /// </summary>
  [DllImport("CeeVTFx")]
  public static extern bool ElementBlock_checkValidity(HandleRef jarg1);

  /// <summary>
  /// These four take no block handle: they work from an element type passed as an int, so they can
  /// be called without an instance.
  /// </summary>
  [DllImport("CeeVTFx")]
  public static extern uint ElementBlock_nodesPerElement(int jarg1);

  [DllImport("CeeVTFx")]
  public static extern bool ElementBlock_isVolumeElement(int jarg1);

  [DllImport("CeeVTFx")]
  public static extern uint ElementBlock_surfacesPerElement(int jarg1);

  /// <summary>
  /// Returns a raw pointer; the caller must choose its wrapper and its ownership.
  /// </summary>
  [DllImport("CeeVTFx")]
  public static extern IntPtr ElementBlock_elementSurface(int jarg1, uint jarg2);

  /// <summary>
  /// File entries: the upcast for its base class, then open, create, openForAppend and close, each
  /// reporting success as a bool.
  /// </summary>
  [DllImport("CeeVTFx")]
  public static extern IntPtr File_SWIGUpcast(IntPtr jarg1);

  [DllImport("CeeVTFx")]
  public static extern void delete_File(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern IntPtr new_File();

  [DllImport("CeeVTFx")]
  public static extern bool File_open(HandleRef jarg1, HandleRef jarg2);

  [DllImport("CeeVTFx")]
  public static extern bool File_create(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("CeeVTFx")]
  public static extern bool File_openForAppend(HandleRef jarg1, HandleRef jarg2);

  [DllImport("CeeVTFx")]
  public static extern uint File_DatabaseCount_get(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern bool File_close(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern uint File_FileCaseCount_get(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern uint File_UserTextFileCount_get(HandleRef jarg1);

  /// <summary>
  /// Name and content come back as IntPtr rather than string, so no text is marshalled here; the
  /// calling wrapper decides how to wrap the pointer.
  /// </summary>
  [DllImport("CeeVTFx")]
  public static extern IntPtr File_userTextFileName(HandleRef jarg1, uint jarg2);

  [DllImport("CeeVTFx")]
  public static extern IntPtr File_userTextFileContent(HandleRef jarg1, uint jarg2);

  [DllImport("CeeVTFx")]
  public static extern bool File_addUserTextFile(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// A file has two separate id spaces: database ids and file case ids each have their own
  /// unused-id query.
  /// </summary>
  [DllImport("CeeVTFx")]
  public static extern int File_unusedDatabaseId(HandleRef jarg1);

  /// <summary>
  /// Access by position uses uint indices, while creating databases and cases takes int ids.
  /// </summary>
  [DllImport("CeeVTFx")]
  public static extern IntPtr File_database(HandleRef jarg1, uint jarg2);

  [DllImport("CeeVTFx")]
  public static extern int File_unusedFileCaseId(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern IntPtr File_fileCase(HandleRef jarg1, uint jarg2);

  [DllImport("CeeVTFx")]
  public static extern IntPtr File_settings(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern bool File_isVTFxFile(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern void delete_FileSettings(HandleRef jarg1);

  /// <summary>
  /// Settings properties come in _set and _get pairs. Flags and the compression level cross by
  /// value, and text properties go in as handles and come out as pointers.
  /// </summary>
  [DllImport("CeeVTFx")]
  public static extern IntPtr new_FileSettings();

  [DllImport("CeeVTFx")]
  public static extern void FileSettings_Binary_set(HandleRef jarg1, bool jarg2);

  [DllImport("CeeVTFx")]
  public static extern bool FileSettings_Binary_get(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern void FileSettings_CreateDigitalSignature_set(HandleRef jarg1, bool jarg2);

  [DllImport("CeeVTFx")]
  public static extern bool FileSettings_CreateDigitalSignature_get(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern void FileSettings_CompressionLevel_set(HandleRef jarg1, int jarg2);

  [DllImport("CeeVTFx")]
  public static extern int FileSettings_CompressionLevel_get(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern void FileSettings_VendorName_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("CeeVTFx")]
  public static extern IntPtr FileSettings_VendorName_get(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern void FileSettings_ApplicationName_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("CeeVTFx")]
  public static extern IntPtr FileSettings_ApplicationName_get(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern void FileSettings_Password_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("CeeVTFx")]
  public static extern IntPtr FileSettings_Password_get(HandleRef jarg1);

  /// <summary>
  /// In the GeometryBlock entries, each ForState variant takes one more int argument than its
  /// counterpart.
  /// </summary>
  [DllImport("CeeVTFx")]
  public static extern IntPtr GeometryBlock_SWIGUpcast(IntPtr jarg1);

  [DllImport("CeeVTFx")]
  public static extern void delete_GeometryBlock(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern IntPtr new_GeometryBlock(uint jarg1);

  [DllImport("CeeVTFx")]
  public static extern uint GeometryBlock_GeometryCountPerState_get(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern uint GeometryBlock_StateCount_get(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern uint GeometryBlock_partCount(HandleRef jarg1, uint jarg2, uint jarg3);

  [DllImport("CeeVTFx")]
  public static extern IntPtr GeometryBlock_elementBlockIds(HandleRef jarg1, uint jarg2, uint jarg3);

  [DllImport("CeeVTFx")]
  public static extern bool GeometryBlock_setElementBlocks(HandleRef jarg1, uint jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("CeeVTFx")]
  public static extern bool GeometryBlock_addElementBlock(HandleRef jarg1, uint jarg2, int jarg3, int jarg4);

  [DllImport("CeeVTFx")]
  public static extern bool GeometryBlock_setElementBlocksForState(HandleRef jarg1, uint jarg2, HandleRef jarg3, int jarg4, HandleRef jarg5);

  [DllImport("CeeVTFx")]
  public static extern bool GeometryBlock_addElementBlockForState(HandleRef jarg1, uint jarg2, int jarg3, int jarg4, int jarg5);

  [DllImport("CeeVTFx")]
  public static extern bool GeometryBlock_checkValidity(HandleRef jarg1);

  /// <summary>
  /// GeometryInfoBlock and NodeBlock have no checkValidity entry of their own here.
  /// </summary>
  [DllImport("CeeVTFx")]
  public static extern IntPtr GeometryInfoBlock_SWIGUpcast(IntPtr jarg1);

  [DllImport("CeeVTFx")]
  public static extern void delete_GeometryInfoBlock(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern IntPtr new_GeometryInfoBlock(uint jarg1);

  [DllImport("CeeVTFx")]
  public static extern uint GeometryInfoBlock_partCount(HandleRef jarg1, uint jarg2);

  [DllImport("CeeVTFx")]
  public static extern int GeometryInfoBlock_partId(HandleRef jarg1, uint jarg2, uint jarg3);

  [DllImport("CeeVTFx")]
  public static extern IntPtr GeometryInfoBlock_partName(HandleRef jarg1, uint jarg2, uint jarg3);

  /// <summary>
  /// addPartInfo returns nothing, so its errors can only surface through the pending-exception
  /// callbacks.
  /// </summary>
  [DllImport("CeeVTFx")]
  public static extern void GeometryInfoBlock_addPartInfo(HandleRef jarg1, uint jarg2, int jarg3, HandleRef jarg4);

  [DllImport("CeeVTFx")]
  public static extern uint GeometryInfoBlock_GeometryCountPerState_get(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern IntPtr NodeBlock_SWIGUpcast(IntPtr jarg1);

  [DllImport("CeeVTFx")]
  public static extern void delete_NodeBlock(HandleRef jarg1);

  /// <summary>
  /// NodeBlock is created from an int and a bool; nodeIds and nodes return raw pointers that the
  /// caller wraps.
  /// </summary>
  [DllImport("CeeVTFx")]
  public static extern IntPtr new_NodeBlock(int jarg1, bool jarg2);

  [DllImport("CeeVTFx")]
  public static extern IntPtr NodeBlock_nodeIds(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern IntPtr NodeBlock_nodes(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern bool NodeBlock_setNodes__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("CeeVTFx")]
  public static extern bool NodeBlock_setNodes__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("CeeVTFx")]
  public static extern bool NodeBlock_setNodes__SWIG_2(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("CeeVTFx")]
  public static extern bool NodeBlock_setNodes__SWIG_3(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// allocateNodes takes a uint; the addNode overloads take either three floats or a vector handle,
  /// with or without a trailing int.
  /// </summary>
  [DllImport("CeeVTFx")]
  public static extern bool NodeBlock_allocateNodes(HandleRef jarg1, uint jarg2);

  [DllImport("CeeVTFx")]
  public static extern bool NodeBlock_addNode__SWIG_0(HandleRef jarg1, float jarg2, float jarg3, float jarg4, int jarg5);

  [DllImport("CeeVTFx")]
  public static extern bool NodeBlock_addNode__SWIG_1(HandleRef jarg1, float jarg2, float jarg3, float jarg4);

  [DllImport("CeeVTFx")]
  public static extern bool NodeBlock_addNode__SWIG_2(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("CeeVTFx")]
  public static extern bool NodeBlock_addNode__SWIG_3(HandleRef jarg1, HandleRef jarg2);

  [DllImport("CeeVTFx")]
  public static extern int NodeBlock_nodeIndex(HandleRef jarg1, int jarg2);

  [DllImport("CeeVTFx")]
  public static extern uint NodeBlock_NodeCount_get(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern IntPtr ResultBlock_SWIGUpcast(IntPtr jarg1);

  [DllImport("CeeVTFx")]
  public static extern void delete_ResultBlock(HandleRef jarg1);

  /// <summary>
  /// In the ResultBlock entries, values such as Type, Mapping and the strain type cross as plain
  /// ints; turning them into enums is left to the caller.
  /// </summary>
  [DllImport("CeeVTFx")]
  public static extern IntPtr new_ResultBlock(int jarg1, int jarg2, int jarg3);

  [DllImport("CeeVTFx")]
  public static extern IntPtr ResultBlock_resultValuesBlocks(HandleRef jarg1, uint jarg2);

  [DllImport("CeeVTFx")]
  public static extern bool ResultBlock_setResultValuesBlocks__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("CeeVTFx")]
  public static extern bool ResultBlock_setResultValuesBlocks__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("CeeVTFx")]
  public static extern bool ResultBlock_addResultValuesBlock__SWIG_0(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("CeeVTFx")]
  public static extern bool ResultBlock_addResultValuesBlock__SWIG_1(HandleRef jarg1, int jarg2);

  [DllImport("CeeVTFx")]
  public static extern void ResultBlock_setDefaultDisplacementScaleFactor(HandleRef jarg1, float jarg2);

  [DllImport("CeeVTFx")]
  public static extern float ResultBlock_defaultDisplacementScaleFactor(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern int ResultBlock_strainType(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern void ResultBlock_setStrainType(HandleRef jarg1, int jarg2);

  [DllImport("CeeVTFx")]
  public static extern void ResultBlock_addAttribute(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("CeeVTFx")]
  public static extern IntPtr ResultBlock_attribute(HandleRef jarg1, HandleRef jarg2);

  [DllImport("CeeVTFx")]
  public static extern IntPtr ResultBlock_attributeNames(HandleRef jarg1);

  /// <summary>
  /// stateIndex takes an int and returns a uint, and stateId does the reverse; StateInfoBlock and
  /// TransformationResultBlock have the same pair.
  /// </summary>
  [DllImport("CeeVTFx")]
  public static extern uint ResultBlock_stateIndex(HandleRef jarg1, int jarg2);

  [DllImport("CeeVTFx")]
  public static extern int ResultBlock_stateId(HandleRef jarg1, uint jarg2);

  [DllImport("CeeVTFx")]
  public static extern bool ResultBlock_checkValidity(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern void ResultBlock_Name_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("CeeVTFx")]
  public static extern IntPtr ResultBlock_Name_get(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern void ResultBlock_ResultId_set(HandleRef jarg1, int jarg2);

  [DllImport("CeeVTFx")]
  public static extern int ResultBlock_ResultId_get(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern void ResultBlock_RelativeDisplacementResults_set(HandleRef jarg1, bool jarg2);

  [DllImport("CeeVTFx")]
  public static extern bool ResultBlock_RelativeDisplacementResults_get(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern int ResultBlock_Type_get(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern int ResultBlock_Mapping_get(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern uint ResultBlock_StateCount_get(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern IntPtr ResultValuesBlock_SWIGUpcast(IntPtr jarg1);

  [DllImport("CeeVTFx")]
  public static extern void delete_ResultValuesBlock(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern IntPtr new_ResultValuesBlock(int jarg1, int jarg2, bool jarg3);

  [DllImport("CeeVTFx")]
  public static extern int ResultValuesBlock_mapToBlockId(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern bool ResultValuesBlock_setMapToBlockId(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("CeeVTFx")]
  public static extern IntPtr ResultValuesBlock_mapToItemIds(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern IntPtr ResultValuesBlock_resultValues(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern bool ResultValuesBlock_setResultValues__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("CeeVTFx")]
  public static extern bool ResultValuesBlock_setResultValues__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("CeeVTFx")]
  public static extern bool ResultValuesBlock_allocateResultValues(HandleRef jarg1, int jarg2);

  [DllImport("CeeVTFx")]
  public static extern bool ResultValuesBlock_addResultValue1d__SWIG_0(HandleRef jarg1, float jarg2, int jarg3);

  [DllImport("CeeVTFx")]
  public static extern bool ResultValuesBlock_addResultValue1d__SWIG_1(HandleRef jarg1, float jarg2);

  [DllImport("CeeVTFx")]
  public static extern bool ResultValuesBlock_addResultValue3d__SWIG_0(HandleRef jarg1, float jarg2, float jarg3, float jarg4, int jarg5);

  [DllImport("CeeVTFx")]
  public static extern bool ResultValuesBlock_addResultValue3d__SWIG_1(HandleRef jarg1, float jarg2, float jarg3, float jarg4);

  [DllImport("CeeVTFx")]
  public static extern bool ResultValuesBlock_checkValidity(HandleRef jarg1);

  /// <summary>
  /// This getter is marshalled as int, not as bool like ElementBlock_HasElementIds_get, so the
  /// caller receives the raw number.
  /// </summary>
  [DllImport("CeeVTFx")]
  public static extern int ResultValuesBlock_HasMapToItemIds_get(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern int ResultValuesBlock_Dimension_get(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern IntPtr StateInfoBlock_SWIGUpcast(IntPtr jarg1);

  [DllImport("CeeVTFx")]
  public static extern void delete_StateInfoBlock(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern IntPtr new_StateInfoBlock();

  [DllImport("CeeVTFx")]
  public static extern bool StateInfoBlock_addStateInfo(HandleRef jarg1, int jarg2, HandleRef jarg3, float jarg4, int jarg5);

  [DllImport("CeeVTFx")]
  public static extern uint StateInfoBlock_stateIndex(HandleRef jarg1, int jarg2);

  [DllImport("CeeVTFx")]
  public static extern int StateInfoBlock_stateId(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// State and group names come back as IntPtr, like other text in this class.
  /// </summary>
  [DllImport("CeeVTFx")]
  public static extern IntPtr StateInfoBlock_stateName(HandleRef jarg1, uint jarg2);

  [DllImport("CeeVTFx")]
  public static extern float StateInfoBlock_stateReferenceValue(HandleRef jarg1, uint jarg2);

  [DllImport("CeeVTFx")]
  public static extern int StateInfoBlock_stateReferenceValueType(HandleRef jarg1, uint jarg2);

  [DllImport("CeeVTFx")]
  public static extern bool StateInfoBlock_addGroupInfo(HandleRef jarg1, int jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("CeeVTFx")]
  public static extern uint StateInfoBlock_groupCount(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern int StateInfoBlock_groupId(HandleRef jarg1, uint jarg2);

  [DllImport("CeeVTFx")]
  public static extern IntPtr StateInfoBlock_groupName(HandleRef jarg1, uint jarg2);

  [DllImport("CeeVTFx")]
  public static extern IntPtr StateInfoBlock_groupStateIds(HandleRef jarg1, uint jarg2);

  [DllImport("CeeVTFx")]
  public static extern bool StateInfoBlock_checkValidity(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern uint StateInfoBlock_StateCount_get(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern IntPtr TransformationResultBlock_SWIGUpcast(IntPtr jarg1);

  [DllImport("CeeVTFx")]
  public static extern void delete_TransformationResultBlock(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern IntPtr new_TransformationResultBlock(int jarg1);

  /// <summary>
  /// Returns a raw pointer for a uint state index, alongside a count query that takes the same
  /// index argument.
  /// </summary>
  [DllImport("CeeVTFx")]
  public static extern IntPtr TransformationResultBlock_transformationResultValuesBlocks(HandleRef jarg1, uint jarg2);

  [DllImport("CeeVTFx")]
  public static extern int TransformationResultBlock_transformationResultValuesBlockCount(HandleRef jarg1, uint jarg2);

  [DllImport("CeeVTFx")]
  public static extern bool TransformationResultBlock_addTransformationResultValuesBlock__SWIG_0(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("CeeVTFx")]
  public static extern bool TransformationResultBlock_addTransformationResultValuesBlock__SWIG_1(HandleRef jarg1, int jarg2);

  [DllImport("CeeVTFx")]
  public static extern bool TransformationResultBlock_setTransformationResultValuesBlocks__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("CeeVTFx")]
  public static extern bool TransformationResultBlock_setTransformationResultValuesBlocks__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("CeeVTFx")]
  public static extern uint TransformationResultBlock_stateIndex(HandleRef jarg1, int jarg2);

  [DllImport("CeeVTFx")]
  public static extern int TransformationResultBlock_stateId(HandleRef jarg1, uint jarg2);

  [DllImport("CeeVTFx")]
  public static extern bool TransformationResultBlock_checkValidity(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern void TransformationResultBlock_Name_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("CeeVTFx")]
  public static extern IntPtr TransformationResultBlock_Name_get(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern void TransformationResultBlock_ResultId_set(HandleRef jarg1, int jarg2);

  [DllImport("CeeVTFx")]
  public static extern int TransformationResultBlock_ResultId_get(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern uint TransformationResultBlock_StateCount_get(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern IntPtr TransformationResultValuesBlock_SWIGUpcast(IntPtr jarg1);

  [DllImport("CeeVTFx")]
  public static extern void delete_TransformationResultValuesBlock(HandleRef jarg1);

  [DllImport("CeeVTFx")]
  public static extern IntPtr new_TransformationResultValuesBlock(int jarg1);

  /// <summary>
  /// Returns an int and writes a second value, a uint, through the out parameter.
  /// </summary>
  [DllImport("CeeVTFx")]
  public static extern int TransformationResultValuesBlock_mapToBlockId(HandleRef jarg1, out uint jarg2);

  [DllImport("CeeVTFx")]
  public static extern bool TransformationResultValuesBlock_setMapToBlockId(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("CeeVTFx")]
  public static extern bool TransformationResultValuesBlock_checkValidity(HandleRef jarg1);

  /// <summary>
  /// Matrix crosses as a handle when set and comes back as a raw pointer when read.
  /// </summary>
  [DllImport("CeeVTFx")]
  public static extern void TransformationResultValuesBlock_Matrix_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("CeeVTFx")]
  public static extern IntPtr TransformationResultValuesBlock_Matrix_get(HandleRef jarg1);
}

}
