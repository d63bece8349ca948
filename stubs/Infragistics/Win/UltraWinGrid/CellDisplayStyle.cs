// Stand-in for the missing rest of the control library: the values of cell display style.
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
	/// The values of cell display style.
	/// </summary>
	public enum CellDisplayStyle
	{
		/// <summary>FullEditorDisplay.</summary>
		FullEditorDisplay,
		/// <summary>PlainText.</summary>
		PlainText,
		/// <summary>The cell's text, formatted by the column.</summary>
		FormattedText,
	}
}
