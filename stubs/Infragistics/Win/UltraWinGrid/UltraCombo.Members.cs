// Stand-in for the missing rest of the control library: members of UltraCombo that its callers use (generated scaffold, defaults only).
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
	/// Members of UltraCombo that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class UltraCombo
	{
		/// <summary>Raises a combo event: the grid event of the same name, when the grid has one.</summary>
		internal void FireEvent( ComboEventIds id, EventArgs e )
		{
			GridEventIds gridId;
			if ( Enum.TryParse( id.ToString(), out gridId ) )
				this.FireEvent( gridId, e );
		}

		/// <summary>Appearance (kept as set).</summary>
		internal Infragistics.Win.AppearanceBase Appearance { get; set; }

		/// <summary>CheckStateColumn (kept as set).</summary>
		internal UltraGridColumn CheckStateColumn { get; set; }

		/// <summary>CheckedRows (kept as set).</summary>
		internal CheckedRowsCollection CheckedRows { get; set; }

		/// <summary>DirtyCheckedRowsCollection.</summary>
		internal void DirtyCheckedRowsCollection( object a0 = null )
		{
			
		}

		/// <summary>DisplayLayout (kept as set).</summary>
		internal UltraGridLayout DisplayLayout { get; set; }

		/// <summary>DisplayMemberResolved (kept as set).</summary>
		internal string DisplayMemberResolved { get; set; }

		/// <summary>EditorInEditMode (kept as set).</summary>
		internal UltraGridComboEditor EditorInEditMode { get; set; }

		/// <summary>FireCheckStateChanged.</summary>
		internal void FireCheckStateChanged( object a0 = null )
		{
			
		}

		/// <summary>HasAppearance (kept as set).</summary>
		internal bool HasAppearance { get; set; }

		/// <summary>InitializeRowsCollection (kept as set).</summary>
		internal InitializeRowsCollectionEventHandler InitializeRowsCollection { get; set; }

		/// <summary>Initializing (kept as set).</summary>
		internal bool Initializing { get; set; }

		/// <summary>IsDroppedDown (kept as set).</summary>
		internal bool IsDroppedDown { get; set; }

		/// <summary>RaiseTextChangedEvent.</summary>
		internal void RaiseTextChangedEvent(  )
		{
			
		}

		/// <summary>Rows (kept as set).</summary>
		internal RowsCollection Rows { get; set; }

		/// <summary>SyncSelectedRowWithCurrencyManager.</summary>
		internal void SyncSelectedRowWithCurrencyManager( object a0 = null )
		{
			
		}

		/// <summary>UIElement (kept as set).</summary>
		internal UIElement UIElement { get; set; }

		/// <summary>Value (kept as set).</summary>
		internal object Value { get; set; }

		/// <summary>ValueMemberResolved (kept as set).</summary>
		internal string ValueMemberResolved { get; set; }
	}
}
