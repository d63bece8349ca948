// Stand-in for the missing rest of the control library: members of UltraGrid that its callers use (generated scaffold, defaults only).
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
	/// Members of UltraGrid that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class UltraGridBase
	{
		/// <summary>ControlForGridDisplayClientAreaRectangle (kept as set).</summary>
		internal Rectangle ControlForGridDisplayClientAreaRectangle { get { return this.ClientRectangle; } }

		/// <summary>GetExternalOverrideCellAppearance.</summary>
		internal bool GetExternalOverrideCellAppearance( object context, out Infragistics.Win.AppearanceBase appearance )
		{
			// No outside appearance provider is attached to the grid.
			appearance = null;
			return false;
		}

		/// <summary>GetExternalOverrideHeaderAppearance.</summary>
		internal bool GetExternalOverrideHeaderAppearance( object context, out Infragistics.Win.AppearanceBase appearance )
		{
			// No outside appearance provider is attached to the grid.
			appearance = null;
			return false;
		}

		/// <summary>GetExternalOverrideRowAppearance.</summary>
		internal bool GetExternalOverrideRowAppearance( object context, out Infragistics.Win.AppearanceBase appearance )
		{
			// No outside appearance provider is attached to the grid.
			appearance = null;
			return false;
		}

		/// <summary>GetExternalOverrideRowSelectorAppearance.</summary>
		internal bool GetExternalOverrideRowSelectorAppearance( object context, out Infragistics.Win.AppearanceBase appearance )
		{
			// No outside appearance provider is attached to the grid.
			appearance = null;
			return false;
		}

		/// <summary>GetExternalOverrideRowSelectorHeaderAppearance.</summary>
		internal bool GetExternalOverrideRowSelectorHeaderAppearance( object context, out Infragistics.Win.AppearanceBase appearance )
		{
			// No outside appearance provider is attached to the grid.
			appearance = null;
			return false;
		}

		/// <summary>ImageList (kept as set).</summary>
		internal System.Windows.Forms.ImageList ImageList { get; set; }

		/// <summary>ResolveExternalCellAppearanceDefaults.</summary>
		internal void ResolveExternalCellAppearanceDefaults( UltraGridRow row, UltraGridColumn column, ref AppearanceData appData, ref AppearancePropFlags requestedProps,
			bool cellAppearanceOnly, bool forceSelected, ForceActive forceActive, bool isMergedCell, bool hotTrackingCell, bool hotTrackingRow, bool isProxyResolution )
		{
			// No outside appearance provider is attached to the grid: nothing to add.
		}

		/// <summary>RowSynchronizationSuspended (kept as set).</summary>
		internal bool RowSynchronizationSuspended { get; set; }

		/// <summary>TempActiveRow (kept as set).</summary>
		internal object TempActiveRow { get; set; }
	}
}
