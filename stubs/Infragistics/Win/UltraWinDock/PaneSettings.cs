// Stand-in for the missing rest of the control library: the settings of a pane.
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>The settings of a pane (or the defaults of all panes).</summary>
	public class PaneSettings : SubObjectBase
	{
		private Appearance appearance;

		/// <summary>Whether the pane may be closed.</summary>
		public DefaultableBoolean AllowClose { get; set; }
		/// <summary>Whether the pane may be minimized.</summary>
		public DefaultableBoolean AllowMinimize { get; set; }
		/// <summary>Whether the pane may float.</summary>
		public DefaultableBoolean AllowFloating { get; set; }
		/// <summary>Whether the pane may be pinned.</summary>
		public DefaultableBoolean AllowPin { get; set; }
		/// <summary>The padding at the left.</summary>
		public int PaddingLeft { get; set; }
		/// <summary>The padding at the right.</summary>
		public int PaddingRight { get; set; }
		/// <summary>The padding at the top.</summary>
		public int PaddingTop { get; set; }
		/// <summary>The padding at the bottom.</summary>
		public int PaddingBottom { get; set; }
		/// <summary>The appearance of the pane.</summary>
		public Appearance Appearance { get { return this.appearance ?? (this.appearance = new Appearance()); } set { this.appearance = value; } }
	}
}
