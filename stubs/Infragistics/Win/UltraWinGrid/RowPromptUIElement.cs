// Stand-in for the missing rest of the control library: the element of the prompt text shown in an add-row or filter row.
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
	/// The element of the prompt text shown in an add-row or filter row.
	/// </summary>
	public partial class RowPromptUIElement : UIElement
	{
		/// <summary>Creates the element under its parent.</summary>
		public RowPromptUIElement( UIElement parent ) : base( parent )
		{
		}
	}
}
