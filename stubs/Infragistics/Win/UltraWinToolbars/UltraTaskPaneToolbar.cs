// Stand-in for the missing rest of the control library: a toolbar shown as a task pane (a header and its content).
namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>A toolbar shown as a task pane: a header toolbar and the settings of its navigation menu.</summary>
	public class UltraTaskPaneToolbar : UltraToolbar
	{
		private UltraToolbar headerToolbar;
		private ToolbarSettings navigationMenuSettings;

		/// <summary>Creates a task pane toolbar.</summary>
		public UltraTaskPaneToolbar(string key) : base(key) { }

		/// <summary>The toolbar of the pane's header (made on first use).</summary>
		public UltraToolbar HeaderToolbar
		{
			get
			{
				if (this.headerToolbar == null)
				{
					this.headerToolbar = new UltraToolbar(this.Key + "_header");
					this.headerToolbar.OwningTaskPaneToolbar = this;
				}
				return this.headerToolbar;
			}
		}

		/// <summary>The settings of the pane's navigation menu.</summary>
		public ToolbarSettings NavigationMenuSettings { get { return this.navigationMenuSettings ?? (this.navigationMenuSettings = new ToolbarSettings()); } }

		/// <summary>Shares another pane's navigation menu settings (an MDI merge copy).</summary>
		internal void InternalSetNavigationMenuSettings(ToolbarSettings settings) { this.navigationMenuSettings = settings; }
	}
}
