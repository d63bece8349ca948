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
			this.Form.Activate();
			this.manager.OnChildActivated(this.Form);
		}

		/// <summary>Closes the tab's form.</summary>
		public void Close() { this.Form.Close(); }
	}
}
