// Stand-in for the missing rest of the control library: the PDF viewer preferences.
namespace Infragistics.Documents.Report.Preferences.PDF
{
	/// <summary>How a viewer shows its window.</summary>
	public class ViewerPreferences
	{
		/// <summary>Hide the toolbar.</summary>
		public bool HideToolbar { get; set; }
		/// <summary>Hide the menu bar.</summary>
		public bool HideMenubar { get; set; }
		/// <summary>Hide the window controls.</summary>
		public bool HideWindowUI { get; set; }
		/// <summary>Fit the window.</summary>
		public bool FitWindow { get; set; }
		/// <summary>Center the window.</summary>
		public bool CenterWindow { get; set; }
	}
}
