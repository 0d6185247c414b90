namespace Ixrivex.NordeRa.VTFx {
	/// <summary>
	/// Module class for the VTFx dll
	/// </summary>
	public class CeeVTFx_module {
	}
}
