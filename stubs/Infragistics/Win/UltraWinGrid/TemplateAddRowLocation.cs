// Stand-in for the missing rest of the control library: the values of template add row location.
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
	/// The values of template add row location.
	/// </summary>
	public enum TemplateAddRowLocation
	{
		/// <summary>Bottom.</summary>
		Bottom,
		/// <summary>None.</summary>
		None,
		/// <summary>Top.</summary>
		Top,
	}
}
