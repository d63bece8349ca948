// Stand-in for the missing rest of the control library: members of LayoutContainerHelper that its callers use (generated scaffold, defaults only).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// Members of LayoutContainerHelper that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class LayoutContainerHelper
	{
		/// <summary>GetContainerRectHelper.</summary>
		internal static Rectangle GetContainerRectHelper( UltraGridBand band, Rectangle rect, UIElementBorderStyle outerBorderStyle, UIElementBorderStyle itemBorderStyle )
		{
			// The items draw their own borders; the container keeps the whole area.
			return rect;
		}
	}
}
