// Stand-in for the missing rest of the control library: the paint messages of an MDI parent the toolbars manager tracks.
using System;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>The paint messages of an MDI parent the toolbars manager tracks.</summary>
	[Flags]
	internal enum WmPaintEvents
	{
		/// <summary>None.</summary>
		None = 0,
		/// <summary>WM_ERASEBKGND was seen.</summary>
		WM_ERASEBKGND = 1,
		/// <summary>WM_PAINT was seen.</summary>
		WM_PAINT = 2,
	}
}
