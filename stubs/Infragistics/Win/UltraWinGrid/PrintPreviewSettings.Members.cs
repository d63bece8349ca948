// Stand-in for the missing rest of the control library: members of PrintPreviewSettings that its callers use (generated scaffold, defaults only).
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
	/// Members of PrintPreviewSettings that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class PrintPreviewSettings
	{
		/// <summary>DialogCaption (kept as set).</summary>
		internal string DialogCaption { get; set; }

		/// <summary>DialogHeight (kept as set).</summary>
		internal int DialogHeight { get; set; }

		/// <summary>DialogIcon (kept as set).</summary>
		internal System.Drawing.Icon DialogIcon { get; set; }

		/// <summary>DialogLeft (kept as set).</summary>
		internal int DialogLeft { get; set; }

		/// <summary>DialogTop (kept as set).</summary>
		internal int DialogTop { get; set; }

		/// <summary>DialogWidth (kept as set).</summary>
		internal int DialogWidth { get; set; }

		/// <summary>Zoom (kept as set).</summary>
		internal double Zoom { get; set; }
	}
}
