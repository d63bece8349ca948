// Stand-in for the missing rest of the control library: the visual styles of the tab control.
namespace Infragistics.Win.UltraWinTabControl
{
	/// <summary>The visual styles of the tab control.</summary>
	public enum UltraTabControlStyle
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>Flat Windows XP tabs.</summary>
		WindowsXPFlat,
		/// <summary>Office 2003 tabs.</summary>
		Office2003,
		/// <summary>OneNote tabs.</summary>
		OneNote,
		/// <summary>Visual Studio tabs.</summary>
		VisualStudio,
		/// <summary>Visual Studio 2005 tabs.</summary>
		VisualStudio2005,
		/// <summary>Visual Studio 2005 dock tabs.</summary>
		VisualStudio2005Dock,
		/// <summary>Excel tabs.</summary>
		Excel,
		/// <summary>Advanced Excel tabs.</summary>
		ExcelAdvanced,
		/// <summary>A wizard: no tabs are shown.</summary>
		Wizard,
	}
}
