// Stand-in for the missing rest of the control library: the arguments of a tree event (AfterNodeLayoutItemSpanResizeEventArgs).
using System;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>The arguments of a tree event.</summary>
	public class AfterNodeLayoutItemSpanResizeEventArgs : EventArgs
	{
	}
}
