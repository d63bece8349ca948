// Stand-in for the missing rest of the control library: the viewer preferences of a PDF document.
namespace Infragistics.Documents.PDF
{
	/// <summary>How a viewer shows its window for the document.</summary>
	public interface IViewerPreferences
	{
		/// <summary>Hide the toolbar.</summary>
		bool HideToolbar { get; set; }
		/// <summary>Hide the menu bar.</summary>
		bool HideMenubar { get; set; }
		/// <summary>Hide the window controls.</summary>
		bool HideWindowUI { get; set; }
		/// <summary>Size the window to the first page.</summary>
		bool FitWindow { get; set; }
		/// <summary>Center the window.</summary>
		bool CenterWindow { get; set; }
	}
}
