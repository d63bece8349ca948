// Stand-in for the missing rest of the control library: grid enumeration UltraGridState (the states a key mapping requires or excludes).
using System;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>The states of the grid that a key mapping requires or excludes.</summary>
	[Flags]
	public enum UltraGridState : long
	{
		/// <summary>A cell is in edit mode.</summary>
		InEdit = 1,
	}
}
