// Stand-in for the missing rest of the control library: which key message the tree is handling.
using System;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>The key message being passed on to the tree.</summary>
	[Flags]
	public enum KeyMessageType
	{
		/// <summary>None.</summary>
		None = 0,
		/// <summary>A key went down.</summary>
		KeyDown = 1,
		/// <summary>A character was typed.</summary>
		KeyPress = 2,
		/// <summary>A key went up.</summary>
		KeyUp = 4
	}
}
