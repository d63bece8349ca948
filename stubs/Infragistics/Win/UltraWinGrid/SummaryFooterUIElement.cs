// Stand-in for the missing rest of the control library: the grid element of the summary footer.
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
	/// The grid element of the summary footer.
	/// </summary>
	public partial class SummaryFooterUIElement : UIElement
	{
		/// <summary>Creates the element under its parent.</summary>
		public SummaryFooterUIElement( UIElement parent ) : base( parent )
		{
		}
	}
}
