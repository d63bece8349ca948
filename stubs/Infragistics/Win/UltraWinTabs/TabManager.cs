// Stand-in for the missing rest of the control library: the manager of a row of tabs (its size).
using System;
using System.Drawing;

namespace Infragistics.Win.UltraWinTabs
{
	/// <summary>The manager of a row of tabs: here it keeps the size of the tab area its owner gives it.</summary>
	public class TabManager
	{
		/// <summary>The size of the area the tabs take.</summary>
		public Size TabAreaSize { get; set; }
	}
}
