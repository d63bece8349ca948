// Stand-in for the missing rest of the control library: the progress bar control (also a grid column's editor).
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinProgressBar
{
	/// <summary>A progress bar (a Windows Forms progress bar) with the library's appearance.</summary>
	public class UltraProgressBar : ProgressBar, System.ComponentModel.ISupportInitialize
	{
		/// <summary>Starts the designer's initialization (nothing to defer).</summary>
		public void BeginInit() { }

		/// <summary>Ends the designer's initialization.</summary>
		public void EndInit() { }

		private AppearanceBase appearance;

		/// <summary>The appearance of the bar (kept as set).</summary>
		public AppearanceBase Appearance
		{
			get { return this.appearance ?? ( this.appearance = new Infragistics.Win.Appearance() ); }
			set { this.appearance = value; }
		}

		/// <summary>Gets or sets whether the bar fills continuously or in segments.</summary>
		public new ProgressBarStyle Style
		{
			get { return base.Style == System.Windows.Forms.ProgressBarStyle.Continuous ? ProgressBarStyle.Continuous : ProgressBarStyle.Default; }
			set { base.Style = value == ProgressBarStyle.Continuous ? System.Windows.Forms.ProgressBarStyle.Continuous : System.Windows.Forms.ProgressBarStyle.Blocks; }
		}
	}
}
