/*
 * Declares the empty vtfx class in the library's namespace.
 */
namespace Ixrivex.NordeRa.VTFx {
public class vtfx {
}

}
