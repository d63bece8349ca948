// Stand-in for the missing rest of the control library: members of UltraGridBase that its callers use (generated scaffold, defaults only).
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
	/// Members of UltraGridBase that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class UltraGridBase
	{
		/// <summary>Creates the accessible object of a part of the grid (a UI element).</summary>
		internal AccessibleObject CreateAccessibilityInstance( object part )
		{
			UIElement element = part as UIElement;
			return element != null ? new UIElementAccessibleObject( element ) : this.AccessibilityObject;
		}

		/// <summary>Whether the grid is being designed in a designer (reachable by the grid's parts).</summary>
		internal new bool DesignMode { get { return base.DesignMode; } }

		/// <summary>ActiveColScrollRegion (kept as set).</summary>
		internal ColScrollRegion ActiveColScrollRegion { get; set; }

		/// <summary>The active row; setting another row raises AfterRowActivate.</summary>
		public UltraGridRow ActiveRow
		{
			get { return this.activeRowValue; }
			set
			{
				if ( this.activeRowValue == value )
					return;
				this.activeRowValue = value;
				UltraGridUIElement element = this.DisplayLayout.HasUIElement ? this.DisplayLayout.UIElement : null;
				if ( element != null )
					element.EnsureRowVisible( value );
				if ( value != null )
					this.FireEvent( GridEventIds.AfterRowActivate, EventArgs.Empty );
			}
		}
		private UltraGridRow activeRowValue;

		/// <summary>ActiveRowInternal (kept as set).</summary>
		internal UltraGridRow ActiveRowInternal { get; set; }

		/// <summary>ActiveRowScrollRegion (kept as set).</summary>
		internal RowScrollRegion ActiveRowScrollRegion { get; set; }

		/// <summary>CanBeActivatedAndIsTabStop.</summary>
		internal static bool CanBeActivatedAndIsTabStop( object a0 = null, object a1 = null )
		{
			return default( bool );
		}

		/// <summary>ControlForGridDisplay (kept as set).</summary>
		internal System.Windows.Forms.Control ControlForGridDisplay { get; set; }

		/// <summary>Creates the main element of the layout: the grid element of the UltraGrid (other grids draw no element tree).</summary>
		internal Infragistics.Win.UIElement CreateRootElement( UltraGridLayout layout )
		{
			UltraGrid grid = this as UltraGrid;
			if ( grid == null )
				return null;
			UltraGridUIElement element = new UltraGridUIElement( grid, layout );
			element.Grid = grid;
			element.Rect = grid.ClientRectangle;
			return element;
		}

		/// <summary>DesignerChangeNotificationsDisabled (kept as set).</summary>
		internal bool DesignerChangeNotificationsDisabled { get; set; }

		/// <summary>EditorContainerControl (kept as set).</summary>
		internal Control EditorContainerControl { get { return this; } }

		/// <summary>ExternalOnMousePanVertical.</summary>
		internal bool ExternalOnMousePanVertical( object a0 = null )
		{
			return default( bool );
		}

		/// <summary>FilterDropDown (kept as set).</summary>
		internal Infragistics.Win.ValueList FilterDropDown { get; set; }

		/// <summary>FireAfterColPosChanged.</summary>
		internal void FireAfterColPosChanged( object a0 = null )
		{
			
		}

		/// <summary>FireBeforeColPosChanged.</summary>
		internal void FireBeforeColPosChanged( object a0 = null )
		{
			
		}

		/// <summary>FireCommonEvent.</summary>
		internal void FireCommonEvent( object a0 = null, object a1 = null )
		{
			
		}

		/// <summary>FirstDraw (kept as set).</summary>
		internal bool FirstDraw { get; set; }

		/// <summary>GetActiveColScrollRegion.</summary>
		internal ColScrollRegion GetActiveColScrollRegion( object a0 = null )
		{
			return default( ColScrollRegion );
		}

		/// <summary>GetAutoCompleteFilterCondition.</summary>
		internal FilterCondition GetAutoCompleteFilterCondition( object a0 = null )
		{
			return default( FilterCondition );
		}

		/// <summary>GetExternalCellAppearance.</summary>
		internal bool GetExternalCellAppearance( UltraGridColumn column, UltraGridRow row, out Infragistics.Win.Appearance appearance )
		{
			// No outside appearance provider is attached to the grid.
			appearance = null;
			return false;
		}

		/// <summary>GetExternalRowAppearance.</summary>
		internal bool GetExternalRowAppearance( UltraGridRow row, out Infragistics.Win.Appearance appearance )
		{
			appearance = null;
			return false;
		}

		/// <summary>GetExternalSelectionOverlayBorderColor.</summary>
		internal bool GetExternalSelectionOverlayBorderColor( out Color value )
		{
			value = default( Color );
			return false;
		}

		/// <summary>GetExternalSelectionOverlayBorderThickness.</summary>
		internal bool GetExternalSelectionOverlayBorderThickness( out int value )
		{
			value = default( int );
			return false;
		}

		/// <summary>GetExternalSelectionOverlayColor.</summary>
		internal bool GetExternalSelectionOverlayColor( out Color value )
		{
			value = default( Color );
			return false;
		}

		/// <summary>GetExternalSupportsVerticalMousePanning.</summary>
		internal bool? GetExternalSupportsVerticalMousePanning( object a0 = null )
		{
			return default( bool? );
		}

		/// <summary>GetRow.</summary>
		internal UltraGridRow GetRow( object a0 = null )
		{
			return default( UltraGridRow );
		}

		/// <summary>GetSizeOfImages.</summary>
		internal System.Drawing.Size GetSizeOfImages(  )
		{
			return default( System.Drawing.Size );
		}

		/// <summary>GridClientAreaRectangle (kept as set).</summary>
		internal System.Drawing.Rectangle GridClientAreaRectangle { get; set; }

		/// <summary>InitializeInboxControlStyler.</summary>
		internal void InitializeInboxControlStyler( object a0 = null )
		{
			
		}

		/// <summary>UseFlatModeResolved (kept as set).</summary>
		internal bool UseFlatModeResolved { get; set; }
	}
}
