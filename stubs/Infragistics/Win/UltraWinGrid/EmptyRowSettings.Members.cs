// Stand-in for the missing rest of the control library: members of EmptyRowSettings that its callers use (generated scaffold, defaults only).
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
	/// Members of EmptyRowSettings that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class EmptyRowSettings
	{
		/// <summary>Whether empty rows fill the area below the last row.</summary>
		internal bool ShowEmptyRows { get; set; }

		/// <summary>Whether empty rows are shown, resolved.</summary>
		internal bool ShowEmptyRowsResolved { get { return this.ShowEmptyRows; } }

		/// <summary>The appearance of the area below the rows (null until set).</summary>
		internal Infragistics.Win.Appearance EmptyAreaAppearance { get; set; }

		/// <summary>Whether an empty area appearance is set.</summary>
		internal bool HasEmptyAreaAppearance { get { return this.EmptyAreaAppearance != null; } }

		/// <summary>The appearance of the empty rows' cells (null until set).</summary>
		internal Infragistics.Win.Appearance CellAppearance { get; set; }

		/// <summary>The appearance of the empty rows (null until set).</summary>
		internal Infragistics.Win.Appearance RowAppearance { get; set; }

		/// <summary>Copies the settings of another object.</summary>
		internal void InitializeFrom( EmptyRowSettings source )
		{
			if ( source == null )
				return;
			this.ShowEmptyRows = source.ShowEmptyRows;
			this.EmptyAreaAppearance = source.EmptyAreaAppearance;
			this.CellAppearance = source.CellAppearance;
			this.RowAppearance = source.RowAppearance;
		}

		/// <summary>Merges the empty rows' cell appearance into the context's unresolved properties.</summary>
		internal void ResolveCellAppearance( ref AppearanceData appData, ref ResolveAppearanceContext context )
		{
			if ( this.CellAppearance != null )
				this.CellAppearance.MergeData( ref appData, ref context.UnresolvedProps );
		}

		/// <summary>Merges the empty rows' row appearance into the context's unresolved properties.</summary>
		internal void ResolveRowAppearance( ref AppearanceData appData, ref ResolveAppearanceContext context )
		{
			if ( this.RowAppearance != null )
				this.RowAppearance.MergeData( ref appData, ref context.UnresolvedProps );
		}

		/// <summary>OnDeserializationComplete.</summary>
		internal void OnDeserializationComplete( object a0 = null )
		{
			
		}
	}
}
