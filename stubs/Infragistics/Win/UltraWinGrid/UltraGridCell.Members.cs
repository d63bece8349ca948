// Stand-in for the missing rest of the control library: members of UltraGridCell that its callers use (generated scaffold, defaults only).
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
	/// Members of UltraGridCell that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class UltraGridCell
	{
		/// <summary>The cells that share this cell's place (merged cells); the cell alone when it is not merged.</summary>
		internal UltraGridCell[] GetAllCellsFromPosition( bool includeHidden, object context )
		{
			return new UltraGridCell[] { this };
		}

		/// <summary>ActiveAppearance (kept as set).</summary>
		internal Infragistics.Win.AppearanceBase ActiveAppearance { get; set; }

		/// <summary>The appearance, made on first use.</summary>
		internal Infragistics.Win.AppearanceBase Appearance
		{
			get { if ( this.appearanceValue == null ) this.appearanceValue = new Infragistics.Win.Appearance(); return this.appearanceValue; }
			set { this.appearanceValue = value; }
		}
		private Infragistics.Win.AppearanceBase appearanceValue;

		/// <summary>ButtonAppearance (kept as set).</summary>
		internal Infragistics.Win.AppearanceBase ButtonAppearance { get; set; }

		/// <summary>CalculateCellOverlayRect.</summary>
		internal static Rectangle CalculateCellOverlayRect( object a0 = null, object a1 = null, object a2 = null )
		{
			return default( Rectangle );
		}

		/// <summary>CanBeModified (kept as set).</summary>
		internal bool CanBeModified { get; set; }

		/// <summary>CellClickActionResolved (kept as set).</summary>
		internal CellClickAction CellClickActionResolved { get; set; }

		/// <summary>Editor (kept as set).</summary>
		internal bool Editor { get; set; }

		/// <summary>EditorComponent (kept as set).</summary>
		internal object EditorComponent { get; set; }

		/// <summary>EditorOwnerInfo (kept as set).</summary>
		internal EmbeddableEditorOwnerInfo EditorOwnerInfo { get { return this.Column != null ? this.Column.EditorOwnerInfo : null; } }

		/// <summary>GetUIElement.</summary>
		internal UIElement GetUIElement( object a0 = null, object a1 = null, object a2 = null )
		{
			return default( UIElement );
		}

		/// <summary>HasActiveAppearance (kept as set).</summary>
		internal bool HasActiveAppearance { get; set; }

		/// <summary>Whether an appearance was made or given.</summary>
		internal bool HasAppearance { get { return this.appearanceValue != null; } set { } }

		/// <summary>HasButtonAppearance (kept as set).</summary>
		internal bool HasButtonAppearance { get; set; }

		/// <summary>HasDropDown (kept as set).</summary>
		internal bool HasDropDown { get; set; }

		/// <summary>HasFormulaCalcError (kept as set).</summary>
		internal bool HasFormulaCalcError { get; set; }

		/// <summary>HasSelectedAppearance (kept as set).</summary>
		internal bool HasSelectedAppearance { get; set; }

		/// <summary>HasValueList (kept as set).</summary>
		internal bool HasValueList { get; set; }

		/// <summary>HideDropDown.</summary>
		internal void HideDropDown(  )
		{
			
		}

		/// <summary>InvalidateItem.</summary>
		internal void InvalidateItem(  )
		{
			
		}

		/// <summary>InvalidateItemAllRegions.</summary>
		internal void InvalidateItemAllRegions( object a0 = null )
		{
			
		}

		/// <summary>IsActiveCell (kept as set).</summary>
		internal bool IsActiveCell { get; set; }

		/// <summary>IsDisabled (kept as set).</summary>
		internal bool IsDisabled { get; set; }

		/// <summary>IsFilterRowCell (kept as set).</summary>
		internal bool IsFilterRowCell { get; set; }

		/// <summary>Notes whether the cell is the grid's active cell (the grid tells it).</summary>
		internal void OnActiveStateChanged( object a0 = null )
		{
			this.IsActiveCell = a0 is bool && (bool)a0;
		}

		/// <summary>OnAfterCellEnterEditMode.</summary>
		internal void OnAfterCellEnterEditMode(  )
		{
			
		}

		/// <summary>Selected (kept as set).</summary>
		internal bool Selected { get; set; }

		/// <summary>SelectedAppearance (kept as set).</summary>
		internal Infragistics.Win.AppearanceBase SelectedAppearance { get; set; }

		/// <summary>SetFocusAndActivate.</summary>
		internal void SetFocusAndActivate( object a0 = null, object a1 = null, object a2 = null )
		{
			
		}

		/// <summary>SetValueInternal.</summary>
		internal bool SetValueInternal( object a0 = null, object a1 = null, object a2 = null, object a3 = null, object a4 = null )
		{
			return default( bool );
		}

		/// <summary>ShowDropDown.</summary>
		internal void ShowDropDown(  )
		{
			
		}

		/// <summary>Style (kept as set).</summary>
		internal ColumnStyle Style { get; set; }

		/// <summary>ToggleCheckBox.</summary>
		internal void ToggleCheckBox(  )
		{
			
		}

		/// <summary>ToggleDropDown.</summary>
		internal void ToggleDropDown(  )
		{
			
		}

		/// <summary>ValueListResolved (kept as set).</summary>
		internal Infragistics.Win.IValueList ValueListResolved { get; set; }
	}
}
