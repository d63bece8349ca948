#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.ComponentModel;
using System.Security.Permissions;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinSchedule.MonthViewMulti;

#endregion // Using directives

namespace Infragistics.Win.UltraWinSchedule.CalendarCombo
{
	#region CalendarComboEditor

	public class CalendarComboEditor : Infragistics.Win.EditorWithText, IEmbeddableTextBoxListener
	{

		#region Nested Types

		#region CalendarComboEditorAccessibleObject

		/// <summary>
		/// This is a helper class to provide a wrapper over the final value created by AccessibleObject
		/// for the element. This allows us to just redefine new behaviors or intercept events on
		/// the accessible object.
		/// </summary>
		protected class CalendarComboEditorAccessibleObject : Infragistics.Win.EditorWithText.EditorWithTextAccessibleObject
		{
			#region Private Vars

			private EmbeddableEditorBase.EmbeddableEditorAccessibleObject.DropDownButtonAccessibleObject dropDownButtonAccessibleObject;

			#endregion //Private Vars

			#region Constructor

			/// <summary>
			/// Constructor
			/// </summary>
			public CalendarComboEditorAccessibleObject( AccessibleObject parent, CalendarComboEditor editor, EmbeddableEditorOwnerBase owner, object ownerContext )
				: base( parent, editor, owner, ownerContext )
			{
			}

			#endregion //Constructor

			#region Base Overrides

			/// <summary>
			/// Gets Role property
			/// </summary>
			public override AccessibleRole Role
			{
				get
				{
					return AccessibleRole.ComboBox;
				}
			}

			/// <summary>
			/// Returns a child at the specified index
			/// </summary>
			/// <param name="index"></param>
			/// <returns></returns>
			public override AccessibleObject GetChild( int index )
			{
				// Index 0 is the drop-down button. The base children follow shifted by one,
				// matching the +1 in GetChildCount.
				if( 0 == index )
				{
					return this.DropDownButton;
				}

				index--;
				
				return base.GetChild( index );
			}

			/// <summary>
			/// Retrieves the number of child objects.
			/// </summary>
			/// <returns></returns>
			public override int GetChildCount()
			{
				return base.GetChildCount() + 1;
			}

			/// <summary>
			/// Returns the UIElement of the child
			/// </summary>
			/// <param name="child"></param>
			/// <returns></returns>
			protected override UIElement GetChildUIElement(AccessibleObjectWrapper child)
			{
				// Only the drop-down button wrapper created by DropDownButton maps to the calendar
				// button element; all other children go to the base class.
				if( null != this.dropDownButtonAccessibleObject && this.dropDownButtonAccessibleObject == child )
				{
					UIElement calendarComboEditorUIElem = this.UIElement;
					if( null != calendarComboEditorUIElem )
					{
						return calendarComboEditorUIElem.GetDescendant( typeof( UltraWinSchedule.MonthViewMulti.CalendarDropDownButtonUIElement ) );
					}

					return null;
				}

				return base.GetChildUIElement(child);
			}

			#endregion //Base Overrides

			#region Properties

			private AccessibleObject DropDownButton
			{
				get
				{
					// The wrapper is created once and reused, so the reference check in
					// GetChildUIElement can identify it.
					if( null == this.dropDownButtonAccessibleObject )
					{
						this.dropDownButtonAccessibleObject = new EmbeddableEditorBase.EmbeddableEditorAccessibleObject.DropDownButtonAccessibleObject( this );
					}

					return this.dropDownButtonAccessibleObject.AccessibleObject;
				}
			}

			#endregion //Properties
		}

		#endregion //CalendarComboEditorAccessibleObject

		#endregion //Nested Types

		private const int idealWidth = 120;
		private const int idealHeight = 21;

		private UltraCalendarCombo calendarComboControl;
		private bool isStandalone = false;
		private System.EventHandler calendarCloseUpHandler;
		private bool isInOnAfterEnterEditMode;
		private object lastEditorValue;
		private bool isInOnBeforeExitEditMode;
		private object ownerValueBeforeEnteringEditMode;

		private bool preserveTimePortion = false;

		#region Constructor

		public CalendarComboEditor( UltraCalendarCombo control, bool isStandalone )
		{
			this.calendarComboControl = control;
			this.isStandalone = isStandalone;
		}

		public CalendarComboEditor( UltraCalendarCombo control, bool isStandalone, EmbeddableEditorOwnerBase defaultOwner )
			: base( defaultOwner )
		{
			this.calendarComboControl = control;
			this.isStandalone = isStandalone;
		}

		#endregion // Constructor

		#region DoDropDown

		/// <summary>
		/// This opens the calendar drop-down for the element being edited. It returns false when
		/// not in edit mode, read-only, disabled, not a calendar combo element, or canceled by
		/// BeforeDropDown.
		/// </summary>
		protected override bool DoDropDown( )
		{
			if ( ! this.IsInEditMode ||
				this.ElementBeingEdited == null ||
				this.ElementBeingEdited.Owner.IsReadOnly( this.ElementBeingEdited.OwnerContext ) ||
				! this.ElementBeingEdited.Owner.IsEnabled( this.ElementBeingEdited.OwnerContext ) )
				return false;

			// This is cleared again in DoCloseUp, or by the early returns below.
			TextBox.DisableOwnerOnLeaveNotification = true;

			CalendarComboEditorUIElement comboUIElem = this.ElementBeingEdited as CalendarComboEditorUIElement;
			if ( null == comboUIElem )
			{
				TextBox.DisableOwnerOnLeaveNotification = false;
				return false;
			}

			// After the drop down is closed, the button's state remains pressed which
			// it shouldn't be. To have it look pressed when the drop down is shown,
			// set the pressed mode while showing the drop down.
			// 
			CalendarDropDownButtonUIElement dropDownButtonUIElement =
				this.ElementBeingEdited.GetDescendant(
				typeof( CalendarDropDownButtonUIElement ) )
				as CalendarDropDownButtonUIElement;
			if ( null != dropDownButtonUIElement )
			{
				dropDownButtonUIElement.Pushed = true;
				dropDownButtonUIElement.ButtonState = UIElementButtonState.MouseDownAndOver;
			}

			// Setting the button state can end edit mode, so the check is repeated and the button
			// restored if that happened.
			if ( ! this.IsInEditMode )
			{
				if ( null != dropDownButtonUIElement )
				{
					dropDownButtonUIElement.Pushed = false;
					dropDownButtonUIElement.ButtonState = UIElementButtonState.MouseOver;
				}

				TextBox.DisableOwnerOnLeaveNotification = false;
				return false;
			}
			
			this.CalendarComboControl.InternalMetricsChanged( );

			Size dropDownSize = this.CalendarComboControl.MonthSizeInfo.SizeToShowAllMonths;
			Rectangle dropDownRect = comboUIElem.Rect;
			Size offset = this.ElementBeingEdited.Owner.GetDropDownListOffset( this.ElementBeingEdited.OwnerContext );
			dropDownRect.Offset( offset.Width, offset.Height );
			
			Point tlPoint = this.CalendarComboControl.DropDownAlignRight ? 
				comboUIElem.OwnerControl.PointToScreen(

				// If control is not visible and pops up the drop down, this will cause the handle to be 
				// created which causes the scrollbars to disappear in PopupMenuWindows used for the drop
				// down. We should use 0, 0 instead and not call RectangleToScreen since that will cause
				// the control handle to be created. So the drop down will be positioned at the upper 
				// left corned of 0,0 which is where it would be created otherwise.
				// 
				comboUIElem.OwnerControl.Visible ? new Point( dropDownRect.Right, dropDownRect.Bottom ) : new Point( 0, 0 ) )
				:

				comboUIElem.OwnerControl.PointToScreen(
				comboUIElem.OwnerControl.Visible ? new Point( 0, dropDownRect.Bottom ) : new Point( 0, 0 ) );

			// Exclude this because this will cause the control to create its handle which
			// leads to scrollbars disappearing in the pop up menu window used for the drop-
			// down.
			//
			Rectangle ownerCtlScreenRect = comboUIElem.OwnerControl.Visible ? comboUIElem.OwnerControl.RectangleToScreen( dropDownRect ) : Rectangle.Empty;

			object dateDestVal = GetDateFromTextBoxText( );
			// A DBNull text shows today's month in the calendar.
			DateTime dateValue = Convert.IsDBNull( dateDestVal ) ? DateTime.Today : (DateTime)dateDestVal;
			
			// The value and selection before dropping down are stored on the control, which can
			// use them to restore state when the drop-down is dismissed.
			this.CalendarComboControl.InternalPreDropDownValue = dateDestVal;
			this.CalendarComboControl.InternalPreDropDownSelection = this.CalendarComboControl.SelectedDateRanges.CreateSnapShot( );

			object newOwnerVal = this.calendarComboControl.ConvertEditorValueToOwnerValue( dateDestVal );

			// Set the date value on the owner first since the user might've scrolled the calendar
			// while the drop down was visible so the month displayed on the calendar might not
			// actually be the month selected in the combo.
			//
			if ( this.calendarComboControl.SetDateValue( newOwnerVal ) )
			{
				this.calendarComboControl.FireEvent( CalendarComboEventIds.ValueChanged, EventArgs.Empty );
			}


			// If days can't be selected then don't turn on the auto select.
			if ( SelectType.None != this.CalendarComboControl.SelectTypeDay &&
				this.CalendarComboControl.AutoSelect	)
			{
				bool selectionUndoRedoAction = false;
				if ( Convert.IsDBNull( dateDestVal ) )
					this.CalendarComboControl.SelectedDateRanges.Clear( );
				else
					this.CalendarComboControl.SelectedDateRanges.ApplySelectionChange( null, dateValue, dateValue, true, true, ref selectionUndoRedoAction );
			}

			this.CalendarComboControl.CalendarInfo.ActiveDay = this.CalendarComboControl.CalendarInfo.GetDay( dateValue, true );
			this.CalendarComboControl.InternalInternalEnsureVisible( this.CalendarComboControl.CalendarInfo.ActiveDay.Month );

			if ( this.isStandalone )
			{
				System.ComponentModel.CancelEventArgs cancelArgs = new System.ComponentModel.CancelEventArgs( );
				this.CalendarComboControl.FireEvent( CalendarComboEventIds.BeforeDropDown, cancelArgs );
				if ( cancelArgs.Cancel )
				{
					TextBox.DisableOwnerOnLeaveNotification = false;
					return false;
				}
			}

			// The drop-down element is sized to the drop-down control's client area before it is
			// shown.
			if ( this.calendarComboControl.CalendarDropDownUIElement.Rect != this.CalendarComboControl.InternalCalendarDropDownControl.ClientRectangle )
				this.calendarComboControl.CalendarDropDownUIElement.Rect = this.CalendarComboControl.InternalCalendarDropDownControl.ClientRectangle;

			DropDownManager.DropDown( this.ElementBeingEdited.Owner.GetControl( this.ElementBeingEdited.OwnerContext ),
				this.CalendarComboControl.InternalCalendarDropDownControl, null,
				this.CalendarCloseUpHandler, 
				ownerCtlScreenRect, 
				dropDownSize, tlPoint, 
				this.CalendarComboControl.DropDownAlignRight );

			EmbeddableUIElementBase element = this.ElementBeingEdited;
			Object ownerContext = element.OwnerContext;
			EmbeddableEditorOwnerBase owner = element.Owner;

			// If the otherguy doesn't accept input chars but must select from list,
			// give him focus (and let him set highlight and scroll selection into view);
			//
			if ( owner.MustSelectFromList( ownerContext ) )
			{
				ScheduleUtilities.FocusIGControl( owner.GetControl( ownerContext ) );
			}

			// Set up deactivate event handler on the parent form to not show drop down
			// if the parent isn't active. This is to deal with calls to win32 methods
			// outside of the .Net. For example, ShowDialog of .Net firest deactivate on
			// the form then makes a call to Win32. If the drop down is open then during
			// the ShowDialog, the focus initially remains with the form, and hence the
			// drop down appears with focus on its edit.
			// 
			Control ownerCtl = this.ElementBeingEdited.Owner.GetControl( this.ElementBeingEdited.OwnerContext );
			if ( null != ownerCtl )
			{
				try
				{
					Form ownerCtlForm = ScheduleUtilities.FindForm( ownerCtl );

					// If the owner control is not in an active form then don't show the drop down.
					// 
					if ( null != ownerCtlForm && ! UltraScheduleControlBase.IsFormActive( ownerCtlForm ) &&
						! this.CalendarComboControl.InternalCalendarDropDownControl.ContainsFocus )
					{
						this.CloseUp( );
					}
					else if ( null != ownerCtlForm )
					{
						// This handler is removed in DoCloseUp. Each drop-down adds exactly one
						// handler per form, and each close-up removes one.
						ownerCtlForm.Deactivate += new EventHandler( this.OnFormDeactivate );

						Form mdiParentForm = ScheduleUtilities.GetMdiParent( ownerCtlForm );
						if ( ownerCtlForm.IsMdiChild && null != mdiParentForm )
						{
							mdiParentForm.Deactivate += new EventHandler( this.OnFormDeactivate );
						}
					}
				}
				catch
				{
				}
			}

			if ( isStandalone )
			{
				System.EventArgs afterArgs = new System.EventArgs();
				this.CalendarComboControl.FireEvent( CalendarComboEventIds.AfterDropDown, afterArgs );
			}

			// Furthermore, reset the pressed mode too.
			// 
			if ( null != dropDownButtonUIElement )
			{
                // Need to clear the state in case we don't do anything after this for a LONG time.
                System.Threading.Thread.Sleep(100);
                
				dropDownButtonUIElement.ButtonState = UIElementButtonState.Normal;
				dropDownButtonUIElement.Pushed = false;
			}

			return true;
		}

		#endregion // DoDropDown

		#region DoCloseUp

		protected override void DoCloseUp( )
		{
			// Close-up does nothing unless this editor's element is being edited and the drop-down
			// is open, so repeated calls are harmless.
			if ( !( this.ElementBeingEdited is CalendarComboEditorUIElement ) ) return;
			if ( !this.IsDroppedDown ) return;

			DropDownManager.CloseDropDown( this.ElementBeingEdited.Owner.GetControl(
				this.ElementBeingEdited.OwnerContext ) );

			// Leave notifications are turned back on before focus returns to the editor.
			TextBox.DisableOwnerOnLeaveNotification = false;
			this.Focus( );
	
			if ( null != this.ElementBeingEdited )
			{
				Control ownerCtl = this.ElementBeingEdited.Owner.GetControl( this.ElementBeingEdited.OwnerContext );
				if ( null != ownerCtl )
				{
					try
					{
						Form ownerCtlForm = ScheduleUtilities.FindForm( ownerCtl );
						if ( null != ownerCtlForm )
						{
							ownerCtlForm.Deactivate -= new EventHandler( this.OnFormDeactivate );

							Form mdiParentForm = ScheduleUtilities.GetMdiParent( ownerCtlForm );
							if ( ownerCtlForm.IsMdiChild && null != mdiParentForm )
							{
								mdiParentForm.Deactivate -= new EventHandler( this.OnFormDeactivate );
							}
						}
					}
					catch
					{
					}
				}
			}
		}

		#endregion // DoCloseUp

		#region SupportsDropDown

		public override bool SupportsDropDown { get { return true; } }

		#endregion // SupportsDropDown

		#region OnBeforeExitEditMode

		protected override void OnBeforeExitEditMode( ref bool cancel,
			bool forceExit, bool applyChanges )
		{
			try
			{
				// This flag is reset in finally so that it is cleared even when base processing
				// throws. Callers read it through IsInOnBeforeExitEditMode.
				this.isInOnBeforeExitEditMode = true;

				base.OnBeforeExitEditMode( ref cancel, forceExit, applyChanges );
			}
			finally
			{
				this.isInOnBeforeExitEditMode = false;
			}
		}

		internal bool IsInOnBeforeExitEditMode { get { return this.isInOnBeforeExitEditMode; } }

		#endregion // OnBeforeExitEditMode

		#region OnAfterEnterEditMode

		protected override void OnAfterEnterEditMode( )
		{
			try
			{
				this.isInOnAfterEnterEditMode = true;

				base.OnAfterEnterEditMode( );

				if ( ! this.IsInEditMode )
					return;

				// Get the value. This will raise ValueChanged if we can raise it.
				// 
				if ( this.IsValid )
				{
					// The read is kept only for its side effect: the Value getter can raise
					// ValueChanged.
					object val = this.Value;
				}

				// The baseline for change detection and time preservation is the owner's value
				// captured in OnBeforeEnterEditMode, not the value just read above.
				this.lastEditorValue = this.ownerValueBeforeEnteringEditMode;
			}
			finally
			{
				this.isInOnAfterEnterEditMode = false;
			}
		}

		#endregion // OnAfterEnterEditMode

		#region OnBeforeEnterEditMode

		protected override void OnBeforeEnterEditMode( ref bool cancel )
		{
			// The owner value is captured before base processing so that OnAfterEnterEditMode can
			// seed lastEditorValue from it.
			this.ownerValueBeforeEnteringEditMode = this.ElementBeingEdited.Owner.GetValue( this.ElementBeingEdited.OwnerContext );
			
			base.OnBeforeEnterEditMode( ref cancel );
		}

		#endregion // OnBeforeEnterEditMode

		#region CanEditType

		public override bool CanEditType( System.Type type )
		{
			// We can render/edit filtered cells.
			//
			if ( null != this.DataFilter )
				return true;

			type = Utilities.GetUnderlyingType( type );

			if ( type == typeof( DateTime ) || type == typeof( string ) || type == typeof( object ) )
				return true;

			return false;
		}

		#endregion // CanEditType

		#region CanRenderType

		public override bool CanRenderType( System.Type type )
		{
			return this.CanEditType( type );
		}

		#endregion // CanRenderType

		#region CanFocus

		public override bool CanFocus { get { return false; } }

		#endregion // CanFocus

		#region Value

		public override object Value 
		{
			get 
			{
				if ( ! this.IsInEditMode )
					throw new Exception( Infragistics.Shared.SR.GetString( "LE_V2_Exception_130" ) );

				// For string-typed owners without a filter, the raw text is the value, with no
				// date parsing.
				if ( null == this.DataFilter && typeof( string ) == this.ElementBeingEdited.Owner.GetDataType( this.ElementBeingEdited.OwnerContext ) )
					return this.CurrentEditText;

				return base.Value;
			}
			set 
			{
				base.Value = value;
			}
		}

		#endregion // Value

		#region SetEditorValueInternal

		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public override void SetEditorValueInternal( object newVal )
		{
			if ( ! this.IsInEditMode )
				throw new Exception( Infragistics.Shared.SR.GetString( "LE_V2_Exception_130" ) );

			object destVal = base.GetDataFilteredDestinationValue( newVal, 
				ConversionDirection.EditorToDisplay, 
				this.ElementBeingEdited.Owner, 
				this.ElementBeingEdited.OwnerContext );

			// With the EditorToDisplay direction the conversion yields a string here, either
			// formatted or null text; the cast relies on that.
			this.TextBox.Text = (string)destVal;
		}

		#endregion // SetEditorValueInternal

		#region GetSize

		protected override Size GetSize( ref EmbeddableEditorBase.EditorSizeInfo sizeInfo )
		{
			// Implemented auto-fit
			//
			EmbeddableEditorOwnerBase owner = sizeInfo.Owner;
			object ownerContext = sizeInfo.OwnerContext;

			Size sz = Size.Empty;
			sz = base.GetSize( ref sizeInfo );
			// The height is at least one scroll bar width, so the drop-down button fits.
			sz.Height = Math.Max( SystemInformation.VerticalScrollBarWidth, sz.Height );

			if ( ! sizeInfo.Full )
			{
				// When a full measure is not asked for, the width is fixed at 120.
				sz.Width = idealWidth;
				return sz;
			}

			if ( !sizeInfo.ValueOnly )
			{
				// Room is added for the drop-down button, plus one more button width when spin
				// buttons are shown.
				if ( this.calendarComboControl.SpinButtonsVisible )
					sz.Width += SystemInformation.VerticalScrollBarWidth;

				sz.Width += SystemInformation.VerticalScrollBarWidth;
			}

			return sz;
		}

		#endregion // GetSize

		#region GetEmbeddableElement

		public override EmbeddableUIElementBase GetEmbeddableElement( UIElement parentElement, 
			EmbeddableEditorOwnerBase owner,
			Object ownerContext, 
			bool includeEditElements, 
			bool reserveSpaceForEditElements, 
			bool drawOuterBorders, 
			bool isToolTip, 
			EmbeddableUIElementBase previousElement )
		{
			CalendarComboEditorUIElement element = null;

			if ( previousElement is CalendarComboEditorUIElement)
				element = (CalendarComboEditorUIElement)previousElement;

			if ( null != element)	
				element.Initialize( owner, 
					this, 
					ownerContext, 
					includeEditElements, 
					reserveSpaceForEditElements, 
					drawOuterBorders, 
					isToolTip );
			else
				element =  new CalendarComboEditorUIElement( parentElement, 
					owner, 
					this, 
					ownerContext, 
					includeEditElements, 
					reserveSpaceForEditElements, 
					drawOuterBorders, 
					isToolTip );

			return element;
		}

		#endregion // GetEmbeddableElement

		#region GetEmbeddableElementType

		public override System.Type GetEmbeddableElementType()
		{
			return typeof( CalendarComboEditorUIElement );
		}

		#endregion // GetEmbeddableElementType

		#region IsInputKey

		public override bool IsInputKey( Keys keyData )
		{
			// Only keys mapped for the control's current state are taken as input keys; all others
			// go to the default handling.
			if ( this.CalendarComboControl.KeyActionMappings.IsKeyMapped( keyData, (System.Int64)this.CalendarComboControl.CurrentState ) )
				return true;

			return false;
		}

		#endregion // IsInputKey

		#region CalendarCloseUpHandler

		private EventHandler CalendarCloseUpHandler
		{
			get
			{
				if ( null == this.calendarCloseUpHandler )
				{
					this.calendarCloseUpHandler = new EventHandler(OnCalendarCloseUp);
				}

				return this.calendarCloseUpHandler;
			}
		}

		#endregion // CalendarCloseUpHandler

		#region CalendarComboControl

		internal UltraCalendarCombo CalendarComboControl { get { return this.calendarComboControl; } }

		#endregion // CalendarComboControl

		#region OnOwnerKeyDown

		protected override void OnOwnerKeyDown( KeyEventArgs e )
		{
			if ( ! this.IsInEditMode )
				return;

			if ( this.CalendarComboControl.KeyActionMappings.IsKeyMapped( e.KeyData, (long)this.CalendarComboControl.CurrentState ) )
			{
				// If the standalone then we already handle the key in the 
				// UltraCalendarCombo's OnUltraKeyDown.
				//
				if ( this.isStandalone )
					return;

				SpecialKeys specialKeys = 0;
				if ( e.Control )
					specialKeys |= SpecialKeys.Ctrl;
				if ( e.Shift )
					specialKeys |= SpecialKeys.Shift;
				if ( e.Alt )
					specialKeys |= SpecialKeys.Alt;

				KeyActionMappingBase[] mappings = this.CalendarComboControl.KeyActionMappings.GetActionMappings( e.KeyCode, (long)this.CalendarComboControl.CurrentState, specialKeys );

				bool eventHandled = e.Handled;
				foreach ( KeyActionMapping mapping in mappings )
				{
					// All mappings run even after one succeeds; e.Handled only ever changes from
					// false to true.
					if ( this.CalendarComboControl.PerformAction( mapping.ActionCode, e.Shift, e.Control ) && !eventHandled )
						eventHandled = true;
				}

				if ( eventHandled )
					e.Handled = true;
			}
		}
		

		#endregion // OnOwnerKeyDown

		#region AppliesFormatStringWhenInEditMode

		protected override bool AppliesFormatStringWhenInEditMode { get { return true; } }

		#endregion // AppliesFormatStringWhenInEditMode

		#region OnCalendarCloseUp

		private void OnCalendarCloseUp(object sender, System.EventArgs e)
		{
			this.CloseUp();

			if ( this.isStandalone )
				this.calendarComboControl.InternalOnCalendarCloseUp(sender, e);
		}
		#endregion // OnCalendarCloseUp

		#region OnFormDeactivate

		// Close the drop down when the parent form is deactivated.
		// 
		private void OnFormDeactivate( object sender, EventArgs e )
		{
			this.CloseUp( );
		}

		#endregion // OnFormDeactivate

		#region GetDateFromTextBoxText

		internal object GetDateFromTextBoxText( )
		{
			EmbeddableEditorOwnerBase owner = null != this.ElementBeingEdited ? this.ElementBeingEdited.Owner : this.DefaultOwner;
			Object ownerContext = null != this.ElementBeingEdited ? this.ElementBeingEdited.OwnerContext : null;

			return this.GetDateFromTextBoxText( owner, ownerContext );
		}

		internal object GetDateFromTextBoxText( EmbeddableEditorOwnerBase owner, Object ownerContext )
		{
			bool isValidConversion;
			object destReturnVal = base.GetDataFilteredDestinationValue( ConversionDirection.DisplayToEditor,
				out isValidConversion, owner, ownerContext );

			// Text that cannot be converted becomes the current date and time, not DBNull, so
			// DoDropDown and the value logic always get a date to work with for bad input. Empty
			// or null text still converts to DBNull.
			if ( !isValidConversion )
				destReturnVal = System.DateTime.Now;

			return destReturnVal;
		}

		#endregion // GetDateFromTextBoxText
		
		#region IEmbeddableTextBoxListener Overrides

		void IEmbeddableTextBoxListener.OnTextChanged( )
		{
			object destVal = this.GetDateFromTextBoxText( );

			// If the value is valid raise the ValueChanged event.
			//
			if ( this.IsValid || ( destVal == System.DBNull.Value && null != this.lastEditorValue ) )
				this.RaiseValueChangedEvent( );

			// The control's TextChanged is suppressed while edit mode is being entered, because
			// the text is then being filled from the value rather than typed.
			if ( null != this.ElementBeingEdited && ! this.isInOnAfterEnterEditMode )
			{
				UltraCalendarCombo calCombo = this.ElementBeingEdited.Owner.GetControl( this.ElementBeingEdited.OwnerContext ) as UltraCalendarCombo;
				if ( null != calCombo )
					calCombo.RaiseTextChangedEvent( );
			}

			// This is recorded after the events, so during them lastEditorValue still holds the
			// previous value. It is also the time source used when PreserveTimePortion is on.
			this.lastEditorValue = destVal;
		}

		void IEmbeddableTextBoxListener.OnLeave( )
		{
			if ( this.IsDroppedDown )
				this.CloseUp( );
		}

		void IEmbeddableTextBoxListener.OnKeyDown( KeyEventArgs e )
		{
			this.OnOwnerKeyDown( e );
		}

		protected override EditorWithTextUIElement EditorWithTextUIElement { get { return null == this.ElementBeingEdited ? null : (EditorWithTextUIElement)this.ElementBeingEdited.GetDescendant( typeof( EditorWithTextUIElement ) ); } }
        
		#endregion // IEmbeddableTextBoxListener Overrides

		#region Clone

		public override EmbeddableEditorBase Clone( EmbeddableEditorOwnerBase defaultOwner )
		{
			// Clones are never standalone, so they do not fire the control's drop-down events.
			CalendarComboEditor clone = new CalendarComboEditor( this.calendarComboControl, false, defaultOwner );
			clone.InitializeFrom( this );
			return clone;
		}

		#endregion // Clone

		#region ExpectedType

		public override Type ExpectedType 
		{
			// The expected type is always DateTime, whatever is set; the setter still passes the
			// value to the base class.
			get { return typeof( System.DateTime ); }
			set
			{
				base.ExpectedType = value;
			}
		}
		#endregion

		#region GetEditorValue

		// The value is the text string in this case. Convert the text to date-time.
		// 
		protected override object GetEditorValue( )
		{
			return this.GetDateFromTextBoxText( );
		}

		#endregion // GetEditorValue

		#region IsDestinationValueValid

		protected override bool IsDestinationValueValid( ConversionDirection direction,
			object destinationVal, 
			EmbeddableEditorOwnerBase owner, 
			Object ownerContext,
			out string message )
		{
			message = string.Empty;

			if ( direction == ConversionDirection.EditorToOwner )
			{
				// String owners without a filter skip the range check, since their value is the
				// raw text.
				if ( null == this.DataFilter && typeof( string ) == owner.GetDataType( ownerContext ) )
					return true;

				// Null or DBNull is valid only when the owner allows nulls.
				if ( null == destinationVal || destinationVal is System.DBNull )
					return owner.IsNullable( ownerContext );

				object minValue = owner.GetMinValue( ownerContext );
				object maxValue = owner.GetMaxValue( ownerContext );

				
				if ( null != minValue  && null != destinationVal )
				{
                    // Convert the value to the minimum value's type if they are not the same before calling
                    // CompareTo, which requires that the types be the same.
                    if (minValue.GetType() != destinationVal.GetType() && minValue is IComparable)
                    {
                        System.IFormatProvider provider = null;
                        string format = null;
                        owner.GetFormatInfo(ownerContext, out format, out provider);

                        try
                        {
                            destinationVal = Convert.ChangeType(destinationVal, minValue.GetType(), provider);
                        }
                        catch (Exception) { }
                    }

					if ( destinationVal.GetType() == minValue.GetType() &&
						minValue is IComparable )
					{
						try
						{
							// Values earlier than the minimum are rejected. Comparison errors are
							// ignored and the value passes.
							if ( ((IComparable)minValue).CompareTo( destinationVal ) > 0 )
								return false;
						}
						catch ( Exception ) { }
					}
				}

				
				if ( null != maxValue  && null != destinationVal )
				{
                    // Convert the value to the maximum value's type if they are not the same before calling
                    // CompareTo, which requires that the types be the same.
                    if (maxValue.GetType() != destinationVal.GetType() && maxValue is IComparable)
                    {
                        System.IFormatProvider provider = null;
                        string format = null;
                        owner.GetFormatInfo(ownerContext, out format, out provider);

                        try
                        {
                            destinationVal = Convert.ChangeType(destinationVal, maxValue.GetType(), provider);
                        }
                        catch (Exception) { }
                    }

					if ( destinationVal.GetType() == maxValue.GetType() &&
						maxValue is IComparable )
					{
						try
						{
							// Values later than the maximum are rejected.
							if ( ((IComparable)maxValue).CompareTo( destinationVal ) < 0 )
								return false;
						}
						catch ( Exception ) { }
					}
				}
				
				
				return true;
			}

			return base.IsDestinationValueValid( direction, destinationVal, owner, ownerContext, out message );
		}

		#endregion // IsDestinationValueValid

		#region GetAutoConvertedDestinationValue

		protected override object GetAutoConvertedDestinationValue( ConversionDirection direction, object sourceVal, System.Type destinationType, out bool isValidConversion, EmbeddableEditorOwnerBase owner, Object ownerContext )
		{
			// Values already of the destination type are passed through unchanged.
			if ( null != destinationType && null != sourceVal && destinationType.IsAssignableFrom( sourceVal.GetType( ) ) )
			{
				isValidConversion = true;
				return sourceVal;
			}

			if ( direction == ConversionDirection.EditorToOwner )
			{
				isValidConversion = true;
				// Owner conversion is always reported as valid and is handled by ValueToDataValue.
				return this.ValueToDataValue( sourceVal, owner, ownerContext );	// say that we always can convert
			}

			if ( direction == ConversionDirection.EditorToDisplay )
			{
				string strResult = string.Empty;

				if ( null != sourceVal && sourceVal != System.DBNull.Value )
				{
					if ( sourceVal is DateTime )
					{
						DateTime dateSourceVal = (DateTime)sourceVal;
		
						// get the format info
						//
						string stringFormat = string.Empty;
						IFormatProvider formatProvider = null;
		
						owner.GetFormatInfo( ownerContext, out stringFormat, out formatProvider );
						strResult = dateSourceVal.ToString( stringFormat, formatProvider );
					}
					else if ( null == this.DataFilter && sourceVal is String && typeof( string ) == owner.GetDataType( ownerContext ) )
					{
						strResult = (string)sourceVal;
					}
				}
				else
				{
					// Null or DBNull is shown as the owner's null text.
					owner.GetNullText( ownerContext, out strResult );
				}
			
				isValidConversion = true;
				return strResult;
			}

			if ( direction == ConversionDirection.DisplayToEditor )
			{
				isValidConversion = true;

				string strVal = (string)sourceVal;

				IFormatProvider formatProvider  = null;

				// get the format info
				//
				string format = null;
				owner.GetFormatInfo( ownerContext, out format, out formatProvider );

				// if we catch an invalid conversion, return a System.DBNull.Value
				//
				try
				{
					// check if null is supported and if the text is equal to the null text
					//
					string strNullText = string.Empty;
					// Text equal to the owner's null text, or empty text, converts to DBNull and
					// counts as a valid conversion.
					if ( owner.GetNullText( ownerContext, out strNullText ) &&
						 strVal != null &&
						 strVal.Equals( strNullText ))
					{
						// return system.dbnull
						//
						return System.DBNull.Value;
					}

					if ( strVal == null || strVal.Length == 0 )
						return System.DBNull.Value;

					System.Globalization.DateTimeFormatInfo datetimeFmtInfo = formatProvider == null ? null : (System.Globalization.DateTimeFormatInfo)formatProvider.GetFormat( typeof( System.Globalization.DateTimeFormatInfo ) );

					bool hadTimePart = false;
					DateTime convertedVal;

					if ( string.IsNullOrEmpty( format ) )
					{
						// With no format, NoCurrentDateDefault makes a time-only text parse onto
						// 1/1/0001 rather than onto today.
						convertedVal = DateTime.Parse( strVal, formatProvider, System.Globalization.DateTimeStyles.NoCurrentDateDefault );
					}
					else
					{
                        // With an explicit format the text is parsed by that format; a
                        // non-DateTime result, such as DBNull, is returned as is, without the
                        // time-preservation step below.
                        object oConvert = ScheduleUtilities.ParseDate(strVal, format, formatProvider, true);

						if( !(oConvert is DateTime) )
							return oConvert;

                        convertedVal = (DateTime)oConvert;

						// Any 'm' or 'h' in the format counts as a time part, so a format holding
						// "MMM" or "mm" for the month also counts as carrying a time and turns off
						// time preservation.
						if ( format.Contains("m") || format.Contains("h") )
							hadTimePart = true;
					}

					// A time separator in the text also means that a time portion was specified.
					//
					if ( ! hadTimePart && null != datetimeFmtInfo && strVal.Contains( datetimeFmtInfo.TimeSeparator ) )
						hadTimePart = true;

					// If no time portion was specified, keep the time portion of the last value.
					//
					if ( PreserveTimePortion && ! hadTimePart && 
						convertedVal.TimeOfDay.TotalMilliseconds == 0 )
					{
						object propLast = this.lastEditorValue;

						if ( propLast is DateTime )
						{
							DateTime dateTimeVal = (DateTime)convertedVal; 
							DateTime dateTimeProp = (DateTime)propLast;

							convertedVal = dateTimeVal.Add( dateTimeProp.TimeOfDay );
						}
					}

					return convertedVal;
				}
				catch
				{
					// A parse failure is reported as invalid and gives DBNull;
					// GetDateFromTextBoxText then turns that into the current date and time.
					isValidConversion = false;
					return System.DBNull.Value;
				}
			}

			// at this point, see if the data type of the data object is assignable
			// the destinationType optionally allows us to specify a destination type.
			// Most editors will expect the value to be stored in a string but some
			// may allow the user to type a number and have the value stored in an
			// integer property. These editors should override this method to provide
			// the destination type if it's different from the native type.
			// 
			if ( null != destinationType 
				&& sourceVal is IConvertible  // we only know how to convert IConvertibles to other types
				&& typeof( IConvertible ).IsAssignableFrom( destinationType )
				)
			{
				// if the text is DBNull then don't bother converting to the destination
				// type, just go on and try to convert the null to 'this' editor's native
				// type. Do not do this though if the source type is a string and the
				// destination is an object as we don't want to convert empty string to
				// object dbnull.
				// 
				if ( !( sourceVal is System.DBNull ) 
					|| typeof( string ) == destinationType
					)
				{
					// call the GetAutoConvertedDestinationValue with the destination type
					// specified.
					// 
					object sourceValInDestinationType = base.GetAutoConvertedDestinationValue(
						direction, sourceVal, destinationType, out isValidConversion,
						owner, ownerContext );

					if ( isValidConversion && sourceValInDestinationType != sourceVal )
						return sourceValInDestinationType;
				}
			}

			// If this is a nullable column then convert empty strings to System.DBNull i.e. null.
			//
			if ( owner.IsNullable( ownerContext ) )
			{
				string strVal = sourceVal as string;
				// For nullable owners, empty strings become DBNull before base conversion.
				if ( null != strVal && strVal.Length == 0 )
					sourceVal = System.DBNull.Value;

				return base.GetAutoConvertedDestinationValue( 
					direction, sourceVal, destinationType, out isValidConversion,
					owner, ownerContext );
			}

			// otherwise, punt to the base implementation of this method
			//
			return base.GetAutoConvertedDestinationValue( direction, sourceVal, destinationType, out isValidConversion, owner, ownerContext );
		}

		#endregion // GetAutoConvertedDestinationValue

		// Implemented Accessibility for the calendar combo elements.
		// 
		#region CreateAccessibilityInstance

		/// <summary>
		/// Returns an Accessible instance
		/// </summary>
		/// <param name="parent">The AccessibleObject object parent reference</param>
		/// <returns>An instance, of type <see cref="AccessibleObject"/> usually - the object should be wrapped inside an instance of type <see cref="AccessibleObjectWrapper"/></returns>
		public override System.Windows.Forms.AccessibleObject CreateAccessibilityInstance( AccessibleObject parent, EmbeddableEditorOwnerBase owner, Object ownerContext )
		{
			return ( new CalendarComboEditorAccessibleObject( parent, this, owner, ownerContext ) ).AccessibleObject;
		}

		#endregion //CreateAccessibilityInstance

		internal bool PreserveTimePortion
		{
			get{ return this.preserveTimePortion; }
			set{ this.preserveTimePortion = value; }
		}
	}
	#endregion // CalendarComboEditor
}
