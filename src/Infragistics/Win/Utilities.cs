using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Text;

using Infragistics.Shared;


namespace Infragistics.Win
{
	#region SelectionStrategyBase

	/// <summary>
	/// The base abstract implementation of the <see cref="ISelectionStrategy"/> interface.
	/// </summary>
	public abstract class SelectionStrategyBase : ISelectionStrategy
	{
		#region Member Variables

		private ISelectionManager selectionManager;
		/// <summary>
		/// The timer used for vertical scrolling during a drag.
		/// </summary>
		protected Timer VerticalScrollTimer;
		/// <summary>
		/// The timer used for horizontal scrolling during a drag.
		/// </summary>
        protected System.Windows.Forms.Timer HorizontalScrollTimer;
		private System.WeakReference				item;
		/// <summary>
		/// The x coordinate of the mouse at the last mouse down.
		/// </summary>
		protected int xPos;
		/// <summary>
		/// The y coordinate of the mouse at the last mouse down.
		/// </summary>
		protected int yPos;
		/// <summary>
		/// True if the next mouse move should be ignored.
		/// </summary>
		protected bool ignoreNextMouseMove;

		/// <summary>
		/// A bool indicarting whether the received has a Mouse button pressed and is in dragmode.
		/// </summary>
		protected bool inDragMode;
		/// <summary>
		/// The current drag/selection state.
		/// </summary>
		protected SelectState state;

		/// <summary>
		/// The minimum distance the mouse must be dragged to trigger item
		/// highlighting or the start of a drag.
		/// </summary>
		protected const int dragThreshold = 3;

		/// <summary>
		/// The drag/selection states of a strategy.
		/// </summary>
		protected enum SelectState
		{
			SingleSelect = 0,
			ExtSelect = 1,
			PreDrag = 2,
			PreEdit = 3,
			CtlClick = 4,
			/// <summary>
			/// Prow pointer being pressed on prow selector
			/// </summary>
			PotentialPreDrag = 5,
        
		};
		#endregion //Member Variables

		#region Constructor
		/// <summary>
		/// Constructor.
		/// </summary>
		protected SelectionStrategyBase(ISelectionManager selectionManager)
		{
			// Every method dereferences SelectionManager without checking, so a null manager is
			// rejected at construction.
			if (null == selectionManager)
				throw new System.NullReferenceException(SR.GetString("LE_Exception_92"));

			this.selectionManager = selectionManager;

		}
		#endregion //Constructor

		#region Properties

		#region Public

		/// <summary>
		/// Returns the <see cref="ISelectionManager"/> that the SelectionManager is bound to.
		/// </summary>
		public virtual ISelectionManager SelectionManager
		{
			get
			{
				return this.selectionManager;
			}
		}

		#endregion //Public

		#region Protected

		/// <summary>
		/// Returns the item that is at the start of a drag.
		/// </summary>
		protected ISelectableItem Item
		{
			get
			{
				return Utilities.GetWeakReferenceTarget( this.item ) as ISelectableItem;
			}
			set
			{
				// Don't create a new weak reference unless this item is different
				if (Utilities.GetWeakReferenceTarget(this.item) == value)
					return;

				// Held weakly so the strategy does not keep a removed row or node alive between a
				// mouse down and the next move.
				this.item = new System.WeakReference(value);
			}
		}
		#endregion //Protected

		#region Internal
		internal static bool IsLeftButtonDown()
		{
			if ( (Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left )
				return true;

			return false;
		}
		#endregion //Internal

		#endregion //Properties

		#region IsMultiSelect
		/// <summary>
		/// Returns true of this strategy supports multi-selection
		/// </summary>
		public virtual bool IsMultiSelect { get { return false; } }
		#endregion //IsMultiSelect

		#region IsSingleSelect
		/// <summary>
		/// Returns true of this strategy supports single selection
		/// </summary>
		public virtual bool IsSingleSelect { get { return false; } }
		#endregion //IsSingleSelect

		#region OnCancelMode
		/// <summary>
		/// Called when the mouse operation is cancelled. Ends any drag in progress
		/// and stops the scroll timers.
		/// </summary>
		public virtual void OnCancelMode()
		{
			if (this.inDragMode)
			{
				this.SelectionManager.OnDragEnd(true);
				this.inDragMode = false;
				Utilities.SetControlCapture(this.SelectionManager.GetControl(), false);
			}

			this.KillHorizontalScrollTimer();
			this.KillVerticalScrollTimer();
		}
		#endregion //OnCancelMode

		#region SetVerticalScrollTimer
		/// <summary>
		/// Sets the vertical scroll timer.
		/// </summary>
		/// <param name="nInterval">The interval of the timer.</param>
		protected void SetVerticalScrollTimer(int nInterval)
		{
			if (this.VerticalScrollTimer == null)
			{
				this.VerticalScrollTimer = Utilities.CreateTimer();
				this.VerticalScrollTimer.Interval = 10;
				this.VerticalScrollTimer.Tick += new EventHandler(this.VerticalScrollTimer_Tick);
			}

			// Comparing against the timer's own Interval means a timer that is already running at
			// the requested speed is not touched again.
			if (nInterval != this.VerticalScrollTimer.Interval || !this.VerticalScrollTimer.Enabled)
			{
				this.vTimerInterval = nInterval;

				if (!this.VerticalScrollTimer.Enabled)
				{
					this.VerticalScrollTimer.Start();
				}
			}
		}
		#endregion SetVerticalScrollTimer

		#region VerticalScrollTimer_Tick
		private void VerticalScrollTimer_Tick(object sender, EventArgs e)
		{
			if (this.selectionManager == null || this.VerticalScrollTimer == null)
			{
                this.KillVerticalScrollTimer();
				return;
			}	
			// The interval passed to SetVerticalScrollTimer is only stored in vTimerInterval and
			// applied here on the next tick, so a new speed takes effect one tick late; the first
			// tick always uses 10 ms.
			this.VerticalScrollTimer.Interval = this.vTimerInterval;

			this.selectionManager.DoDragScrollVertical( this.vTimerInterval );

			// DoDragScrollVertical can run arbitrary code on the manager, so the field is read
			// again before it is used.
			if (this.selectionManager == null)
				return;

			Control ctrl = selectionManager.GetControl();

			if (ctrl == null || ctrl.IsDisposed)
				return;

			Point pt = ctrl.PointToClient( Control.MousePosition );

			MouseMessageInfo msginfo = new MouseMessageInfo( Control.MouseButtons, MouseMessageType.Move, pt.X, pt.Y );
            // Replays a synthetic move at the current cursor position after scrolling, so the
            // selection extends to whichever item has scrolled under a cursor that is not moving.
            // The null item makes the extended strategy look the item up with ItemNearestPoint.
            this.OnMouseMessage( null, ref msginfo );
			
		}


		#endregion VerticalScrollTimer_Tick

		#region KillVerticalScrollTimer
		/// <summary>
		/// Stops the vertical scroll timer.
		/// </summary>
		protected void KillVerticalScrollTimer( )
		{
			if (this.VerticalScrollTimer != null)
				this.VerticalScrollTimer.Stop();
		}
		#endregion //KillVerticalScrollTimer

		#region SetHorizontalScrollTimer
		/// <summary>
		/// Sets the horizontal scroll timer.
		/// </summary>
		/// <param name="nInterval">The interval of the timer.</param>
		protected void SetHorizontalScrollTimer(int nInterval)
		{
			if (this.HorizontalScrollTimer == null)
			{
				this.HorizontalScrollTimer = Utilities.CreateTimer( );
				this.HorizontalScrollTimer.Interval = 10;
				this.HorizontalScrollTimer.Tick += new EventHandler(this.HorizontalScrollTimer_Tick);
			}

			if (nInterval != this.HorizontalScrollTimer.Interval || !this.HorizontalScrollTimer.Enabled)
			{
				this.hTimerInterval = nInterval;

				if (!this.HorizontalScrollTimer.Enabled)
				{
					this.HorizontalScrollTimer.Start();
				}
			}
		}
		#endregion SetHorizontalScrollTimer

		#region HorizontalScrollTimer_Tick
		private void HorizontalScrollTimer_Tick(object sender, EventArgs e)
		{
			if (this.selectionManager == null || this.HorizontalScrollTimer == null)
			{
                this.KillHorizontalScrollTimer();
				return;
			}	
			// As with the vertical timer, the new interval only applies from this tick onward.
			this.HorizontalScrollTimer.Interval = this.hTimerInterval;

			this.selectionManager.DoDragScrollHorizontal( this.hTimerInterval );

			if (this.selectionManager == null)
				return;

			Control ctrl = selectionManager.GetControl();

			if (ctrl == null || ctrl.IsDisposed)
				return;

			Point pt = ctrl.PointToClient( Control.MousePosition );

			MouseMessageInfo msginfo = new MouseMessageInfo( Control.MouseButtons, MouseMessageType.Move, pt.X, pt.Y );
            // Replays a move at the cursor so that horizontal auto-scroll also extends the
            // selection while the mouse stays still.
            this.OnMouseMessage( null, ref msginfo );
			
		}
		#endregion HorizontalScrollTimer_Tick

		#region KillHorizontalScrollTimer
		/// <summary>
		/// Stops the horizontal scroll timer.
		/// </summary>
		protected void KillHorizontalScrollTimer()
		{
			if (this.HorizontalScrollTimer != null)
				this.HorizontalScrollTimer.Stop();
		}
		#endregion //KillHorizontalScrollTimer

		#region ManageTimers
		/// <summary>
		/// Manages the scroll timers when a drag-selection occurs.
		/// </summary>
		/// <param name="point">The point in client coordinates.</param>
		protected virtual void ManageTimers( Point point )
		{
			// Reused for both axes; the vertical query receives whatever the horizontal query left
			// in it.
			int interval = 0;

			if ( this.SelectionManager.DoesDragNeedScrollHorizontal( point, ref interval ) )
			{
				this.SetHorizontalScrollTimer( interval );
			}
			else
				this.KillHorizontalScrollTimer();

			if ( this.SelectionManager.DoesDragNeedScrollVertical( point, ref interval ) )
				this.SetVerticalScrollTimer( interval );
			else
				this.KillVerticalScrollTimer();
		}
		#endregion //ManageTimers

		// Timer intervals
		int hTimerInterval = 10;
		int vTimerInterval = 10;

		#region ShouldStartDrag
		/// <summary>
		/// Checks if a drag operation should start based on the current
		/// point relative to the point of mouse down.
		/// </summary>
		/// <param name="xPos">The current x coordinate.</param>
		/// <param name="yPos">The current y coordinate.</param>
		/// <returns>True if a drag operation should start.</returns>
		protected virtual bool ShouldStartDrag(int xPos, int yPos)
		{
			// Strictly greater than, so with dragThreshold 3 a press at (10,10) needs the cursor
			// at x 14 or 6, or y 14 or 6, before a drag starts; a 3-pixel jitter stays a click.
			if (Math.Abs(xPos - this.xPos) > SelectionStrategyBase.dragThreshold ||
				Math.Abs(yPos - this.yPos) > SelectionStrategyBase.dragThreshold)
				return true;
			else
				return false;
		}
		#endregion //ShouldStartDrag

		#region OnDragStartCanceled

		/// <summary>
		/// Called when the drag was cancelled by a received event.
		/// </summary>
		protected virtual void OnDragStartCanceled()
		{
			Control parentControl = this.SelectionManager != null ? this.SelectionManager.GetControl() : null;

			if ( parentControl != null )
			{
				// If we don't have left mouse button pressed and we
				// can still capture the mouse then we MUST call OnDragEnd
				// which will clear the DragStrategy's state. Otherwise, other
				// keyboard input could screw us up badly since short of that we
				// incorrectly think we are still in mid-drag.
				//
				if ( parentControl.Capture && Control.MouseButtons == 0 && this.SelectionManager != null )
					this.SelectionManager.OnDragEnd(true);

				Utilities.SetControlCapture(parentControl, false);
			}
		}
		#endregion //OnDragStartCanceled

		#region DragStart
		internal void DragStart()
		{
			this.DragStart( null );
		}

		internal void DragStart( object mouseButtons )
		{
			ISelectableItem item = this.Item;
			if ( this.SelectionManager != null && item != null )
			{
				bool success = this.SelectionManager.OnDragStart(
					item,
					new Point(this.xPos, this.yPos));

				// Make sure there are mouse button(s) pressed before starting a drag
				// sequence. This involved some restructuring to allow us to check
				// for which button(s) are actually pressed. The problem is that the .Net
				// framework sometimes fires a mouse move event after the mouse up event.
				// As an example, this happens in UltraTreeView when drag and drop is
				// enabled. If you have a tree with symbols you can select a node and
				// then drag over the symbols. This results in what appears to be a mouse
				// move event on the tree that will cause us to start a drag operation and
				// prevent the mouse up event from firing.
				//
				MouseButtons mb = (mouseButtons != null && mouseButtons is MouseButtons)
					? (MouseButtons)mouseButtons
					: Control.MouseButtons;

				// OnDragStart must accept the drag and a button must still be held; otherwise
				// capture is released through OnDragStartCanceled.
				if ( success && mb != 0 )
				{
                    this.inDragMode = true;
                    return;
				}

				this.OnDragStartCanceled();
			} 
		}
		#endregion //DragStart

		#region DragMove

		internal void DragMove( MouseMessageInfo msgInfo )
		{
			if (this.SelectionManager != null)
			{
				// Timers are updated before the manager sees the move, so scrolling starts on the
				// same move that reaches an edge.
				this.ManageTimers(new Point(msgInfo.X, msgInfo.Y));

				this.SelectionManager.OnDragMove(ref msgInfo);
			}
		}
		#endregion //DragMove

        #region SetState

        /// <summary>
		/// Sets the current drag-selection state.
		/// </summary>
		/// <param name="state">The new state.</param>
		protected void SetState(SelectState state)
		{
			this.state = state;
		}
		#endregion //SetState

		#region ISelectionStrategy Members

		/// <summary>
		/// Handles mouse messages and passes them to the correct events.
		/// </summary>
		public abstract bool OnMouseMessage(ISelectableItem item, ref MouseMessageInfo msginfo);

		/// <summary>
		/// Processes keyboard input on an <see cref="ISelectableItem"/>.
		/// </summary>
		/// <param name="item">The item to process.</param>
		/// <param name="shift">Indicates if the shift key was pressed.</param>
		/// <param name="control">Indicates if the control key was pressed.</param>
		/// <returns>True if suppress further action of the keyboard input.</returns>		
		public abstract bool ProcessKeyBoardItem(
			ISelectableItem item, 
			bool shift,
			bool control
			);

		/// <summary>
		/// Processes keyboard input on an <see cref="ISelectableItem"/>.
		/// </summary>
		/// <param name="item">The item to process.</param>
		/// <param name="shift">Indicates if the shift key was pressed.</param>
		/// <param name="control">Indicates if the control key was pressed.</param>
		/// <param name="forceToggle">If true, will force ctrl+select to occur.</param>
		/// <returns>True if suppress further action of the keyboard input.</returns>
		public abstract bool ProcessKeyBoardItem(
			ISelectableItem item, 
			bool shift,
			bool control,
			bool forceToggle );
		#endregion ISelectionStrategy Members

		#region CanItemBeNavigatedTo
		/// <summary>
		/// Returns true if the tab key can navigate to the specified item.
		/// </summary>
		/// <param name="selectableItem">The item being navigated to.</param>
		/// <param name="shiftKeyDown">True if shift is pressed and the selection should be extended.</param>
		/// <param name="ctlKeyDown">True if control is pressed and the selection should be toggled.</param>
		/// <returns>True if the specified item can be navigated to.</returns>
		public virtual bool CanItemBeNavigatedTo(ISelectableItem selectableItem, bool shiftKeyDown, bool ctlKeyDown)
		{
            // Items that are not tab stops are skipped for every strategy; derived classes add
            // their own rules on top of this.
            if (!selectableItem.IsTabStop)
            {
                return false;
            }

            return true;
        }
		#endregion //CanItemBeNavigatedTo
	}
	#endregion //SelectionStrategyBase

	#region SelectionStrategyContiguous

	/// <summary>
	/// A strategy that allows front-end applications to select contiguous items.
	/// </summary>
	public class SelectionStrategyContiguous : SelectionStrategyExtended
	{
		#region Constructo
		/// <summary>
		/// Constructor. Instantiates a <see cref="SelectionStrategyContiguous"/> object.
		/// </summary>
		/// <param name="selectionManager">The selection manager the strategy is bound to.</param>
		public SelectionStrategyContiguous(ISelectionManager selectionManager)
			: base(selectionManager)
		{
		}
		#endregion //Constructo

		#region IsDiscontiguousAllowed

		/// <summary>
		/// Returns a boolean indicating whether discontiguous selection (ctrl+click) is permitted.
		/// </summary>
		public override bool IsDiscontiguousAllowed
		{
			get { return false; }
		}
		#endregion //IsDiscontiguousAllowed
	}
	#endregion //SelectionStrategyContiguous

	#region SelectionStrategyExtended

	/// <summary>
	/// An implementation of the <see cref="ISelectionStrategy"/> interface
	/// that supports extended selection.
	/// </summary>
	public class SelectionStrategyExtended : SelectionStrategyBase
	{
		#region Member Variables
		/// <summary>
		/// True if the mouse button state is read from the system rather than from the caller.
		/// </summary>
		private bool overrideCallerMouseStatus = true;

		/// <summary>
		/// The timer for drag event.
		/// </summary>
		private Timer dragTimer;
		/// <summary>
		/// True if control should remain in manual drag mode.
		/// </summary>
		private bool isInManualDragMode;
		/// <summary>
		/// True if the user event was cancelled.
		/// </summary>
		private bool selectionDragEventCancelled;
		/// <summary>
		/// Indicates if the drag should be forced.
		/// </summary>
		private bool forceDrag;

		/// <summary>
		/// True if the item should be selected.
		/// </summary>
		protected bool select = true;
		#endregion //Member Variables

		#region Constructor
		/// <summary>
		/// Constructor.
		/// </summary>
		public SelectionStrategyExtended(ISelectionManager selectionManager)
			: base(selectionManager)
		{
		}
		#endregion //Constructor

		#region Constructor (obsolete)

		/// <summary>
		/// Constructor (obsolete).
		/// </summary>
		/// <param name="selectionManager">The selection manager the strategy is bound to.</param>
		/// <param name="overrideCallerMouseStatus">True to read the mouse button state from the system rather than from the caller.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public SelectionStrategyExtended(ISelectionManager selectionManager, bool overrideCallerMouseStatus)
			: this(selectionManager)
		{
			this.overrideCallerMouseStatus = overrideCallerMouseStatus;
		}



		#endregion //Constructor (obsolete)

		#region IsMultiSelect

		/// <summary>
		/// Returns true of this strategy supports multi-selection
		/// </summary>
		public override bool IsMultiSelect { get { return true; } }
		#endregion //IsMultiSelect

		#region IsDiscontiguousAllowed

		/// <summary>
		/// Returns a boolean indicating whether discontiguous selection (ctrl+click) is permitted.
		/// </summary>
		public virtual bool IsDiscontiguousAllowed
		{
			get { return true; }
		}
		#endregion //IsDiscontiguousAllowed

		#region OnMouseMessage
		/// <summary>
		/// Handles mouse messages and passes them to the correct events.
		/// </summary>
		public override bool OnMouseMessage(ISelectableItem item, ref MouseMessageInfo msginfo)
		{
			if (msginfo.MouseMessageType == MouseMessageType.Down)
				return this.OnMouseDown(item, ref msginfo);
			else
				if (msginfo.MouseMessageType == MouseMessageType.Up)
			{
				bool wasInDragMode = this.inDragMode;

				bool suppressCaller = this.OnMouseUp(item, ref msginfo);

				// If CallMouseUpAfterDragEnd is false and the
				// receiver indicated it was in drag mode (which is returned as part
				// of the OnMouseUp) then suppress the
				// call to OnMouseUp events on the SelectionManager versions
				// of this class.
				//
				if (wasInDragMode && !this.CallMouseUpAfterDragEnd)
					return suppressCaller;

				this.SelectionManager.OnMouseUp(ref msginfo);
				return suppressCaller;
			}
			else
				if (msginfo.MouseMessageType == MouseMessageType.Move)
			{
				this.OnMouseMove(item, ref msginfo);
			}
			return false;
		}
		#endregion //OnMouseMessage

		#region OnMouseDown
		/// <summary>
		/// Called when the mouse is clicked over an item.
		/// </summary>
		/// <param name="item">The <see cref="ISelectableItem"/>.</param>
		/// <param name="msginfo">The <see cref="MouseMessageInfo"/>.</param>
		public virtual bool OnMouseDown(ISelectableItem item, ref MouseMessageInfo msginfo)
		{
			return this.OnMouseDown(item, ref msginfo, false);
		}
		#endregion //OnMouseDown

		#region CanItemBeNavigatedTo
		/// <summary>
		/// Returns true if the tab key can navigate to the specified item.
		/// </summary>
		/// <param name="selectableItem">The item being navigated to.</param>
		/// <param name="shiftKeyDown">True if shift is pressed and the selection should be extended.</param>
		/// <param name="ctlKeyDown">True if control is pressed and the selection should be toggled.</param>
		/// <returns>True if the specified item can be navigated to.</returns>
		public override bool CanItemBeNavigatedTo(ISelectableItem selectableItem, bool shiftKeyDown, bool ctlKeyDown)
		{
			if (!base.CanItemBeNavigatedTo(selectableItem, shiftKeyDown, ctlKeyDown))
				return false;
            
            //Check if the Selection Manager can extends its selection 
            //to include the newly selected item.
			if(shiftKeyDown || ctlKeyDown)
			   return this.SelectionManager.IsItemSelectableWithCurrentSelection(selectableItem);

			return true;
		}
		#endregion //CanItemBeNavigatedTo

		#region OnMouseDown (with forceDrag)
		/// <summary>
		/// Called when the mouse is clicked over an item.
		/// </summary>
		/// <param name="item">The item highlighted.</param>
		/// <param name="msginfo">The <see cref="MouseMessageInfo"/>.</param>
		/// <param name="forceDrag">If true, will allow this item to start off in a predrag state.</param>
		/// <returns>True if the item was selected.</returns>
		public bool OnMouseDown(ISelectableItem item, ref MouseMessageInfo msginfo, bool forceDrag)
		{
			// Resets manual drag mode left over from a previous press, whose drag timer may have
			// fired.
			this.isInManualDragMode = false;

			bool shift = false, ctrl = false;

			if ((int)(Keys.Shift & Control.ModifierKeys) == (int)Keys.Shift)
                shift = true;
						
			// When discontiguous selection is not allowed, ctrl is ignored, so ctrl+click acts as
			// a plain click in the contiguous strategy.
			if ((int)(Keys.Control & Control.ModifierKeys) == (int)Keys.Control &&
				IsDiscontiguousAllowed)
                ctrl = true;

			/*
			 *	Now check the ISelectionManager with the item in question to see
			 *	if it can be added to the currently selected list.
			 *	If it isn't exit here so we don't bring the item into view.
			 */
			if ((shift || ctrl) && !this.SelectionManager.IsItemSelectableWithCurrentSelection(item))
               return false;

			this.xPos = msginfo.X;
			this.yPos = msginfo.Y;
			// Keep reference to the item that was clicked on so that 
			// drag operations can be started.
			this.Item = item;

			this.select = true;

			Utilities.SetControlCapture(this.SelectionManager.GetControl(), true);

			// Activate the single selection first.
			// This allows the selection to scroll the
			// item into view before selection is performed.
			if (this.SelectionManager.ActivateItem(item))
			{
				return false;
			}
			else
				if (item.IsSelected || !item.IsSelectable || forceDrag)
			{
				if (item.IsDraggable)
				{
					this.SetState(SelectState.PreDrag);
					this.forceDrag = forceDrag;
				}
				else
				{
					if (!ctrl)
					{
						// Not draggable and no ctrl: the drag timer decides between a manual drag
						// and a drag-select.
						this.SetState(SelectState.PotentialPreDrag);
						this.selectionDragEventCancelled = false;
						this.StartDragTimer();
					}
					else
						this.SetState(SelectState.ExtSelect);
				}

				if (shift && (this.state == SelectState.PreDrag || 
					this.state == SelectState.PotentialPreDrag))
				{
					this.SelectionManager.ClearInitialSelection();

					if (ctrl)
					{
						this.SelectionManager.SetInitialSelection(item);

						ISelectableItem itemPivot = this.SelectionManager.GetPivotItem(item);
						// With ctrl+shift the range copies the pivot's state: a selected pivot
						// selects the range, anything else unselects it, including a missing
						// pivot.
						select = itemPivot != null && itemPivot.IsSelected;

						if (select)
						{
							this.SelectionManager.SelectRange(item, false);
						}
						else
						{
							this.SelectionManager.UnselectRange(item, false);
						}
					}
					else
					{
						this.SelectionManager.SelectRange(item, true);
					}

					// The shift range is applied on the press; OnMouseUp returns early when shift
					// is held so this range is not replaced by a single item.
					return false;
				}
			}
			else
				this.SetState(SelectState.ExtSelect);

			// Only shift keeps the existing pivot; a plain or ctrl click makes this item the new
			// pivot.
			this.SelectionManager.SetPivotItem(item, shift);

			// A selected draggable item keeps its selection so it can be dragged; ctrl only
			// records that release should unselect it.
			if (item.IsSelected && item.IsDraggable)
			{
				if(ctrl)
				    this.select = false;

				return false;
			}

			if (ctrl)
			{
				// Pass on any forceDrag flag it was passed in OnMouseDown That will
				// prevent the mouse move event from changing back to an ExtSelect state.
				//
				if ( !forceDrag )
					this.SetState(SelectState.CtlClick);
              
				if(!shift)
				    this.select = !item.IsSelected;
				else
					this.select = this.SelectionManager.GetPivotItem(item).IsSelected;
			}
			else
			{
				// A plain click on an already selected item changes nothing on the press.
				if (item.IsSelected)
					return false;
			}

			// The initial selection is cleared on every path past here, and it is set again only
			// for ctrl, as the base for a toggled range.
			SelectionManager.ClearInitialSelection();
				
			if (ctrl)
			{
				SelectionManager.SetInitialSelection(item);
			}

			if (shift)
			{
				if (ctrl)
				{
					if(select)
					{
						SelectionManager.SelectRange(item, false);
					}
					else
					{
						SelectionManager.UnselectRange(item, false);
					}
				}
				else
				{
					this.SelectionManager.SelectRange(item, true);
				}
			}
			else
				if (ctrl)
			{
				if(select)
				{
					SelectionManager.SelectItem(item, false);
				}
				else
				{
					SelectionManager.UnselectItem(item, false);
				}

			}
			else
			{
				this.SelectionManager.SelectItem(item, true);
			}

			if (select)
			{
				// Exceeding the maximum is reported as a press that selected nothing.
				if (this.SelectionManager.IsMaxSelectedItemsExceeded(item))
				{
					return false;
				}
			}
			

			return true;
		}
		#endregion //OnMouseDown (with forceDrag)

		#region DragTimerFired
		internal void DragTimerFired(object sender, EventArgs e)
		{
			// A true result means a drag was started from the timer; false leaves the strategy in
			// manual drag mode, which the next move turns into extended selection.
			if (this.SelectionManager.OnDragStart(this.Item, 
				new Point(xPos, yPos)))
			{
				this.selectionDragEventCancelled = true;
			}
			else
				this.isInManualDragMode = true;

			// Single shot: the timer is disposed after its first tick, 750 ms after the press.
			this.StopDragTimer();
		}
		#endregion //DragTimerFired

		#region OnMouseUp
		/// <summary>
		/// Called when the mouse is released over an item.
		/// </summary>
		/// <param name="item">The item that received the event.</param>
		/// <param name="msginfo">The <see cref="MouseMessageInfo"/>.</param>
		/// <returns>True if we were in drag mode.</returns>
		public virtual bool OnMouseUp(ISelectableItem item, ref MouseMessageInfo msginfo)
		{
			this.StopDragTimer();

			this.KillHorizontalScrollTimer();
			this.KillVerticalScrollTimer();

			// An active drag ends here before any selection logic, and the true result tells
			// OnMouseMessage that a drag took place.
			if (this.inDragMode)
			{
				this.SelectionManager.OnDragEnd(false);
				this.inDragMode = false;
				Utilities.SetControlCapture(this.SelectionManager.GetControl(), false);

				return true;
			}

			this.ignoreNextMouseMove = false;

			// Only a deferred press (PreDrag or PotentialPreDrag) applies its selection on
			// release; any other state was already handled on the press or during moves.
			if (this.state != SelectState.PreDrag && 
				this.state != SelectState.PotentialPreDrag)
			{
				Utilities.SetControlCapture(this.SelectionManager.GetControl(), false);
				this.SetState(SelectState.ExtSelect);
				return false;
			}

			Utilities.SetControlCapture(this.SelectionManager.GetControl(), false);

			// Translate the item just in case the item received by
			// the mouse up event was different then the one we captured
			// on mouse down. Needed in the scenario where support for
			// supplanting items was implemented (i.e. preventing a
			// mouse down on an item from taking effect)
			this.SelectionManager.TranslateItem(ref item);

			// if the item is null or its type is different from the the original
			// item we captured then return false
			if (item == null || item.GetType() != this.Item.GetType())
				return false;
			
			if (this.state == SelectState.PreDrag ||
				this.state == SelectState.PotentialPreDrag)
			{
				bool shift = false;

				if ((int)(Keys.Shift & Control.ModifierKeys) == (int)Keys.Shift)
					shift = true;

				// it's important to bail out early here. Otherwaise, we will end up
				// applying the pivot item and losing our selection
				if (shift)
					return false;
			}
           
			if (this.SetPivotItemOnMouseUp)
				this.SelectionManager.SetPivotItem(item, false);

			bool ctrl = false;

			if ((int)(Keys.Control & Control.ModifierKeys) == (int)Keys.Control &&
				this.IsDiscontiguousAllowed)
				ctrl = true;
		  
			if (ctrl)
			{
				if(select)
				{
					SelectionManager.SelectItem(item, false);
				}
				else
				{
					SelectionManager.UnselectItem(item, false);
				}
			} 
			else
			{
				// A plain click on an item that was already selected narrows the selection to that
				// item on release, since no drag followed.
				this.SelectionManager.SelectItem( item, true );
			}

			return true;
		}
		#endregion //OnMouseUp

		#region OnDragStartCanceled
		/// <summary>
		/// Called when the drag was cancelled by a received event.
		/// </summary>
		protected override void OnDragStartCanceled()
		{
		}
		#endregion

		#region OnMouseMove
		/// <summary>
		/// Called when the mouse is moved over the item.
		/// </summary>
		/// <param name="item">The item that received the event.</param>
		/// <param name="msginfo">The <see cref="MouseMessageInfo"/>.</param>
		public virtual void OnMouseMove(ISelectableItem item, ref MouseMessageInfo msginfo)
		{
			if (this.inDragMode)
			{
				this.DragMove(msginfo);
				return;
			}

			bool cancel = false;
			
			// We're in manual mode, don't respond to mouse movement.
			if (this.state == SelectState.PotentialPreDrag &&
				this.isInManualDragMode)
			{
				// The drag timer fired without a drag starting, so capture is released and later
				// moves act as normal extended selection.
				Utilities.SetControlCapture(this.SelectionManager.GetControl(), false);
				this.SetState(SelectState.ExtSelect);
				return;
			}

			bool ctrl = false;

			if ((int)(Keys.Control & Control.ModifierKeys) == (int)Keys.Control &&
				this.IsDiscontiguousAllowed)
				ctrl = true;
		  
			if (this.state == SelectState.PreDrag ||
				this.state == SelectState.PotentialPreDrag)
			{
				if (this.ShouldStartDrag(msginfo.X, msginfo.Y))
				{
					if (this.state == SelectState.PreDrag)
					{
						object mouseButtons = null;
											
						// The obsolete constructor can ask for the caller's button state instead
						// of the system state; null makes DragStart read Control.MouseButtons.
						if (!this.overrideCallerMouseStatus)
						{
							mouseButtons = msginfo.Buttons;
						}
						
						this.DragStart(mouseButtons);

						this.forceDrag = false;

						if (ctrl)
						{
							this.SelectionManager.ClearInitialSelection();

							this.SelectionManager.SetInitialSelection(item);
						}

						// After a drag attempt, with or without success, the press no longer
						// counts as deferred, so mouse up will not apply a click selection.
						this.SetState(SelectState.ExtSelect);
						return;
					}
					else
					{
						// Leaving the threshold before the 750 ms timer fires cancels the drag
						// chance and turns the press into a drag-select.
						cancel = true;
						this.StopDragTimer();
					}
				}
			}

			Point point = new Point(msginfo.X, msginfo.Y);

			bool isLeftButtonDown = this.overrideCallerMouseStatus 
				? SelectionStrategyBase.IsLeftButtonDown()
				: (msginfo.Buttons & MouseButtons.Left) == MouseButtons.Left;

			if (!isLeftButtonDown)
			{
                this.KillHorizontalScrollTimer();
                this.KillVerticalScrollTimer();
			}
			else
			{
				this.ManageTimers( point );
			}

			// Each processed move sets ignoreNextMouseMove below, so every other move is skipped;
			// both timers are stopped once the left button is up.
			if (this.ignoreNextMouseMove || !isLeftButtonDown)
			{
				this.ignoreNextMouseMove = false;
				return;
			}

			// The item under the cursor is searched with this.Item as the current item, so each
			// step extends from the last item reached.
			item = this.SelectionManager.ItemNearestPoint(point, this.Item);
			this.SelectionManager.TranslateItem(ref item);

			if (this.state == SelectState.PotentialPreDrag && 
				(this.selectionDragEventCancelled || cancel) )
                this.SetState(SelectState.ExtSelect);
            else if ( item == null || item == this.Item)
			    return;

			// An auto-drag press never drag-selects; the items stay as pressed until a drag
			// starts.
			if ( this.forceDrag )
				return;

			this.Item = item;

			if(this.SelectionManager.ActivateItem(item))
			{
				return;
			}

			if (ctrl)
			{
				this.SelectionManager.SelectRange(item, false);
			}
			else
			{
				this.SelectionManager.SelectRange(item, true);
			}

            // if adding to selection can be done
            if (this.select == true)
            {
                // check if we exceeding max selection
                this.SelectionManager.IsMaxSelectedItemsExceeded(item);
            }

			// Selection changes can cause a further move message; the next one is dropped.
			this.ignoreNextMouseMove = true;
		}
		#endregion //OnMouseMove

		#region StartDragTimer
		private void StartDragTimer()
		{
			// Starting again replaces any pending drag timer, so only one can be live.
			this.StopDragTimer();
			this.dragTimer = Utilities.CreateTimer();
			this.dragTimer.Tick += new EventHandler(this.DragTimerFired);
			this.dragTimer.Interval = 750;
			this.dragTimer.Start();
		}
		#endregion //StartDragTimer

		#region StopDragTimer
		private void StopDragTimer()
		{
			if (this.dragTimer == null)
				return;

			Timer timer = this.dragTimer;
			this.dragTimer = null;
			// The field is cleared before Dispose so a re-entrant StopDragTimer sees null and
			// returns.
			timer.Tick -= new EventHandler(this.DragTimerFired);
			timer.Stop();
			timer.Dispose();
		}
		#endregion //StopDragTimer

		#region ProcessKeyBoardItem (without forceToggle)
		/// <summary>
		/// Processes keyboard input on an <see cref="ISelectableItem"/>.
		/// </summary>
		/// <param name="item">The item to process.</param>
		/// <param name="shift">Indicates if the shift key was pressed.</param>
		/// <param name="control">Indicates if the control key was pressed.</param>
		/// <returns>True if further default handling by the keyboard manager 
		/// should be stopped.</returns>		
		public override bool ProcessKeyBoardItem(ISelectableItem item, 
			bool shift,
			bool control)
		{
			return this.ProcessKeyBoardItem(item, shift, control, false);
		}
		#endregion //ProcessKeyBoardItem (without forceToggle)

		#region ProcessKeyBoardItem (with forceToggle)

		/// <summary>
		/// Processes keyboard input on an <see cref="ISelectableItem"/>.
		/// </summary>
		/// <param name="item">The item to process.</param>
		/// <param name="shift">Indicates if the shift key was pressed.</param>
		/// <param name="control">Indicates if the control key was pressed.</param>
		/// <param name="forceToggle">If true, will force ctrl+select to occur.</param>
		/// <returns>True if suppress further action of the keyboard input.</returns>
		public override bool ProcessKeyBoardItem(
			ISelectableItem item, 
			bool shift,
			bool control,
			bool forceToggle )
		{
			// forceToggle counts as ctrl only when discontiguous selection is allowed.
			bool ctrl = (control || forceToggle) && this.IsDiscontiguousAllowed;
            bool shft = shift;

			/*
			 *	Now check the ISelectionManager with the item in question to see
			 *	if it can be added to the currently selected list.
			 *	If it isn't exit here so we don't bring the item into view.
			 */ 
			if (shft && !this.SelectionManager.IsItemSelectableWithCurrentSelection(item))
               return false;

			// Activate the single selection first.
			// This allows the selection to scroll the
			// item into view.
			if ( this.SelectionManager.ActivateItem( item ) )
			{
				return false;
			}
			else
			    if(!shft&&ctrl&&!forceToggle)
				return true;

			this.Item = item;

			this.select = true;

			this.SetState(SelectState.ExtSelect);
			this.SelectionManager.SetPivotItem(item, shft);

			// A forced toggle does nothing on an item that is already
			// selected and draggable.
			if (!ctrl && item.IsSelected && item.IsDraggable && forceToggle)
				return false;

			if ( ctrl )
			{ 
				this.SetState(SelectState.CtlClick);

				if(!shft)
				    this.select = !item.IsSelected;
				else
					this.select = this.SelectionManager.GetPivotItem(item).IsSelected;
			}

            // A ctrl toggle that would go over the maximum stops before anything is selected.
            if (this.select && ctrl && this.SelectionManager.IsMaxSelectedItemsExceeded(item))
                return false;

            // if discontiguous selection duplicate items are not alowed
            if (!ctrl)
            {
                SelectionManager.ClearInitialSelection();
            }
            else if (!shft)
            {
                SelectionManager.SetInitialSelection(item);
            }
            
            if (shft)
            {
                if (ctrl)
                {
                    // Ctrl+shift keyboard ranges use snaking mode on the manager before the range
                    // is toggled.
                    this.SelectionManager.EnterSnakingMode(item);

                    if (this.select)
                    {
                        SelectionManager.SelectRange(item, false);
                    }
                    else
                    {
                        SelectionManager.UnselectRange(item, false);
                    }
                }
                else
                {
                    SelectionManager.SelectRange(item, true);
                }
            }
            else
                if (ctrl)
                {
                    if (this.select)
                    {
                        SelectionManager.SelectItem(item, false);
                    }
                    else
                    {
                        SelectionManager.UnselectItem(item, false);
                    }
                }
                else
                {
                    SelectionManager.SelectItem(item, true);
                }

            if (this.select)
            {
                if (SelectionManager.IsMaxSelectedItemsExceeded(item))
                {
                    return false;
                }
            }

			return true;
		}
		#endregion //ProcessKeyBoardItem (with forceToggle)

		#region SetPivotItemOnMouseUp

		/// <summary>
		/// Returns true of the mouseup handler should set the pivot item.
		/// </summary>
		protected virtual bool SetPivotItemOnMouseUp
		{
			get { return true; }
		}
		#endregion //SetPivotItemOnMouseUp

		#region CallMouseUpAfterDragEnd

		/// <summary>
		/// Returns true if <see cref="ISelectionManager.OnMouseUp"/> should be called 
		/// after a drag has been completed.
		/// </summary>
		protected virtual bool CallMouseUpAfterDragEnd	{ get { return true; }	}
		#endregion //CallMouseUpAfterDragEnd
	}
	#endregion //SelectionStrategyExtended

	#region SelectionStrategyExtendedAutoDrag

	/// <summary>
	/// A strategy that supports extended selection and automatically drags
	/// items that aren't selected when the mouse is pressed down.
	/// </summary>
	public class SelectionStrategyExtendedAutoDrag : SelectionStrategyExtended
	{
		#region Constructor
		/// <summary>
		/// Constructor.
		/// </summary>
		public SelectionStrategyExtendedAutoDrag(ISelectionManager selectionManager)
			: base(selectionManager)
		{
		}
		#endregion //Constructor

		#region Constructor (obsolete)

		/// <summary>
		/// Obsolete constructor
		/// </summary>
		/// <param name="selectionManager">The selection manager the strategy is bound to.</param>
		/// <param name="overrideCallerMouseStatus">True to read the mouse button state from the system rather than from the caller.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public SelectionStrategyExtendedAutoDrag(ISelectionManager selectionManager, bool overrideCallerMouseStatus)
			: base(selectionManager, overrideCallerMouseStatus)
		{
		}

		#endregion //Constructor (obsolete)

		#region OnMouseDown
		/// <summary>
		/// Called when the mouse is clicked over an item.
		/// </summary>
		/// <param name="item">The item highlighted.</param>
		/// <param name="msginfo">The <see cref="MouseMessageInfo"/>.</param>
		/// <returns>True if the item was selected.</returns>
		public override bool OnMouseDown(ISelectableItem item, ref MouseMessageInfo msginfo)
		{
			return this.OnMouseDown(item, ref msginfo, true);
		}
		#endregion //OnMouseDown
	}
	#endregion //SelectionStrategyExtendedAutoDrag

	#region SelectionStrategyNone

	/// <summary>
	/// A strategy that does nothing.
	/// </summary>
	public class SelectionStrategyNone : SelectionStrategyBase
	{
		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		public SelectionStrategyNone(ISelectionManager selectionManager)
			: base(selectionManager)
		{
		}
		#endregion //Constructor

		#region OnMouseMessage
		/// <summary>
		/// Handles mouse messages and passes them to the correct events.
		/// </summary>
		public override bool OnMouseMessage(ISelectableItem item, ref MouseMessageInfo msginfo)
		{
			if (msginfo.MouseMessageType == MouseMessageType.Down)
				return this.OnMouseDown(item, ref msginfo);
			else
				if (msginfo.MouseMessageType == MouseMessageType.Up)
			{
                this.KillHorizontalScrollTimer();
                this.KillVerticalScrollTimer();

				// There is no selection here, but a release still ends any drag the manager
				// believes is active and releases capture.
				this.SelectionManager.OnDragEnd(false);
				this.inDragMode = false;
				Utilities.SetControlCapture(this.SelectionManager.GetControl(), false);
				this.SelectionManager.OnMouseUp(ref msginfo);
			}

			if (msginfo.MouseMessageType == MouseMessageType.Move)
			{
				this.OnMouseMove(item, ref msginfo);
			}
			return false;
		}
		#endregion //OnMouseMessage

		#region ProcessKeyBoardItem (with forceToggle)

		/// <summary>
		/// Processes keyboard input on an <see cref="ISelectableItem"/>.
		/// </summary>
		/// <param name="item">The item to process.</param>
		/// <param name="shift">Indicates if the shift key was pressed.</param>
		/// <param name="control">Indicates if the control key was pressed.</param>
		/// <param name="forceToggle">If true, will force ctrl+select to occur.</param>
		/// <returns>True if suppress further action of the keyboard input.</returns>
		public override bool ProcessKeyBoardItem(
			ISelectableItem item, 
			bool shift,
			bool control,
			bool forceToggle )
		{
			// A forced toggle has no meaning without selection and is refused.
			if ( forceToggle )
				return false;

			return this.ProcessKeyBoardItem( item, shift, control );
		}
		#endregion //ProcessKeyBoardItem (with forceToggle)

		#region ProcessKeyBoardItem (without forceToggle)

		/// <summary>
		/// Processes keyboard input on an <see cref="ISelectableItem"/>.
		/// </summary>
		/// <param name="item">The item to process.</param>
		/// <param name="shift">Indicates if the shift key was pressed.</param>
		/// <param name="control">Indicates if the control key was pressed.</param>
		/// <returns>True if further default handling by the keyboard manager 
		/// should be stopped.</returns>		
		public override bool ProcessKeyBoardItem(ISelectableItem item, 
			bool shift,
			bool control)
		{
			// Activate the single selection first.
			// This allows the selection to scroll the
			// item into view.
			if ( this.SelectionManager.ActivateItem( item ) )
			{
				return false;
			}

			this.Item = item;

			return true;
		}
		#endregion //ProcessKeyBoardItem (without forceToggle)

		#region OnMouseDown
		/// <summary>
		/// Called when the mouse is clicked over an item.
		/// </summary>
		/// <param name="item">The item that received the event.</param>
		/// <param name="msginfo">The <see cref="MouseMessageInfo"/>.</param>
		/// <returns>True if the event was cancelled and no further handling of the event should continue.</returns>
		public virtual bool OnMouseDown(ISelectableItem item, ref MouseMessageInfo msginfo)
		{
			this.xPos = msginfo.X;
			this.yPos = msginfo.Y;

			// Capture is taken only for a left press, so other buttons never hold the mouse.
			if (SelectionStrategyBase.IsLeftButtonDown())
			{
				this.ignoreNextMouseMove = false;
				Utilities.SetControlCapture(this.SelectionManager.GetControl(), true);
			}

			// Activate the single selection first.
			// This allows the selection to scroll the
			// item into view.
			if ( this.SelectionManager.ActivateItem( item ) )
			{
				return false;
			}

			// Keep reference to the item that was clicked on so that 
			// drag operations can be started.
			this.Item = item;

			return true;
		}
		#endregion //OnMouseDown

		#region OnMouseMove
		/// <summary>
		/// Called when the mouse is moved over the item.
		/// </summary>
		/// <param name="item">The item that received the event.</param>
		/// <param name="msginfo">The <see cref="MouseMessageInfo"/>.</param>
		public virtual void OnMouseMove(ISelectableItem item, ref MouseMessageInfo msginfo)
		{
			if (this.inDragMode)
			{
				this.DragMove(msginfo);
				return;
			}

			// Any move beyond the threshold starts a drag from the pressed item without a prior
			// state; DragStart does nothing when no item is recorded.
			if (this.ShouldStartDrag(msginfo.X, msginfo.Y))
				this.DragStart();
		}
		#endregion //OnMouseMove
	}
	#endregion //SelectionStrategyNone

	#region SelectionStrategySingle

	/// <summary>
	/// A class that implements the <see cref="ISelectionStrategy"/> interface for 
	/// a single select paradigm.
	/// </summary>
	public class SelectionStrategySingle : SelectionStrategyBase
	{
		#region Constructor
		/// <summary>
		/// Constructor for the class.
		/// </summary>
		/// <param name="selectionManager">The selection manager the strategy is bound to.</param>
		public SelectionStrategySingle(ISelectionManager selectionManager)
			: base(selectionManager)
		{
		}
		#endregion //Constructor

		#region IsSingleSelect
		/// <summary>
		/// Returns true of this strategy supports single selection
		/// </summary>
		public override bool IsSingleSelect { get { return true; } }
		#endregion //IsSingleSelect

		#region OnMouseMessage
		/// <summary>
		/// Handles mouse messages and passes them to the correct events.
		/// </summary>
		public override bool OnMouseMessage(ISelectableItem item, ref MouseMessageInfo msginfo)
		{
			// Return bool from the specific handlers 
			if (msginfo.MouseMessageType == MouseMessageType.Down)
				return this.OnMouseDown(item, ref msginfo);
			else
				if (msginfo.MouseMessageType == MouseMessageType.Up)
			{
				this.KillHorizontalScrollTimer();
				this.KillVerticalScrollTimer();

				if (this.inDragMode)
				{
					this.SelectionManager.OnDragEnd(false);
					this.inDragMode = false;
				}
				Utilities.SetControlCapture(this.SelectionManager.GetControl(), false);
				this.SelectionManager.OnMouseUp(ref msginfo);
			}

			if (msginfo.MouseMessageType == MouseMessageType.Move)
			{
				this.OnMouseMove(item, ref msginfo);
			}
			return false;
		}
		#endregion //OnMouseMessage

		#region OnMouseDown
		/// <summary>
		/// Called when the mouse is clicked over an item.
		/// </summary>
		/// <param name="item">The <see cref="ISelectableItem"/> that the mouse click occurred.</param>
		/// <param name="msginfo">The <see cref="MouseMessageInfo"/>.</param>
		/// <returns>True if the event is cancelled.</returns>
		public virtual bool OnMouseDown(ISelectableItem item, ref MouseMessageInfo msginfo)
		{
			return this.OnMouseDown(item, ref msginfo, false);
		}
		#endregion //OnMouseDown

		#region OnMouseDown (with forceDrag)
		/// <summary>
		/// Called when the mouse is clicked over an item.
		/// </summary>
		/// <param name="item">The <see cref="ISelectableItem"/>.</param>
		/// <param name="msginfo">The <see cref="MouseMessageInfo"/>.</param>
		/// <param name="forceDrag">If true, will force a pre-drag state if possible.</param>
		public virtual bool OnMouseDown(ISelectableItem item, ref MouseMessageInfo msginfo, bool forceDrag)
		{
			this.xPos = msginfo.X;
			this.yPos = msginfo.Y;

			// Keep reference to the item that was clicked on so that 
			// drag operations can be started.
			this.Item = item;

			Utilities.SetControlCapture(this.SelectionManager.GetControl(), true);

			// Activate the single selection first.
			// This allows the selection to scroll the
			// item into view before selection is performed.
			if (this.SelectionManager.ActivateItem(item))
			{
				return false;
			}
			else
				if (item.IsSelected)
			{
				if (item.IsDraggable)
				{
					this.SetState(SelectState.PreDrag);
				}
				else
				{
					this.SetState(SelectState.PreEdit);
				}
				return true;
			}
            
			// The selection is made on the press; forceDrag only sets PreDrag after it, so the
			// item is selected before a drag begins.
			this.SetState(SelectState.SingleSelect);

			// Passing true will cause the respective UIElement to handle the subsequent MouseMove event.
			this.SelectionManager.SelectItem(item, true);

			// now call forceDrag if the input says so 
			// and the item is dragable
			if (forceDrag && item.IsDraggable)
			{
				this.SetState(SelectState.PreDrag);
			}

			return true;
		}
		#endregion //OnMouseDown (with forceDrag)

		#region OnMouseMove
		/// <summary>
		/// Called when the mouse is moved over the item.
		/// </summary>
		/// <param name="e">The mouse event arguments.</param>
		public virtual void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
		{
			if ((this.state == SelectState.PreDrag) &&
				this.ShouldStartDrag(e.X, e.Y))
			{
				this.DragStart();
				return;
			}
		}

        /// <summary>
        /// Called when the mouse is moved over the item.
        /// </summary>
        /// <param name="item">The item that received the event.</param>
        /// <param name="msginfo">The <see cref="MouseMessageInfo"/>.</param>
        public virtual void OnMouseMove(ISelectableItem item, ref MouseMessageInfo msginfo)
		{
			if (this.inDragMode)
			{
				this.DragMove(msginfo);
				return;
			}

			if ((this.state == SelectState.PreDrag) &&
				this.ShouldStartDrag(msginfo.X, msginfo.Y))
			{
				this.DragStart();
				return;
			}

			// Check to see if the autoscroll timer should be enabled
			Point	point = new Point(msginfo.X, msginfo.Y);
			// Auto-scroll runs even when no drag-select happens, and SelectItemAtPoint stops the
			// timers once the button is released.
			this.ManageTimers( point );

			if ( this.ShouldSelectOnDrag )
				this.SelectItemAtPoint( point );
		}

		#endregion //OnMouseMove

		#region SelectItemAtPoint
		/// <summary>
		/// Selects the item at the specified point.
		/// </summary>
		/// <param name="point">The point in client coordinates.</param>
		protected virtual void SelectItemAtPoint( Point point )
		{
			if (this.ignoreNextMouseMove || !IsLeftButtonDown())
			{
				this.ignoreNextMouseMove = false;

				this.KillHorizontalScrollTimer();
				this.KillVerticalScrollTimer();

				return;
			}

			// Determin the item that is closest to the point
			/* Also check to make sure the item currently clicked on so that multi-select
			 * works properly across UIElements	*/
			ISelectableItem selectableItem = this.SelectionManager.ItemNearestPoint(point, this.Item);

			// Only items of the same type as the current one are selected while dragging, so the
			// selection does not jump across kinds of item.
			if ( selectableItem == null ||
				selectableItem == this.Item || selectableItem.GetType() != this.Item.GetType())
				return;
                
			// this.Item moves to the new item only when SelectItem returns false.
			if ( !this.SelectionManager.SelectItem(selectableItem, true))
				this.Item = selectableItem;
		}
		#endregion //SelectItemAtPoint

		#region OnMouseUp
		/// <summary>
		/// Called when the mouse is released over an item.
		/// </summary>
		/// <returns>True if mouse movement is being tracked.</returns>
		public virtual bool OnMouseUp(System.Windows.Forms.MouseEventArgs e)
		{
			this.SelectionManager.OnDragEnd(false);
			this.inDragMode = false;
			Utilities.SetControlCapture(this.SelectionManager.GetControl(), false);
			
			return false;
		}
		#endregion //OnMouseUp

		#region ProcessKeyBoardItem (with forceToggle)

		/// <summary>
		/// Processes keyboard input on an <see cref="ISelectableItem"/>.
		/// </summary>
		/// <param name="item">The item to process.</param>
		/// <param name="shift">Indicates if the shift key was pressed.</param>
		/// <param name="control">Indicates if the control key was pressed.</param>
		/// <param name="forceToggle">If true, will force ctrl+select to occur.</param>
		/// <returns>True if suppress further action of the keyboard input.</returns>
		public override bool ProcessKeyBoardItem(
			ISelectableItem item, 
			bool shift,
			bool control,
			bool forceToggle )
		{
			if ( forceToggle )
				return false;

			return this.ProcessKeyBoardItem( item, shift, control );
		}
		#endregion //ProcessKeyBoardItem (with forceToggle)

		#region ProcessKeyBoardItem (without forceToggle)
		/// <summary>
		/// Processes keyboard input on an <see cref="ISelectableItem"/>.
		/// </summary>
		/// <param name="item">The <see cref="ISelectableItem"/> being processed.</param>
		/// <param name="shift">Indicates if the shift key was pressed.</param>
		/// <param name="control">Indicates if the control key was pressed.</param>
		/// <returns>True if further default handling by the keyboard manager 
		/// should be stopped.</returns>		
		public override bool ProcessKeyBoardItem(ISelectableItem item, 
			bool shift,
			bool control)
		{
			// Keep reference to the item that was clicked on so that 
			// drag operations can be started.
			this.Item = item;

			// Activate the single selection first.
			// This allows the selection to scroll the
			// item into view before selection is performed.
			if ( this.SelectionManager.ActivateItem( item ) )
			{
				return false;
			}

			this.SetState(SelectState.SingleSelect);

			// Reaching an already selected item with the keyboard is consumed without selecting it
			// again.
			if ( item.IsSelected )
				return true;
			
			// Passing true will cause the respective UIElement to handle the subsequent MouseMove event.
			this.SelectionManager.SelectItem(item, true);

			return true;
		}
		#endregion //ProcessKeyBoardItem (without forceToggle)

		#region ShouldSelectOnDrag
		/// <summary>
		/// Indicates if an item should be selected during a drag because of a mouse move.
		/// </summary>
		protected internal virtual bool ShouldSelectOnDrag
		{
			get{ return true; }
		}
		#endregion //ShouldSelectOnDrag
	}
	#endregion //SelectionStrategySingle

	#region SelectionStrategySingleAutoDrag

	/// <summary>
	/// A selection strategy that supports single selection and automatically starts
	/// a predrag state on mouse down.
	/// </summary>
	public class SelectionStrategySingleAutoDrag : SelectionStrategySingle
	{
		#region Constructor
		/// <summary>
		/// Constructor. Instantiates a <see cref="SelectionStrategySingleAutoDrag"/> object.
		/// </summary>
		/// <param name="selectionManager">The selection manager the strategy is bound to.</param>
		public SelectionStrategySingleAutoDrag(ISelectionManager selectionManager)
			: base(selectionManager)
		{
		}
		#endregion //Constructor

		#region OnMouseDown
		/// <summary>
		/// Called when the mouse is clicked over an item.
		/// </summary>
		/// <param name="item">The <see cref="ISelectableItem"/> that the mouse click occurred.</param>
		/// <param name="msginfo">The <see cref="MouseMessageInfo"/>.</param>
		/// <returns>True if the event is cancelled.</returns>
		public override bool OnMouseDown(ISelectableItem item, ref MouseMessageInfo msginfo)
		{
			return this.OnMouseDown(item, ref msginfo, true);
		}
		#endregion //OnMouseDown

		#region ShouldSelectOnDrag
		/// <summary>
		/// Indicates if an item should be selected during a drag because of a mouse move.
		/// </summary>
		protected internal override bool ShouldSelectOnDrag
		{
			get
			{
				// An auto-drag press goes to PreDrag, so moving the mouse drags the item instead
				// of moving the selection.
				return false;
			}
		}
		#endregion //ShouldSelectOnDrag
	}
	#endregion //SelectionStrategySingleAutoDrag
}
