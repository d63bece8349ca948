// Stand-in for the missing rest of the control library: a panel, a WinForms Panel whose client area is itself.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// A panel; child controls go into its <see cref="ClientArea"/>.
	/// </summary>
	public class UltraPanel : Panel, System.ComponentModel.ISupportInitialize
	{
		private AppearanceBase appearance;

		/// <summary>Gets or sets the appearance; its colours are applied to the panel.</summary>
		public AppearanceBase Appearance
		{
			get { if (this.appearance == null) ControlAppearance.Bind(this, ref this.appearance, new Infragistics.Win.Appearance()); return this.appearance; }
			set { ControlAppearance.Bind(this, ref this.appearance, value); }
		}

		/// <summary>Gets the area that holds the child controls (the panel itself).</summary>
		public Panel ClientArea
		{
			get { return this; }
		}

		/// <summary>Gets or sets whether application styling is used.</summary>
		public bool UseAppStyling { get; set; } = true;

		/// <summary>Applies the appearance's colours when the panel is created.</summary>
		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			if (this.appearance != null)
				ControlAppearance.Apply(this, this.appearance);
		}

		/// <summary>Starts initialization.</summary>
		public void BeginInit() { }

		/// <summary>Ends initialization.</summary>
		public void EndInit() { }
	}
}
