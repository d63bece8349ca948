// Stand-in for the missing rest of the control library: the settings of a toolbar or of all toolbars of a manager.
namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>The settings of a toolbar, a popup menu, or all toolbars of a manager.</summary>
	public class ToolbarSettings
	{
		/// <summary>Whether the user may customize the toolbar.</summary>
		public DefaultableBoolean AllowCustomize { get; set; }
		/// <summary>Whether the toolbar may float.</summary>
		public DefaultableBoolean AllowFloating { get; set; }
		/// <summary>Whether the toolbar may be hidden.</summary>
		public DefaultableBoolean AllowHiding { get; set; }
		/// <summary>Whether the toolbar may dock at the top.</summary>
		public DefaultableBoolean AllowDockTop { get; set; }
		/// <summary>Whether the toolbar may dock at the bottom.</summary>
		public DefaultableBoolean AllowDockBottom { get; set; }
		/// <summary>Whether the toolbar may dock at the left.</summary>
		public DefaultableBoolean AllowDockLeft { get; set; }
		/// <summary>Whether the toolbar may dock at the right.</summary>
		public DefaultableBoolean AllowDockRight { get; set; }
		/// <summary>Whether the toolbar fills its row.</summary>
		public DefaultableBoolean FillEntireRow { get; set; }
		/// <summary>Whether the toolbar uses large images.</summary>
		public DefaultableBoolean UseLargeImages { get; set; }
		/// <summary>The grab handle of the toolbar.</summary>
		public GrabHandleStyle GrabHandleStyle { get; set; }
		/// <summary>How the tools show their image and caption.</summary>
		public ToolDisplayStyle ToolDisplayStyle { get; set; }
		/// <summary>The border of the docked toolbar.</summary>
		public UIElementBorderStyle BorderStyleDocked { get; set; }
		/// <summary>The appearance of the toolbar.</summary>
		public Appearance Appearance { get; set; }
		/// <summary>The appearance of the tools.</summary>
		public Appearance ToolAppearance { get; set; }
		/// <summary>The space between tools, -1 for the default.</summary>
		public int ToolSpacing { get; set; } = -1;
		/// <summary>The space between tools as used.</summary>
		public int ToolSpacingResolved { get { return this.ToolSpacing < 0 ? 0 : this.ToolSpacing; } }
		/// <summary>The padding at the left.</summary>
		public int PaddingLeft { get; set; }
		/// <summary>The padding at the right.</summary>
		public int PaddingRight { get; set; }
		/// <summary>The padding at the top.</summary>
		public int PaddingTop { get; set; }
		/// <summary>The padding at the bottom.</summary>
		public int PaddingBottom { get; set; }
	}
}
