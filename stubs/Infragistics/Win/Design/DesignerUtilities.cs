// Stand-in for the missing rest of the control library: helpers of the library's designer dialogs.
using System.Drawing;

namespace Infragistics.Win.Design
{
	/// <summary>Helpers of the designer dialogs.</summary>
	public static class DesignerUtilities
	{
		/// <summary>Gives an appearance the blue vertical gradient of Office 2003 headers.</summary>
		public static void ApplyOffice2003Gradient(AppearanceBase appearance)
		{
			if (appearance == null)
				return;
			appearance.BackColor = Color.FromArgb(227, 239, 255);
			appearance.BackColor2 = Color.FromArgb(135, 173, 228);
			appearance.BackGradientStyle = GradientStyle.Vertical;
		}

		/// <summary>Makes a preview label read its links relative to the editor's base URL.</summary>
		public static void InitializePreviewLabel(Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel label, Infragistics.Win.FormattedLinkLabel.FormattedLinkEditor editor)
		{
			if (label != null && editor != null)
				label.BaseURL = editor.BaseURL;
		}
	}
}
