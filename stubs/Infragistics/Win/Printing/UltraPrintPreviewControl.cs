// Stand-in for the missing rest of the control library: a print preview control, a WinForms PrintPreviewControl.
using System.Windows.Forms;

namespace Infragistics.Win.Printing
{
	/// <summary>Shows the pages of a print document.</summary>
	public class UltraPrintPreviewControl : PrintPreviewControl
	{
		/// <summary>Builds the preview pages again.</summary>
		public void GeneratePreview(bool reloadDocument)
		{
			this.InvalidatePreview();
		}
	}
}
