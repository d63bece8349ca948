// Stand-in for the missing rest of the control library: the saved form of a toolbars manager's layout (its toolbars).
using System;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>The saved form of a toolbars manager's layout: each toolbar's key, place and visibility.</summary>
	[Serializable]
	internal class UltraToolbarsStreamer
	{
		/// <summary>The saved toolbars.</summary>
		internal List<ToolbarState> Toolbars = new List<ToolbarState>();

		/// <summary>A saved toolbar.</summary>
		[Serializable]
		internal class ToolbarState
		{
			internal string Key;
			internal DockedPosition DockedPosition;
			internal int DockedRow;
			internal int DockedColumn;
			internal bool Visible;
		}
	}
}
