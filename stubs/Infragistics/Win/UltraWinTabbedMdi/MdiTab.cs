// Stand-in for the missing rest of the control library: the tab of an MDI child form.
namespace Infragistics.Win.UltraWinTabbedMdi
{
	/// <summary>The tab of an MDI child form.</summary>
	public class MdiTab
	{
		private readonly UltraTabbedMdiManager manager;

		internal MdiTab(UltraTabbedMdiManager manager, System.Windows.Forms.Form form)
		{
			this.manager = manager;
			this.Form = form;
		}

		/// <summary>The form of the tab.</summary>
		public System.Windows.Forms.Form Form { get; private set; }

		/// <summary>The caption of the tab (the form's text).</summary>
		public string Text { get { return this.Form.Text; } }

		/// <summary>Any object kept with the tab.</summary>
		public object Tag { get; set; }

		/// <summary>The manager of the tab.</summary>
		public UltraTabbedMdiManager Manager { get { return this.manager; } }

		/// <summary>Whether the tab's form is the active MDI child.</summary>
		public bool IsFormActive { get { return this.manager.ActiveTab == this; } }

		/// <summary>Activates the tab's form.</summary>
		public void Activate()
		{
			if (!this.Form.IsHandleCreated)
				this.manager.PendingActiveTab = this;
			this.Form.Activate();
			this.manager.OnChildActivated(this.Form);
		}

		/// <summary>Closes the tab's form.</summary>
		public void Close() { this.Form.Close(); }

		private MdiTabSettings settings;
		private System.Windows.Forms.FormWindowState savedWindowState;
		private bool savedControlBox;

		/// <summary>The group that shows the tab, or null while the tab is hidden.</summary>
		public MdiTabGroup TabGroup { get; internal set; }

		/// <summary>The settings of the tab.</summary>
		public MdiTabSettings Settings { get { return this.settings ?? (this.settings = new MdiTabSettings()); } }

		/// <summary>The settings of the tab, where unset taken from the manager's and then the defaults.</summary>
		public MdiTabSettingsResolved SettingsResolved { get { return new MdiTabSettingsResolved(this.settings, this.manager.TabSettings); } }

		/// <summary>Whether the form shows itself as a tab its own way.</summary>
		internal bool IsCustomTab { get { return this.Form is ICustomMdiTab; } }

		/// <summary>The form as a custom tab, or null.</summary>
		internal ICustomMdiTab CustomMdiTab { get { return this.Form as ICustomMdiTab; } }

		/// <summary>Whether the form's own settings were saved and the tab's applied.</summary>
		internal bool IsFormInitialized { get; private set; }

		/// <summary>Whether the form shows.</summary>
		internal bool IsFormVisible { get { return !this.Form.IsDisposed && this.Form.Visible; } }

		/// <summary>Saves the form's own window state and control box, and shows it maximized without them.</summary>
		internal void InitializeFormSettings()
		{
			if (!this.IsFormInitialized)
			{
				this.savedWindowState = this.Form.WindowState;
				this.savedControlBox = this.Form.ControlBox;
			}
			this.IsFormInitialized = true;
			if (this.Form.WindowState != System.Windows.Forms.FormWindowState.Maximized)
				this.Form.WindowState = System.Windows.Forms.FormWindowState.Maximized;
		}

		/// <summary>Puts back the window state and control box the form had before it became a tab.</summary>
		internal void RestoreTabFormSettings()
		{
			if (!this.IsFormInitialized || this.Form.IsDisposed)
				return;
			this.Form.ControlBox = this.savedControlBox;
			this.Form.WindowState = this.savedWindowState;
			this.IsFormInitialized = false;
		}
	}
}
