// Stand-in for the missing rest of the control library: the base of the tab control and tab strip, a WinForms TabControl over UltraTabs.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinTabControl
{
	/// <summary>
	/// A tab control whose tabs are <see cref="UltraTab"/>s; the shared controls are moved onto the
	/// selected page, so they show on every tab.
	/// </summary>
	public abstract class UltraTabControlBase : TabControl, ISupportInitialize
	{
		private readonly UltraTabsCollection tabs;
		private readonly List<Control> sharedControls = new List<Control>();
		private readonly Dictionary<UltraTab, UltraTabPageControl> stripPages = new Dictionary<UltraTab, UltraTabPageControl>();
		private UltraTabSharedControlsPage sharedControlsPage;
		private UltraTab lastSelected;
		private bool refreshing;
		private AppearanceBase appearance;
		private TabOrientation tabOrientation;
		private UltraTabControlStyle style;

		/// <summary>Creates a tab control.</summary>
		protected UltraTabControlBase()
		{
			this.tabs = new UltraTabsCollection(this);
		}

		/// <summary>Raised when the selected tab has changed.</summary>
		public event SelectedTabChangedEventHandler SelectedTabChanged;

		/// <summary>Raised when the active tab has changed.</summary>
		public event ActiveTabChangedEventHandler ActiveTabChanged;

		/// <summary>Raised when a tab has been closed.</summary>
		public event TabClosedEventHandler TabClosed;

		/// <summary>Raised when the mouse enters an element.</summary>
		public event UIElementEventHandler MouseEnterElement;

		/// <summary>Gets the tabs.</summary>
		public UltraTabsCollection Tabs { get { return this.tabs; } }

		/// <summary>Gets the tabs that are shown.</summary>
		public System.Collections.Generic.List<UltraTab> VisibleTabs
		{
			get
			{
				List<UltraTab> visible = new List<UltraTab>();
				foreach (UltraTab tab in this.tabs)
					if (tab.Visible)
						visible.Add(tab);
				return visible;
			}
		}

		/// <summary>Gets the controls shown on every tab.</summary>
		public SharedControlsCollection SharedControls { get { return new SharedControlsCollection(this); } }

		/// <summary>Gets or sets the page that holds the controls shown on every tab.</summary>
		public UltraTabSharedControlsPage SharedControlsPage
		{
			get { return this.sharedControlsPage; }
			set { this.sharedControlsPage = value; this.RefreshPages(); }
		}

		/// <summary>Gets or sets the selected tab.</summary>
		public new UltraTab SelectedTab
		{
			get
			{
				UltraTabPageControl page = base.SelectedTab as UltraTabPageControl;
				return page != null ? page.Tab : null;
			}
			set
			{
				if (value == null)
					return;
				TabPage page = this.PageOf(value);
				if (page != null && this.TabPages.Contains(page))
					base.SelectedTab = page;
			}
		}

		/// <summary>Gets or sets the active tab (the selected one).</summary>
		public UltraTab ActiveTab
		{
			get { return this.SelectedTab; }
			set { this.SelectedTab = value; }
		}

		/// <summary>Gets or sets the appearance.</summary>
		public new AppearanceBase Appearance
		{
			get { if (this.appearance == null) this.appearance = new Infragistics.Win.Appearance(); return this.appearance; }
			set { this.appearance = value; }
		}

		/// <summary>Gets or sets the style; the wizard style shows no tabs.</summary>
		public UltraTabControlStyle Style
		{
			get { return this.style; }
			set
			{
				this.style = value;
				if (value == UltraTabControlStyle.Wizard)
				{
					this.SizeMode = TabSizeMode.Fixed;
					this.ItemSize = new Size(0, 1);
					base.Appearance = TabAppearance.FlatButtons;
				}
			}
		}

		/// <summary>Gets or sets where the tabs are placed.</summary>
		public TabOrientation TabOrientation
		{
			get { return this.tabOrientation; }
			set
			{
				this.tabOrientation = value;
				switch (value)
				{
					case TabOrientation.BottomLeft: case TabOrientation.BottomRight: this.Alignment = TabAlignment.Bottom; break;
					case TabOrientation.LeftTop: case TabOrientation.LeftBottom: this.Alignment = TabAlignment.Left; break;
					case TabOrientation.RightTop: case TabOrientation.RightBottom: this.Alignment = TabAlignment.Right; break;
					default: this.Alignment = TabAlignment.Top; break;
				}
			}
		}

		/// <summary>Gets or sets the size of tab images.</summary>
		public Size ImageSize { get; set; }

		/// <summary>Gets or sets the most rows of tabs shown.</summary>
		public int MaxVisibleTabRows { get; set; }

		/// <summary>Gets or sets the style of the scroll buttons.</summary>
		public UIElementButtonStyle ScrollButtonStyle { get; set; }

		/// <summary>Gets or sets the space before the first tab.</summary>
		public DefaultableInteger SpaceBeforeTabs { get; set; } = DefaultableInteger.Default;

		/// <summary>Gets or sets how the tabs are laid out.</summary>
		public TabLayoutStyle TabLayoutStyle
		{
			get { return this.tabLayoutStyle; }
			set { this.tabLayoutStyle = value; this.Multiline = value == TabLayoutStyle.MultiRowAutoSize || value == TabLayoutStyle.MultiRowSizeToFit; }
		}
		private TabLayoutStyle tabLayoutStyle;

		/// <summary>Gets or sets the padding inside the tabs.</summary>
		public Size TabPadding
		{
			get { return new Size(this.Padding.X, this.Padding.Y); }
			set { this.Padding = new Point(value.Width, value.Height); }
		}

		/// <summary>Gets or sets the orientation of the tab text.</summary>
		public TextOrientation TextOrientation { get; set; }

		/// <summary>Gets or sets whether tabs can be moved.</summary>
		public bool AllowTabMoving { get; set; }

		/// <summary>Gets or sets where the close button is placed.</summary>
		public TabCloseButtonLocation CloseButtonLocation { get; set; }

		/// <summary>Gets or sets where a close button sits on a tab.</summary>
		public TabCloseButtonAlignment TabCloseButtonAlignment { get; set; }

		/// <summary>Gets or sets when a tab's close button is shown.</summary>
		public TabCloseButtonVisibility TabCloseButtonVisibility { get; set; }

		/// <summary>Gets or sets the appearance of the tab list button.</summary>
		public AppearanceBase TabListButtonAppearance { get; set; }

		/// <summary>Gets or sets how many tabs are in a row.</summary>
		public int TabsPerRow { get; set; }

		/// <summary>Gets or sets the name of the style library.</summary>
		public string StyleLibraryName { get; set; } = string.Empty;

		/// <summary>The page of a tab: its own page, or one made for a tab of a tab strip.</summary>
		internal TabPage PageOf(UltraTab tab)
		{
			if (tab.TabPage != null)
				return tab.TabPage;
			UltraTabPageControl page;
			if (!this.stripPages.TryGetValue(tab, out page))
			{
				page = new UltraTabPageControl();
				page.Tab = tab;
				this.stripPages[tab] = page;
			}
			page.Text = tab.Text;
			return page;
		}

		/// <summary>Shows the pages of the visible tabs, in order, and moves the shared controls onto the selected one.</summary>
		internal void RefreshPages()
		{
			if (this.refreshing)
				return;
			this.refreshing = true;
			try
			{
				UltraTab selected = this.SelectedTab;
				if (this.sharedControlsPage != null)
					foreach (Control c in this.sharedControlsPage.Controls)
						if (!this.sharedControls.Contains(c))
							this.sharedControls.Add(c);
				List<TabPage> wanted = new List<TabPage>();
				foreach (UltraTab tab in this.tabs)
					if (tab.Visible)
						wanted.Add(this.PageOf(tab));
				// With no tabs the shared controls still show, on the shared controls page itself.
				if (wanted.Count == 0 && this.sharedControlsPage != null)
					wanted.Add(this.sharedControlsPage);
				bool same = wanted.Count == this.TabPages.Count;
				for (int i = 0; same && i < wanted.Count; i++)
					same = this.TabPages[i] == wanted[i];
				if (!same)
				{
					this.SuspendLayout();
					// No tab is selected while the pages go: the focus leaving a page that goes must find no selected tab without its page.
					this.SelectedIndex = -1;
					this.TabPages.Clear();
					this.TabPages.AddRange(wanted.ToArray());
					this.ResumeLayout();
					if (selected != null && selected.Visible && this.tabs.IndexOf(selected) >= 0)
						this.SelectedTab = selected;
				}
			}
			finally
			{
				this.refreshing = false;
			}
			this.MoveSharedControls();
			this.RaiseSelectionEvents();
		}

		private void MoveSharedControls()
		{
			TabPage page = base.SelectedTab;
			if (page == null)
				return;
			foreach (Control c in this.sharedControls)
				// a shared control that another container took over (a toolbar hosting it) stays there
				if (c.Parent != page && (c.Parent == null || c.Parent is TabPage))
					c.Parent = page;
		}

		/// <summary>Adds a control shown on every tab.</summary>
		internal void AddSharedControl(Control control)
		{
			if (!this.sharedControls.Contains(control))
				this.sharedControls.Add(control);
			this.MoveSharedControls();
		}

		/// <summary>Raises TabClosed for a tab.</summary>
		internal void OnTabClosed(UltraTab tab)
		{
			if (this.TabClosed != null)
				this.TabClosed(this, new TabClosedEventArgs(tab));
		}

		/// <summary>Moves the shared controls and raises the selection events.</summary>
		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			if (this.refreshing)
				return;
			this.MoveSharedControls();
			this.RaiseSelectionEvents();
		}

		private void RaiseSelectionEvents()
		{
			UltraTab current = this.SelectedTab;
			if (current == this.lastSelected)
				return;
			UltraTab previous = this.lastSelected;
			this.lastSelected = current;
			if (this.ActiveTabChanged != null)
				this.ActiveTabChanged(this, new ActiveTabChangedEventArgs(previous, current));
			if (this.SelectedTabChanged != null)
				this.SelectedTabChanged(this, new SelectedTabChangedEventArgs(previous, current));
		}

		/// <summary>Shows the tab pages once the control is created.</summary>
		protected override void OnCreateControl()
		{
			this.RefreshPages();
			base.OnCreateControl();
		}

		/// <summary>Starts initialization.</summary>
		public void BeginInit() { }

		/// <summary>Ends initialization: shows the tab pages.</summary>
		public void EndInit() { this.RefreshPages(); }
	}
}
