// Stand-in for the missing rest of the control library: the public face of the tabbed MDI manager (a tab for each MDI child form).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabbedMdi
{
	/// <summary>
	/// Shows the MDI child forms of its MDI parent maximized, with a strip of tabs (one per child)
	/// above them; clicking a tab activates its form, and activating a form raises TabActivated.
	/// </summary>
	public partial class UltraTabbedMdiManager : UltraComponentControlManagerBase, ISupportInitialize
	{
		private Form mdiParent;
		private readonly Dictionary<Form, MdiTab> tabs = new Dictionary<Form, MdiTab>();
		private ToolStrip tabStrip;
		private MdiTab activeTab;
		private MdiTabSettings tabSettings;
		private MdiTabGroupSettings tabGroupSettings;

		/// <summary>Creates a manager.</summary>
		public UltraTabbedMdiManager() { }

		/// <summary>Creates a manager in a container.</summary>
		public UltraTabbedMdiManager(IContainer container) : this()
		{
			if (container != null)
				container.Add(this);
		}

		/// <summary>Raised when a tab's form becomes the active child.</summary>
		public event MdiTabEventHandler TabActivated;

		/// <summary>The MDI parent whose children get tabs.</summary>
		public Form MdiParent
		{
			get { return this.mdiParent; }
			set
			{
				if (this.mdiParent == value)
					return;
				if (this.mdiParent != null)
				{
					this.mdiParent.MdiChildActivate -= this.OnMdiChildActivate;
					if (this.tabStrip != null)
					{
						this.mdiParent.Controls.Remove(this.tabStrip);
						this.tabStrip.Dispose();
						this.tabStrip = null;
					}
				}
				this.mdiParent = value;
				if (value != null)
				{
					value.MdiChildActivate += this.OnMdiChildActivate;
					this.tabStrip = new ToolStrip();
					this.tabStrip.GripStyle = ToolStripGripStyle.Hidden;
					this.tabStrip.Dock = DockStyle.Top;
					this.tabStrip.Visible = false;
					value.Controls.Add(this.tabStrip);
				}
			}
		}

		private MdiTabGroupsCollection tabGroups;

		/// <summary>The top-level tab groups.</summary>
		public MdiTabGroupsCollection TabGroups { get { return this.tabGroups ?? (this.tabGroups = new MdiTabGroupsCollection(this, null)); } }

		/// <summary>Whether any tab group exists.</summary>
		public bool HasTabGroups { get { return this.tabGroups != null && this.tabGroups.Count > 0; } }

		/// <summary>Whether a tab group holds nested groups.</summary>
		internal bool HasNestedTabGroups
		{
			get
			{
				foreach (MdiTabGroup group in this.TabGroups.GetNestedTabGroups(false))
					if (group.HasTabGroups)
						return true;
				return false;
			}
		}

		/// <summary>Whether groups may be nested in groups.</summary>
		internal bool AllowNestedTabGroupsResolved { get { return this.AllowNestedTabGroups == DefaultableBoolean.True; } }

		/// <summary>Whether groups may be nested in groups.</summary>
		public DefaultableBoolean AllowNestedTabGroups { get; set; }

		/// <summary>How the top-level tab groups are laid out side by side.</summary>
		public Orientation Orientation { get; set; } = Orientation.Horizontal;

		/// <summary>The width of the splitters between tab groups.</summary>
		public int SplitterWidth { get; set; } = 4;

		/// <summary>The maximized tab group, or null.</summary>
		public MdiTabGroup MaximizedTabGroup { get; set; }

		/// <summary>What shows while a tab group is maximized.</summary>
		public MaximizedMdiTabGroupDisplayStyle MaximizedTabGroupDisplayStyle { get; set; }

		/// <summary>Whether a tab group is maximized.</summary>
		internal bool IsActiveTabGroupMaximized { get { return this.MaximizedTabGroup != null; } }

		/// <summary>Where the MDI client area starts within the MDI parent.</summary>
		internal Point MdiClientLocation
		{
			get
			{
				if (this.mdiParent != null)
					foreach (Control c in this.mdiParent.Controls)
						if (c is MdiClient)
							return c.Location;
				return Point.Empty;
			}
		}

		/// <summary>The pixels the groups of a parent (null: the top-level groups) share across their orientation.</summary>
		internal int CalculateCommonExtent(MdiTabGroup parent)
		{
			if (parent != null)
				return parent.Extent;
			Size size = Size.Empty;
			if (this.mdiParent != null)
				foreach (Control c in this.mdiParent.Controls)
					if (c is MdiClient)
						size = c.ClientSize;
			return this.Orientation == Orientation.Vertical ? size.Height : size.Width;
		}

		/// <summary>The tab of the active child, or null.</summary>
		public MdiTab ActiveTab { get { return this.activeTab; } }

		/// <summary>The size of the tab images.</summary>
		public Size ImageSize { get; set; }

		/// <summary>The border of the MDI client area.</summary>
		public MdiClientBorderStyle BorderStyle { get; set; }

		/// <summary>The settings of the tabs.</summary>
		public MdiTabSettings TabSettings { get { return this.tabSettings ?? (this.tabSettings = new MdiTabSettings()); } }

		/// <summary>The settings of the tab groups.</summary>
		public MdiTabGroupSettings TabGroupSettings { get { return this.tabGroupSettings ?? (this.tabGroupSettings = new MdiTabGroupSettings()); } }

		/// <summary>The tab of an MDI child form, or null if the form is no MDI child here.</summary>
		public MdiTab TabFromForm(Form form)
		{
			if (form == null || this.mdiParent == null || form.MdiParent != this.mdiParent)
				return null;
			MdiTab tab;
			if (!this.tabs.TryGetValue(form, out tab))
			{
				tab = new MdiTab(this, form);
				this.tabs[form] = tab;
				form.FormClosed += delegate { this.tabs.Remove(form); if (this.activeTab == tab) this.activeTab = null; this.RefreshTabs(); };
				form.TextChanged += delegate { this.RefreshTabs(); };
			}
			return tab;
		}

		private void OnMdiChildActivate(object sender, EventArgs e)
		{
			this.OnChildActivated(this.mdiParent.ActiveMdiChild);
		}

		/// <summary>Makes the tab of a form the active one and raises TabActivated.</summary>
		internal void OnChildActivated(Form form)
		{
			MdiTab tab = this.TabFromForm(form);
			if (tab != null && form.WindowState != FormWindowState.Maximized)
				form.WindowState = FormWindowState.Maximized;
			bool changed = tab != this.activeTab;
			this.activeTab = tab;
			this.RefreshTabs();
			if (changed && tab != null && this.TabActivated != null)
				this.TabActivated(this, new MdiTabEventArgs(tab));
		}

		private void RefreshTabs()
		{
			if (this.tabStrip == null || this.mdiParent == null)
				return;
			this.tabStrip.Items.Clear();
			foreach (Form child in this.mdiParent.MdiChildren)
			{
				MdiTab tab = this.TabFromForm(child);
				ToolStripButton button = new ToolStripButton(child.Text);
				button.Checked = tab == this.activeTab;
				button.Click += delegate { tab.Activate(); };
				this.tabStrip.Items.Add(button);
			}
			this.tabStrip.Visible = this.tabStrip.Items.Count > 0;
		}

		void ISupportInitialize.BeginInit() { }

		void ISupportInitialize.EndInit() { this.RefreshTabs(); }

		/// <summary>Lets go of the MDI parent.</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
				this.MdiParent = null;
			base.Dispose(disposing);
		}
	}
}
