// Stand-in for the missing rest of the control library: the dock manager's cache of values resolved from the application style.
namespace Infragistics.Win.UltraWinDock
{
	/// <summary>The dock manager's cache of values resolved from the application style.</summary>
	internal static class StyleUtils
	{
		/// <summary>
		/// Drops the values cached from the style. The stand-in caches none (each value is read from
		/// the settings when it is needed), so there is nothing to drop.
		/// </summary>
		internal static void DirtyCachedPropertyVals(UltraDockManager manager) { }
	}
}
