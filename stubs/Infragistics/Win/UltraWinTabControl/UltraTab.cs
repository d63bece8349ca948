// Stand-in for the missing rest of the control library: a tab of the tab control, with a key, text and page.
using System;

namespace Infragistics.Win.UltraWinTabControl
{
	/// <summary>
	/// A tab: its <see cref="Text"/> is shown on the tab, its <see cref="TabPage"/> while it is selected.
	/// </summary>
	public class UltraTab
	{
		private string text = string.Empty;
		private bool visible = true;
		private bool enabled = true;
		private UltraTabPageControl tabPage;
		private AppearanceBase appearance;

		/// <summary>Creates a tab.</summary>
		public UltraTab() { }

		/// <summary>Creates a tab with a key and text.</summary>
		public UltraTab(string key, string text)
		{
			this.Key = key;
			this.text = text ?? string.Empty;
		}

		/// <summary>Gets the tab control the tab is on.</summary>
		public UltraTabControlBase TabControl { get; internal set; }

		/// <summary>Gets or sets the key.</summary>
		public string Key { get; set; }

		/// <summary>Gets or sets custom data.</summary>
		public object Tag { get; set; }

		/// <summary>Gets or sets the tooltip.</summary>
		public string ToolTipText
		{
			get { return this.TabPage != null ? this.TabPage.ToolTipText : this.toolTipText; }
			set { this.toolTipText = value; if (this.TabPage != null) this.TabPage.ToolTipText = value; }
		}
		private string toolTipText;

		/// <summary>Gets or sets the text shown on the tab.</summary>
		public string Text
		{
			get { return this.text; }
			set { this.text = value ?? string.Empty; if (this.tabPage != null) this.tabPage.Text = this.text; }
		}

		/// <summary>Gets or sets whether the tab is shown.</summary>
		public bool Visible
		{
			get { return this.visible; }
			set { this.visible = value; this.Refresh(); }
		}

		/// <summary>Gets or sets whether the tab's page can be used.</summary>
		public bool Enabled
		{
			get { return this.enabled; }
			set { this.enabled = value; if (this.tabPage != null) this.tabPage.Enabled = value; }
		}

		/// <summary>Gets or sets the appearance.</summary>
		public AppearanceBase Appearance
		{
			get { if (this.appearance == null) this.appearance = new Infragistics.Win.Appearance(); return this.appearance; }
			set { this.appearance = value; }
		}

		/// <summary>Gets or sets the page shown while the tab is selected.</summary>
		public UltraTabPageControl TabPage
		{
			get { return this.tabPage; }
			set
			{
				this.tabPage = value;
				if (value != null)
				{
					value.Tab = this;
					value.Text = this.text;
					value.Enabled = this.enabled;
				}
				this.Refresh();
			}
		}

		/// <summary>Gets the index of the tab in its collection.</summary>
		public int Index
		{
			get { return this.TabControl != null ? this.TabControl.Tabs.IndexOf(this) : -1; }
		}

		/// <summary>Gets whether the tab is the selected one.</summary>
		public bool Selected
		{
			get { return this.TabControl != null && this.TabControl.SelectedTab == this; }
		}

		/// <summary>Closes the tab: raises the tab control's TabClosed.</summary>
		public void Close()
		{
			if (this.TabControl != null)
				this.TabControl.OnTabClosed(this);
		}

		private void Refresh()
		{
			if (this.TabControl != null)
				this.TabControl.RefreshPages();
		}
	}
}
