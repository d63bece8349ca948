// Stand-in for the missing rest of the control library: the values of label position.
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
	/// The values of label position.
	/// </summary>
	public enum LabelPosition
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>Bottom.</summary>
		Bottom,
		/// <summary>LabelOnly.</summary>
		LabelOnly,
		/// <summary>Left.</summary>
		Left,
		/// <summary>None.</summary>
		None,
		/// <summary>Right.</summary>
		Right,
		/// <summary>Top.</summary>
		Top,
	}
}
