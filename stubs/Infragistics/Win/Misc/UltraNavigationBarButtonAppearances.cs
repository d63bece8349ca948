// Stand-in for the missing rest of the control library: the button appearances of a navigation bar location.
using System.Runtime.Serialization;
using Infragistics.Win.Misc.UltraWinNavigationBar;

namespace Infragistics.Win.Misc
{
	/// <summary>The normal, hot-track and pressed appearances of a location's buttons.</summary>
	public class UltraNavigationBarButtonAppearances : ButtonAppearancesBase
	{
		internal UltraNavigationBarButtonAppearances(ISubObjectOwner owner) : base(owner) { }

		/// <summary>Constructor used during deserialization.</summary>
		protected UltraNavigationBarButtonAppearances(SerializationInfo info, StreamingContext context) : base(info, context) { }

		internal override NavigationBarPropertyIds AppearancePropId { get { return NavigationBarPropertyIds.Appearance; } }
		internal override NavigationBarPropertyIds HotTrackAppearancePropId { get { return NavigationBarPropertyIds.HotTrackAppearance; } }
		internal override NavigationBarPropertyIds PressedAppearancePropId { get { return NavigationBarPropertyIds.PressedAppearance; } }
	}
}
