// Stand-in for the missing rest of the control library: helpers of the desktop alert windows.
namespace Infragistics.Win.Misc.UltraWinDesktopAlert
{
	/// <summary>Helpers of the desktop alert windows.</summary>
	internal static class DesktopAlertUtilities
	{
		/// <summary>Wraps a text in a link element (unless it already holds one).</summary>
		public static string TextToLink(string text)
		{
			if (string.IsNullOrEmpty(text) || text.IndexOf("<a ", System.StringComparison.OrdinalIgnoreCase) >= 0)
				return text;
			return "<a href=\"#\">" + text + "</a>";
		}
	}
}
