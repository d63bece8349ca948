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
	partial class UltraGrid
	{
		/// <summary>AccessibilityNotifyClientsInternal.</summary>
		internal void AccessibilityNotifyClientsInternal( object a0 = null, object a1 = null )
		{
			
		}

		/// <summary>ActiveColScrollRegion (kept as set).</summary>
		internal ColScrollRegion ActiveColScrollRegion { get; set; }


		/// <summary>ActiveRowInvalidHelper.</summary>
		internal void ActiveRowInvalidHelper(  )
		{
			
		}

		/// <summary>ActiveRowScrollRegion (kept as set).</summary>
		internal RowScrollRegion ActiveRowScrollRegion { get { return this.activeRowScrollRegionMade ?? ( this.activeRowScrollRegionMade = new RowScrollRegion() ); } set { this.activeRowScrollRegionMade = value; } }
		private RowScrollRegion activeRowScrollRegionMade;

		/// <summary>ColumnChooser_OnDragStart.</summary>
		internal void ColumnChooser_OnDragStart(  )
		{
			
		}

		/// <summary>CurrentState (kept as set): the grid's state bits that key mappings are matched against; none by default.</summary>
		internal long CurrentState { get; set; }

		/// <summary>DesignerChangeNotificationsDisabled (kept as set).</summary>
		internal bool DesignerChangeNotificationsDisabled { get; set; }

		/// <summary>DragMoveHelper.</summary>
		internal void DragMoveHelper( object a0 = null )
		{
			
		}


		/// <summary>EventManager (kept as set).</summary>
		internal GridEventManager EventManager { get { return this.eventManagerMade ?? ( this.eventManagerMade = new GridEventManager() ); } set { this.eventManagerMade = value; } }
		private GridEventManager eventManagerMade;

		/// <summary>EventsOptimized (kept as set).</summary>
		internal EventHandlerList EventsOptimized { get { return this.Events; } }

		/// <summary>The key of the DoubleClickCell event.</summary>
		private static readonly object EVENT_DOUBLECLICKCELL = new object();

		/// <summary>FilterDropDown (kept as set).</summary>
		internal Infragistics.Win.ValueList FilterDropDown { get; set; }

		/// <summary>FireCommonEvent.</summary>
		internal void FireCommonEvent( object a0 = null, object a1 = null )
		{
			
		}

		/// <summary>GetSelectionManager.</summary>
		internal GridItemBase GetSelectionManager(  )
		{
			return default( GridItemBase );
		}

		/// <summary>HasSelectedBeenAllocated (kept as set).</summary>
		internal bool HasSelectedBeenAllocated { get; set; }

		/// <summary>IsPrinting (kept as set).</summary>
		internal bool IsPrinting { get; set; }

		/// <summary>KeyActionMappings (kept as set; a grid starts with an empty <see cref="GridKeyActionMappings"/>).</summary>
		internal KeyActionMappingsBase KeyActionMappings
		{
			get { return this.keyActionMappings ?? ( this.keyActionMappings = new GridKeyActionMappings() ); }
			set { this.keyActionMappings = value; }
		}

		private KeyActionMappingsBase keyActionMappings;

		/// <summary>NotifyPropChange.</summary>
		internal void NotifyPropChange( object a0 = null )
		{
			
		}

		/// <summary>OnDragEndHelper.</summary>
		internal void OnDragEndHelper( object a0 = null )
		{
			
		}

		/// <summary>OnError.</summary>
		internal void OnError( object a0 = null )
		{
			
		}

		/// <summary>OnKeyDownForwarded.</summary>
		internal void OnKeyDownForwarded( object a0 = null )
		{
			
		}

		/// <summary>OnKeyPressForwarded.</summary>
		internal void OnKeyPressForwarded( object a0 = null )
		{
			
		}

		/// <summary>OnKeyUpForwarded.</summary>
		internal void OnKeyUpForwarded( object a0 = null )
		{
			
		}

		/// <summary>PrintLayout (kept as set).</summary>
		internal UltraGridLayout PrintLayout { get; set; }

		/// <summary>ReallyDesignMode (kept as set).</summary>
		internal bool ReallyDesignMode { get; set; }

		/// <summary>SelectNewSelection.</summary>
		internal bool SelectNewSelection( object a0 = null, object a1 = null )
		{
			return default( bool );
		}

		/// <summary>SelectedIfAllocated (kept as set).</summary>
		internal Selected SelectedIfAllocated { get; set; }

		/// <summary>StartGridBagLayoutDrag.</summary>
		internal void StartGridBagLayoutDrag( object a0 = null, object a1 = null )
		{
			
		}

		/// <summary>SyncWithCurrencyManager (kept as set).</summary>
		internal bool SyncWithCurrencyManager { get; set; }

		/// <summary>activeCell (kept as set).</summary>
		internal UltraGridCell activeCell { get; set; }

		/// <summary>cardAreaPivot (kept as set).</summary>
		internal CardAreaUIElement cardAreaPivot { get; set; }

		/// <summary>dragEffect (kept as set).</summary>
		internal DragEffect dragEffect { get; set; }

		/// <summary>editorWantedLastKeyDown (kept as set).</summary>
		internal bool editorWantedLastKeyDown { get; set; }

		/// <summary>filterDropDown (kept as set).</summary>
		internal Infragistics.Win.ValueList filterDropDown { get; set; }

		/// <summary>in_getActiveCell (kept as set).</summary>
		internal bool in_getActiveCell { get; set; }

		/// <summary>isDragging (kept as set).</summary>
		internal bool isDragging { get; set; }

		/// <summary>printing_DontInitializeRows (kept as set).</summary>
		internal bool printing_DontInitializeRows { get; set; }

		/// <summary>rowUpdateCancelAction (kept as set).</summary>
		internal RowUpdateCancelAction rowUpdateCancelAction { get; set; }

		/// <summary>swapDropDown (kept as set).</summary>
		internal Infragistics.Win.ValueList swapDropDown { get; set; }

		/// <summary>toolTip (kept as set).</summary>
		internal Infragistics.Win.ToolTip toolTip { get; set; }
	}
}
