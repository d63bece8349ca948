// Stand-in for the missing rest of the control library: members of LogicalPageLayoutInfo that its callers use (generated scaffold, defaults only).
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
	/// Members of LogicalPageLayoutInfo that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class LogicalPageLayoutInfo
	{
		/// <summary>ClipRowBehavior (kept as set).</summary>
		internal ClipRowBehavior ClipRowBehavior { get; set; }

		/// <summary>ClippingOverride (kept as set).</summary>
		internal ClippingOverride ClippingOverride { get; set; }

		/// <summary>ColumnClipMode (kept as set).</summary>
		internal ColumnClipMode ColumnClipMode { get; set; }

		/// <summary>Copy.</summary>
		internal LogicalPageLayoutInfo Copy(  )
		{
			return default( LogicalPageLayoutInfo );
		}

		/// <summary>FitWidthToPages (kept as set).</summary>
		internal int FitWidthToPages { get; set; }

		/// <summary>HasAppearanceChanged (kept as set).</summary>
		internal bool HasAppearanceChanged { get; set; }

		/// <summary>HasPageFooterAppearanceBeenModified (kept as set).</summary>
		internal bool HasPageFooterAppearanceBeenModified { get; set; }

		/// <summary>HasPageHeaderAppearanceBeenModified (kept as set).</summary>
		internal bool HasPageHeaderAppearanceBeenModified { get; set; }

		/// <summary>PageFooter (kept as set).</summary>
		internal string PageFooter { get; set; }

		/// <summary>PageFooterAppearance (kept as set).</summary>
		internal Infragistics.Win.Appearance PageFooterAppearance { get; set; }

		/// <summary>PageFooterBorderStyle (kept as set).</summary>
		internal Infragistics.Win.UIElementBorderStyle PageFooterBorderStyle { get; set; }

		/// <summary>PageFooterHeight (kept as set).</summary>
		internal int PageFooterHeight { get; set; }

		/// <summary>PageHeader (kept as set).</summary>
		internal string PageHeader { get; set; }

		/// <summary>PageHeaderAppearance (kept as set).</summary>
		internal Infragistics.Win.Appearance PageHeaderAppearance { get; set; }

		/// <summary>PageHeaderBorderStyle (kept as set).</summary>
		internal Infragistics.Win.UIElementBorderStyle PageHeaderBorderStyle { get; set; }

		/// <summary>PageHeaderHeight (kept as set).</summary>
		internal int PageHeaderHeight { get; set; }

		/// <summary>Reset.</summary>
		internal void Reset(  )
		{
			
		}
	}
}
