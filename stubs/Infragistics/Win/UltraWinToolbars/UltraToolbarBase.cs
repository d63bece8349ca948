// Stand-in for the missing rest of the control library: the base of toolbars.
namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>The base of toolbars: a key, a caption and tools.</summary>
	public abstract class UltraToolbarBase
	{
		private ToolsCollection tools;
		private ToolbarSettings settings;
		private bool visible = true;
		internal UltraToolbarsManager manager;

		/// <summary>Creates a toolbar with a key.</summary>
		protected UltraToolbarBase(string key)
		{
			this.Key = key;
			this.Text = key;
		}

		/// <summary>The key of the toolbar.</summary>
		public string Key { get; set; }

		/// <summary>The caption of the toolbar.</summary>
		public string Text { get; set; }

		/// <summary>Any object kept with the toolbar.</summary>
		public object Tag { get; set; }

		/// <summary>The tools on the toolbar.</summary>
		public ToolsCollection Tools
		{
			get
			{
				if (this.tools == null)
					this.tools = new ToolsCollection(this);
				return this.tools;
			}
		}

		/// <summary>The tools on the toolbar that were not merged in from elsewhere.</summary>
		public ToolsCollection NonInheritedTools { get { return this.Tools; } }

		/// <summary>The settings of the toolbar.</summary>
		public ToolbarSettings Settings
		{
			get
			{
				if (this.settings == null)
					this.settings = new ToolbarSettings();
				return this.settings;
			}
		}

		/// <summary>Shares another toolbar's settings.</summary>
		internal void InternalSetSettings(ToolbarSettings settings) { this.settings = settings; }

		/// <summary>The element that draws the toolbar; the stand-in's toolbars draw as tool strips, so null.</summary>
		internal UIElement UIElement { get { return null; } }

		/// <summary>The settings as they apply.</summary>
		public ToolbarSettings SettingsResolved { get { return this.Settings; } }

		/// <summary>Whether the toolbar is shown.</summary>
		public bool Visible
		{
			get { return this.visible; }
			set
			{
				this.visible = value;
				if (this.manager != null)
					this.manager.DirtyToolbars();
			}
		}

		/// <summary>Whether the toolbar uses large images.</summary>
		internal bool UseLargeImagesResolved { get { return this.Settings.UseLargeImages == DefaultableBoolean.True; } }

		/// <summary>The toolbars manager that holds the toolbar.</summary>
		public UltraToolbarsManager ToolbarsManager { get { return this.manager; } }

		/// <summary>The key of the toolbar.</summary>
		public override string ToString() { return this.Key; }
	}
}
