// Stand-in for the missing rest of the control library: the layout of a column set's headers and cells.
using System;
using System.Drawing;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>The layout of a column set. The tree here shows no column headers, so the header area is empty.</summary>
	internal class ColumnSetLayoutManager
	{
		/// <summary>The size of the column headers shown above the nodes.</summary>
		internal Size HeaderAreaSize { get { return Size.Empty; } }
	}
}
