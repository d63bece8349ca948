// Stand-in for the missing rest of the control library: members of UltraGridCardSettings that its callers use (generated scaffold, defaults only).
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
	/// Members of UltraGridCardSettings that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class UltraGridCardSettings
	{
		/// <summary>AllowLabelSizing (kept as set).</summary>
		internal bool AllowLabelSizing { get; set; }

		/// <summary>CaptionLines (kept as set).</summary>
		internal int CaptionLines { get; set; }

		/// <summary>MaxCardAreaCols (kept as set).</summary>
		internal sbyte MaxCardAreaCols { get; set; }

		/// <summary>MaxCardAreaRows (kept as set).</summary>
		internal sbyte MaxCardAreaRows { get; set; }

		/// <summary>ShowCaption (kept as set).</summary>
		internal bool ShowCaption { get; set; }

		/// <summary>StyleResolved (kept as set).</summary>
		internal CardStyle StyleResolved { get; set; }

		/// <summary>Width (kept as set).</summary>
		internal int Width { get; set; }
	}
}
