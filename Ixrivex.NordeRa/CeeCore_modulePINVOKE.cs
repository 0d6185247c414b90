/*
 * Declares the entry points of the native CeeCore library and carries native errors back to
 * managed code as exceptions. At first use of the class, its static field creates the helper,
 * whose static constructor hands three delegates to the native side. Native code calls one of
 * these delegates to record an exception for the current thread. Each wrapper method then calls an
 * import, tests SWIGPendingException.Pending and throws what Retrieve returns. A pending exception
 * must therefore be taken before the next native call on the same thread sets another.
 */
namespace Ixrivex.NordeRa {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Intermediary class: the imports of the native core library, and the exception that native code
/// leaves pending through the callbacks that this class registers when it loads.
/// </summary>
public class CeeCore_modulePINVOKE {

  protected class SWIGExceptionHelper {
    public delegate void ExceptionDelegate(string message);
    public delegate void ExceptionArgumentDelegate(string message, string paramName);

    /// <summary>
    /// Held in static fields so the delegates stay reachable while native code may still call them;
    /// a delegate reclaimed by the garbage collector would leave native code holding a dangling
    /// callback.
    /// </summary>
    static ExceptionDelegate applicationDelegate = new ExceptionDelegate(SetPendingApplicationException);
    static ExceptionArgumentDelegate argumentNullDelegate = new ExceptionArgumentDelegate(SetPendingArgumentNullException);
    static ExceptionArgumentDelegate argumentOutOfRangeDelegate = new ExceptionArgumentDelegate(SetPendingArgumentOutOfRangeException);

    [DllImport("CeeCore")]
    public static extern void SWIGRegisterExceptionCallbacks_CeeCore_module(ExceptionDelegate applicationDelegate, ExceptionArgumentDelegate argumentNullDelegate, ExceptionArgumentDelegate argumentOutOfRangeDelegate);

    static void SetPendingApplicationException(string message) {
      // Retrieve runs first and empties this thread's slot, so any exception already pending
      // becomes the inner exception and Set does not hit its FATAL branch.
      SWIGPendingException.Set(new ApplicationException(message, SWIGPendingException.Retrieve()));
    }

    static void SetPendingArgumentNullException(string message, string paramName) {
      // ArgumentNullException takes the parameter name first and the message second, the reverse
      // of the callback's order; the out-of-range case below follows the same pattern.
      SWIGPendingException.Set(new ArgumentNullException(paramName, message));
    }

    static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
      SWIGPendingException.Set(new ArgumentOutOfRangeException(paramName, message));
    }

    /// <summary>
    /// Runs once, before the helper is first used, so the callbacks are registered before any
    /// import that could raise one.
    /// </summary>
    static SWIGExceptionHelper() {
      SWIGRegisterExceptionCallbacks_CeeCore_module(applicationDelegate, argumentNullDelegate, argumentOutOfRangeDelegate);
    }
  }

  /// <summary>
  /// The explicit static constructor of the enclosing class means this initializer runs right
  /// before the class's first use, including a call to any import, and that in turn runs the
  /// helper's registration.
  /// </summary>
  protected static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  /// <summary>
  /// One exception a thread, set by a native call and taken by the check that follows it.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// Each thread has its own slot, so an error raised during one thread's native call is thrown
    /// only on that thread.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException = null;
    /// <summary>
    /// Counts pending exceptions over all threads and changes only under exceptionsLock.
    /// </summary>
    private static int numExceptionsPending = 0;
    private static readonly object exceptionsLock = new object();

    public static bool Pending {
      get {
        // Both conditions are needed: the count spans all threads, so a nonzero count may belong
        // to another thread while this thread's slot is empty.
        return numExceptionsPending > 0 && pendingException != null;
      }
    }

    public static void Set(Exception e) {
      // A full slot here means an earlier native error was never checked; the new exception
      // survives only as the inner exception of the one thrown.
      if (pendingException != null)
        throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code is missing a check.", e);
      pendingException = e;
      lock(exceptionsLock) {
        numExceptionsPending++;
      }
    }

    public static Exception Retrieve() {
      Exception e = null;
      // With nothing pending on this thread it returns null and leaves the count unchanged.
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
  static CeeCore_modulePINVOKE() {
  }

  [DllImport("CeeCore")]
  public static extern int UNDEFINED_INT_get();

  [DllImport("CeeCore")]
  public static extern double UNDEFINED_FLOAT_THRESHOLD_get();

  /// <summary>
  /// Returns a raw pointer; the wrapper built around it decides through its cMemoryOwn flag whether
  /// the native vector is ever deleted.
  /// </summary>
  [DllImport("CeeCore")]
  public static extern IntPtr UNDEFINED_VECTOR_get();

  [DllImport("CeeCore")]
  public static extern void delete_RefCountedObject(HandleRef jarg1);

  [DllImport("CeeCore")]
  public static extern void RefCountedObject_addRef(HandleRef jarg1);

  /// <summary>
  /// Each new_ import returns a pointer that the calling constructor wraps with ownership, and the
  /// matching delete_ import frees it; LPUTF8Str sends the text as UTF-8.
  /// </summary>
  [DllImport("CeeCore")]
  public static extern IntPtr new_Str([MarshalAs(UnmanagedType.LPUTF8Str)] string jarg1);

  [DllImport("CeeCore")]
  public static extern void delete_Str(HandleRef jarg1);

  [DllImport("CeeCore")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string Str_ToString(HandleRef jarg1);

  [DllImport("CeeCore")]
  public static extern IntPtr new_Vec3f(float jarg1, float jarg2, float jarg3);

  [DllImport("CeeCore")]
  public static extern void delete_Vec3f(HandleRef jarg1);

  [DllImport("CeeCore")]
  public static extern float Vec3f_x(HandleRef jarg1);

  [DllImport("CeeCore")]
  public static extern float Vec3f_y(HandleRef jarg1);

  [DllImport("CeeCore")]
  public static extern float Vec3f_z(HandleRef jarg1);

  [DllImport("CeeCore")]
  public static extern void delete_Vec3d(HandleRef jarg1);

  [DllImport("CeeCore")]
  public static extern double Vec3d_x(HandleRef jarg1);

  [DllImport("CeeCore")]
  public static extern double Vec3d_y(HandleRef jarg1);

  [DllImport("CeeCore")]
  public static extern double Vec3d_z(HandleRef jarg1);

  [DllImport("CeeCore")]
  public static extern IntPtr new_Mat4d();

  [DllImport("CeeCore")]
  public static extern void delete_Mat4d(HandleRef jarg1);

  /// <summary>
  /// Row and column are unsigned, so a negative index cannot be passed; the tests expect an index
  /// past 3 to come back as ArgumentOutOfRangeException through the callback.
  /// </summary>
  [DllImport("CeeCore")]
  public static extern double Mat4d_rowCol(HandleRef jarg1, uint jarg2, uint jarg3);

  [DllImport("CeeCore")]
  public static extern void Mat4d_setRowCol(HandleRef jarg1, uint jarg2, uint jarg3, double jarg4);
}

}
