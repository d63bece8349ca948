// Stand-in for the missing rest of the control library: the settings of the navigation toolbar.
namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>The appearances of the navigation toolbar.</summary>
	public class NavigationToolbarSettings : ToolbarSettings
	{
		/// <summary>The back button.</summary>
		public Appearance BackButtonAppearance { get; set; }
		/// <summary>The back button under the mouse.</summary>
		public Appearance BackButtonHotTrackedAppearance { get; set; }
		/// <summary>The back button pressed.</summary>
		public Appearance BackButtonPressedAppearance { get; set; }
		/// <summary>The forward button.</summary>
		public Appearance ForwardButtonAppearance { get; set; }
		/// <summary>The forward button under the mouse.</summary>
		public Appearance ForwardButtonHotTrackedAppearance { get; set; }
		/// <summary>The forward button pressed.</summary>
		public Appearance ForwardButtonPressedAppearance { get; set; }
		/// <summary>The recent history button.</summary>
		public Appearance RecentHistoryButtonAppearance { get; set; }
		/// <summary>The recent history button under the mouse.</summary>
		public Appearance RecentHistoryButtonHotTrackedAppearance { get; set; }
		/// <summary>The recent history button pressed.</summary>
		public Appearance RecentHistoryButtonPressedAppearance { get; set; }
		/// <summary>The area of the buttons.</summary>
		public Appearance ButtonAreaAppearance { get; set; }
	}
}
