/*
 * Exposes native undefined-value constants as static read-only properties, each fetched from the
 * native side on every read, with any exception pending after the call thrown before the value is
 * returned.
 */
namespace Ixrivex.NordeRa {

public class CeeCore_module {

  public static int UNDEFINED_INT { get { int ret = CeeCore_modulePINVOKE.UNDEFINED_INT_get(); if (CeeCore_modulePINVOKE.SWIGPendingException.Pending) throw CeeCore_modulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

  public static double UNDEFINED_FLOAT_THRESHOLD { get { double ret = CeeCore_modulePINVOKE.UNDEFINED_FLOAT_THRESHOLD_get(); if (CeeCore_modulePINVOKE.SWIGPendingException.Pending) throw CeeCore_modulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

  /// <summary>
  /// A zero native pointer yields null rather than a Vec3d; otherwise the pointer is wrapped with
  /// false as the second constructor argument.
  /// </summary>
  public static Vec3d UNDEFINED_VECTOR { get { global::System.IntPtr cPtr = CeeCore_modulePINVOKE.UNDEFINED_VECTOR_get(); Vec3d ret = (cPtr == global::System.IntPtr.Zero) ? null : new Vec3d(cPtr, false); if (CeeCore_modulePINVOKE.SWIGPendingException.Pending) throw CeeCore_modulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

}

}
