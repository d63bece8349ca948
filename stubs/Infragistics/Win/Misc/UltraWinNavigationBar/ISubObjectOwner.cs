// Stand-in for the missing rest of the control library: the owner of a navigation bar settings object (a location or the bar).
namespace Infragistics.Win.Misc.UltraWinNavigationBar
{
	/// <summary>The owner of a navigation bar settings object.</summary>
	public interface ISubObjectOwner
	{
		/// <summary>The navigation bar the owner belongs to; null if none.</summary>
		UltraNavigationBar NavigationBar { get; }

		/// <summary>Drops the cached sizes of the location text buttons.</summary>
		void DirtyLocationTextButtonMetrics();
	}
}
