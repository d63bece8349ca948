// Stand-in for the missing rest of the control library: a status bar, a WinForms StatusStrip of panels.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinStatusBar
{
	/// <summary>
	/// A status strip whose items show the <see cref="Panels"/>.
	/// </summary>
	public class UltraStatusBar : StatusStrip, ISupportInitialize
	{
		private readonly UltraStatusPanelsCollection panels;
		private DefaultableBoolean sizeGripVisible;
		private UIElementMargins padding;

		/// <summary>Creates a status bar.</summary>
		public UltraStatusBar()
		{
			this.panels = new UltraStatusPanelsCollection(this);
		}

		/// <summary>Gets the panels.</summary>
		public UltraStatusPanelsCollection Panels { get { return this.panels; } }

		/// <summary>Gets or sets whether the size grip is shown.</summary>
		public DefaultableBoolean SizeGripVisible
		{
			get { return this.sizeGripVisible; }
			set { this.sizeGripVisible = value; this.SizingGrip = value != DefaultableBoolean.False; }
		}

		/// <summary>Gets or sets the margins around the panels.</summary>
		public new UIElementMargins Padding
		{
			get { return this.padding; }
			set
			{
				this.padding = value;
				if (value != null)
					base.Padding = new System.Windows.Forms.Padding(value.Left, value.Top, value.Right, value.Bottom);
			}
		}

		/// <summary>Gets or sets the name of the style library.</summary>
		public string StyleLibraryName { get; set; } = string.Empty;

		/// <summary>Shows the panels' items.</summary>
		internal void RefreshPanels()
		{
			this.SuspendLayout();
			this.Items.Clear();
			foreach (UltraStatusPanel panel in this.panels)
				this.Items.Add(panel.Item);
			this.ResumeLayout();
		}

		/// <summary>Starts initialization.</summary>
		public void BeginInit() { }

		/// <summary>Ends initialization.</summary>
		public void EndInit() { this.RefreshPanels(); }
	}
}
