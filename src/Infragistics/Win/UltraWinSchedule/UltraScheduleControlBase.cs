using System;
using System.Drawing;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using System.Security;
using System.Security.Permissions;
using System.Text;
using System.Text.RegularExpressions;
using System.Drawing.Text;
using System.Diagnostics.CodeAnalysis;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Design;

using Infragistics.Win.AppStyling;
using Infragistics.Win.AppStyling.Runtime;
using Infragistics.Win.UltraWinSchedule.DayView;
using Infragistics.Win.UltraWinSchedule.MonthViewSingle;
using Infragistics.Win.UltraWinSchedule.MonthViewMulti;

namespace Infragistics.Win.UltraWinSchedule
{
	#region UltraScheduleControlBase class

	/// <summary>
	/// Abstract base class of all UltraSchedule controls.</summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2217:DoNotMarkEnumsWithFlags")]
	public abstract class UltraScheduleControlBase 
		: UltraControlBase
		, ISupportInitialize	
	{
		#region Internal constants

		internal const int
			VK_F4		= 0x73,
			VK_TAB		= 0x9,
			VK_PRIOR	= 0x21,
			VK_NEXT		= 0x22,
			VK_END		= 0x23,
			VK_HOME		= 0x24,
			VK_UP		= 0x26,
			VK_DOWN		= 0x28,
			VK_ESCAPE	= 0x1B,
			VK_LEFT		= 0x25,
			VK_RIGHT	= 0x27,
			VK_ENTER	= 0x0D;

		internal const int
			WM_KEYDOWN		= 0x100,
			WM_KEYUP		= 0x101,
			WM_CHAR			= 0x102,
			WM_LBUTTONDOWN	= 0x0201,
			WM_RBUTTONDOWN	= 0x0204;

		// serialization fields....
		//
		internal const String serializeAppearances = "Appearances";

		internal const int MaxDescriptionLength = 256;

		// Appearance properties requested for tool tips and kept after resolving day of week text.
		//
		internal const AppearancePropFlags SupportedAppStylingPropFlags = (AppearancePropFlags)0x3E00008;

		#endregion Internal constants


		#region Members

		// Member variables
		//
		private UltraCalendarInfo		calendarInfo;
		private UltraCalendarLook		calendarLook;
		private AppearancesCollection	appearances;

		internal static readonly int	MINIMUM_ACTIVITY_TOOLTIP_WIDTH = 152;

		private bool isInitializing = false;

		UltraSchedulePrintDocument		printDocument;

		// the private collectin of components
		//
		private IContainer				componentContainer;

		// store images for symbol appearances for miscellaneous purposes.
		// For now, these are the reminder and recurring events symbols....
		//
		Image reminderSymbol, recurrenceSymbol, varianceSymbol;
		DefaultableBoolean				isMSOutlookFontAvailable;

		private Stream					reminderSymbolStream	= null;
		private Stream					recurrenceSymbolStream	= null;
		private Stream					varianceSymbolStream	= null;

		private bool					useAlternateSelectedDateRanges;

		// cached resolved view style account for container appearances
		// that might happen to return our view style as Default.
		//
		private bool hasPainted = false;
		private ViewStyle viewStyleResolved = default(ViewStyle);

		// Member variable to keep track of the month item that the mouse is on
		// so that we know when the mouse goes out of the area of the month item to unpaint.
		//
		private UIElement hotTrackingElement;

		private object lastSelectedActivityToReceiveMouseDown;

		internal Appointment clickToAddAppointment = null;
		/// <summary>
		/// Static, so at most one click-to-add indicator exists across all controls at a time.
		/// Adding one removes the previous one wherever it is.
		/// </summary>
		internal static UIElement clickToAddAppointmentElementParent = null;
		internal bool isDisposing;
		private CalendarLookChangedEventHandler		
			calendarLookChangedEventHandler = null;

		internal bool clickToAddAppointmentModified = false;

		private Image[] arrowImages = null;

		private bool isDisposed;

		#endregion Members

		#region Events

		internal event System.EventHandler<CalendarInfoAttachedEventArgs> 
			CalendarInfoAttached;

		internal event System.EventHandler<CalendarLookAttachedEventArgs> 
			CalendarLookAttached;

		#endregion // Events

		#region Public properties

		/// <summary>
		/// The style role for this control.
		/// </summary>
		protected internal abstract UIRole ControlAreaRole { get; }


		#endregion Public properties

		#region Protected methods

		protected virtual void OnSubObjectPropChanged( PropChangeInfo propChangeInfo )
		{
			if (propChangeInfo.Source == appearances)
				NotifyPropChange( PropertyIds.Appearances );
			else
				NotifyPropChange(propChangeInfo.PropId);
		}

		protected virtual void OnCalendarInfoAttach( UltraCalendarInfo newInfo, UltraCalendarInfo oldInfo )
		{
			// Initialize sample owners if in design time environment.
			//
			if ( null != newInfo && this.DesignMode )
				newInfo.Owners.InitializeDesignTimeSampleOwners();

			if ( null != CalendarInfoAttached )
				CalendarInfoAttached.Invoke( this, new CalendarInfoAttachedEventArgs( newInfo, oldInfo ) );
		}

		protected virtual void OnCalendarLookAttach( UltraCalendarLook newLook, UltraCalendarLook oldLook )
		{
			if ( this.isDisposing )
				return;

			// Hook into the calendar look to get notified of its view style changes.
			//
			if ( null != oldLook )
				oldLook.CalendarLookChanged -= this.CalendarLookChangedEventHandler;
			if ( null != newLook )
				newLook.CalendarLookChanged += this.CalendarLookChangedEventHandler;

			// OnViewStyleChanged runs only when the effective view style differs. A null look
			// counts as Default.
			int oldViewStyle = null != oldLook ? (int)oldLook.ViewStyle : (int)ViewStyle.Default;
			ViewStyle newViewStyle = (ViewStyle)( null != newLook ? (int)newLook.ViewStyle : (int)ViewStyle.Default );
			if ( oldViewStyle != (int)newViewStyle )
				OnViewStyleChanged( newViewStyle );

			if ( null != CalendarLookAttached )
				CalendarLookAttached.Invoke( this, new CalendarLookAttachedEventArgs( newLook, oldLook ) );
		}

		#region CalendarLookChanged handling

		protected CalendarLookChangedEventHandler CalendarLookChangedEventHandler
		{
			get
			{
				if ( null == this.calendarLookChangedEventHandler )
					this.calendarLookChangedEventHandler = new CalendarLookChangedEventHandler( OnCalendarLookChanged );

				return this.calendarLookChangedEventHandler;
			}
		}

		private void OnCalendarLookChanged( object sender, CalendarLookChangedEventArgs args )
		{
			this.OnCalendarLookChanged( args );
		}

		/// <summary>
		/// This gets called when calendar look pub prop in the CalendarLook changes.
		/// </summary>
		/// <param name="args"></param>
		protected virtual void OnCalendarLookChanged( CalendarLookChangedEventArgs args )
		{
			UltraCalendarLook calOld = this.calendarLook;
			if ( calOld != null )
			{
				Infragistics.Shared.PropChangeInfo propChange = args.PropChangeInfo;
				if ( propChange.PropId is PropertyIds )
				{
					switch ( (PropertyIds)propChange.PropId )
					{
						case Infragistics.Win.UltraWinSchedule.PropertyIds.ViewStyle:
							this.OnViewStyleChanged( calOld.ViewStyle );
							break;
					}
				}
			}
		}

		/// <summary>
		/// Called when view style has changed. This is virtual method called by the library internally.
		/// </summary>
		/// <param name="newValue"></param>
		protected internal virtual void OnViewStyleChanged( ViewStyle newValue )
		{
			this.DirtyCachedViewStyle( );
		}
		#endregion // CalendarLookChanged handling

		/// <summary>
		/// Raises the Paint event. The child elements are dirtied before the first paint.
		/// </summary>
		/// <param name="pe">PaintEventArgs</param>
		protected override void OnPaint( PaintEventArgs pe )
		{
			// The first paint dirties the child elements so they are rebuilt with the resolved
			// style. hasPainted is set even if painting throws.
			if ( !this.hasPainted )
			{
				ControlUIElementBase ctrlElem = this.ControlUIElement;
				if ( null != ctrlElem )
					ctrlElem.DirtyChildElements( );
			}

			try
			{
				base.OnPaint( pe );
			}
			finally
			{
				this.hasPainted = true;
			}
		}

		/// <summary>
		/// Called whenever property values of the embeddable editor owners change.
		/// </summary>
		/// <param name="e">PropertyChangedEventArgs</param>
		protected override void OnPropertyChanged( PropertyChangedEventArgs e )
		{
			if ( e.ChangeInfo.PropId is UltraControlPropIds )
			{
				switch ( (UltraControlPropIds)e.ChangeInfo.PropId )
				{
					case UltraControlPropIds.AlwaysInEditMode:
					case UltraControlPropIds.AutoApplyChanges:
						if ( null != this.ControlUIElement )
							this.ControlUIElement.DirtyChildElements( );
						break;

					case UltraControlPropIds.CoreControlRoleWrapper:
					case UltraControlPropIds.ForceSerialization:
						this.SynchronizeAppStylingOnCalendarInfo( );
						break;
				}
			}

			base.OnPropertyChanged( e );
		}

		#endregion Protected methods

		#region Internal methods

		/// <summary>
		/// Get a cached graphics object of the control
		/// </summary>
		internal Graphics GetCachedGraphics()
		{
			// If printing then return the graphics object from the print document because
			// we need graphics object that has print's settings. For example, if the printer
			// is high resolution, we need the graphics object to have corresponding hi-res settings.
			//
			if ( this.IsPrint )
				return this.PrintDocument.GetMeasurementGraphics( );

			return DrawUtility.GetCachedGraphics( this );
		}


		/// <summary>
		/// Release a cached graphics object of the control
		/// </summary>
		/// <param name="g">Graphics object to return</param>
		/// <remarks>
		/// <p class="body">Graphics objects obtained with the <see cref="GetCachedGraphics"/> must be 
		/// released with this method after use.</p>
		/// </remarks>
		internal void ReleaseCachedGraphics(Graphics g)
		{
			// Don't release the print's measurement graphics object because we never re-create it and dispose it
			// only when print is complete.
			//
			if ( ! this.IsPrint )
				DrawUtility.ReleaseCachedGraphics( g );
		}

		/// <summary>
		/// Returns the size of a string given a font and appearance.  The method imitates what the UIElements
		/// will draw based on the appearance data given to allow callers the ability to determine 
		/// accurately if a string will fit, and how much room the string will need.
		/// </summary>
		/// <param name="appearance">The appearance to use for the resolution.</param>
		/// <param name="font">The font to be used to measure</param>
		/// <param name="stringToMeasure">The string to measure.</param>
		/// <returns>The size of the given string in the specified font.</returns>
		internal Size MeasureString( AppearanceData appearance, Font font, string stringToMeasure)
		{			
			// A font created from the appearance is disposed after measuring. The passed-in font
			// and the control's Font are never disposed here.
			Graphics gr = this.GetCachedGraphics( );

			if ( null == font )
				font = this.Font;

			bool disposeFont = false;
			Font createdFont = font;
			if ( appearance.HasFontData )
			{
				createdFont = appearance.CreateFont( font );
				disposeFont = null != createdFont;

				// If appearance doesn't create the font, use the passed in font
				// and don't dispos the passed in font.
				//
				if ( null == createdFont )
					createdFont = font;
			}

			SizeF stringSize = this.MeasureStringF( gr, stringToMeasure, createdFont );
			// Rounds each dimension up, so 10.2 by 13.0 becomes 11 by 13.
			Size retSize = new Size( (int)Math.Ceiling((double)stringSize.Width), (int)Math.Ceiling((double)stringSize.Height) );
			this.ReleaseCachedGraphics( gr );

			// Dipose created font if necessary.
			//
			if ( disposeFont )
				createdFont.Dispose( );

			return retSize;
		}

		internal SizeF MeasureStringF( Graphics gr, string stringToMeasure, Font fontResolved )
		{
			return DrawUtility.MeasureString( gr, stringToMeasure, fontResolved, DrawUtility.GetGdiDrawStringFlags( this ) );
		}

		internal Size MeasureString( Graphics gr, string stringToMeasure, Font fontResolved )
		{
			return Size.Ceiling( MeasureStringF( gr, stringToMeasure, fontResolved ) );
		}

		internal Size MeasureString( Graphics gr, string text, Font font, StringFormat sf )
		{
			return Size.Ceiling( DrawUtility.MeasureString( gr, text, font, sf, DrawUtility.GetGdiDrawStringFlags( this ) ) );
		}

		/// <summary>
		/// This helper function can be used to determine whether a certain day of the week is visibile or not.
		/// </summary>
		/// <param name="dayOfWeek"></param>
		/// <returns></returns>
		internal bool IsDayOfWeekVisible( System.DayOfWeek dayOfWeek )
		{
			return this.IsDayOfWeekVisible( this.CalendarInfo.DaysOfWeek[ dayOfWeek ] );
		}

		/// <summary>
		/// This helper function can be used to determine whether a certain day of the week is visibile or not.
		/// </summary>
		/// <param name="dayOfWeek"></param>
		/// <returns></returns>
		internal bool IsDayOfWeekVisible( DayOfWeekEnum dayOfWeek )
		{
			return this.IsDayOfWeekVisible( this.CalendarInfo.DaysOfWeek[dayOfWeek] );
		}


		/// <summary>
		/// This helper function can be used to determine whether a certain day of the week is visibile or not.
		/// </summary>
		/// <param name="dayOfWeek"></param>
		/// <returns></returns>
		internal bool IsDayOfWeekVisible( Infragistics.Win.UltraWinSchedule.DayOfWeek dayOfWeek )
		{
			// When printing, the print document decides whether the day of week is visible.
			// 
			if ( this.IsPrint )
				return this.PrintDocument.IsDayOfWeekVisible( dayOfWeek, this );

			return null != dayOfWeek && dayOfWeek.Visible;
		}

		/// <summary>
		/// The first visible day by the calendar settings can be hidden when printing, so the
		/// search continues to the next visible day.
		/// </summary>
		internal DayOfWeek GetFirstVisibleDay( )
		{
			// When printing, the first day of week returned might not be visible.
			// Therefore call this.GetNextVisibleDay if the returned day of week is not visible.
			//
			DayOfWeek retValue = this.CalendarInfo.DaysOfWeek.GetFirstVisibleDay( );
			if ( this.IsDayOfWeekVisible( retValue ) || null == retValue )
				return retValue;

			return this.GetNextVisibleDay( retValue.DayOfTheWeek );
		}

		internal Infragistics.Win.UltraWinSchedule.DayOfWeek GetNextVisibleDay(DayOfWeekEnum dayOfTheWeek)
		{
			Infragistics.Win.UltraWinSchedule.DayOfWeek tmpDayOfWeek = this.CalendarInfo.DaysOfWeek.GetNextVisibleDay( dayOfTheWeek );
			if ( this.IsDayOfWeekVisible( tmpDayOfWeek ) || null == tmpDayOfWeek )
				return tmpDayOfWeek;

			// When printing, we can not rely on the day of week's Visible property.
			//
			for ( int i = 0; i < 6; i++ )
			{
				tmpDayOfWeek = this.CalendarInfo.DaysOfWeek.GetNextVisibleDay( tmpDayOfWeek.DayOfTheWeek );
				if ( this.IsDayOfWeekVisible( tmpDayOfWeek ) )
					return tmpDayOfWeek;
			}

			return null;
		}


		internal Infragistics.Win.UltraWinSchedule.DayOfWeek GetPreviousVisibleDay(DayOfWeekEnum dayOfTheWeek)
		{
			Infragistics.Win.UltraWinSchedule.DayOfWeek tmpDayOfWeek = this.CalendarInfo.DaysOfWeek.GetPreviousVisibleDay( dayOfTheWeek );
			if ( this.IsDayOfWeekVisible( tmpDayOfWeek ) || null == tmpDayOfWeek )
				return tmpDayOfWeek;

			// When printing, we can not rely on the day of week's Visible property.
			//
			for ( int i = 0; i < 6; i++ )
			{
				tmpDayOfWeek = this.CalendarInfo.DaysOfWeek.GetPreviousVisibleDay( tmpDayOfWeek.DayOfTheWeek );
				if ( this.IsDayOfWeekVisible( tmpDayOfWeek ) )
					return tmpDayOfWeek;
			}

			return null;
		}

		#region SynchronizeAppStylingOnCalendarInfo

		private void SynchronizeAppStylingOnCalendarInfo( )
		{
			// Style settings are copied only onto the internally created info, never onto one
			// assigned by the caller.
			if ( null == this.calendarInfo || this.ShouldSerializeCalendarInfo( ) )
				return;

			Infragistics.Win.AppStyling.ComponentRole componentRole = this.ComponentRole;
			this.calendarInfo.StyleSetName = componentRole.StyleSetName;
			this.calendarInfo.UseAppStyling = componentRole.Enabled;
		}

		#endregion // SynchronizeAppStylingOnCalendarInfo

		#endregion Internal methods

		#region Public Methods and Properties

		#region CalendarInfo

		/// <summary>
		/// Determines the data used by the control.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use this property to specify the data source used by the control. If the property is 
		/// not set, the control will not display any data. Note that the calendar controls provide built-in 
		/// editing capabilities which allow you to manipulate the calendar object model at run-time, update the
		/// drop down list of owners and modify appointments by specifying start and end times, locations, etc.</p>
		/// </remarks>
		[LocalizedCategory("LC_Data")]
		[TypeConverter(typeof(CalendarInfoConverter))]
		[LocalizedDescription("LD_UltraScheduleControlBase_P_CalendarInfo")]
		public UltraCalendarInfo CalendarInfo
		{
			get
			{
				// Lazily creates a default info owned by the private container. Because of this,
				// reading the property never returns null.
				if ( null == this.calendarInfo )
				{
					// Set up the default UltraCalendarInfo object
					this.calendarInfo = new UltraCalendarInfo(this);
					this.calendarInfo.Disposed += this.DisposedEventHandler;
					this.calendarInfo.BeforeDisplayAppointmentDialog += new DisplayAppointmentDialogEventHandler( OnBeforeDisplayAppointmentDialog );

					// Add the new UltraCalendarInfo to the private component container
					this.ComponentContainer.Add(this.calendarInfo);

					this.SynchronizeAppStylingOnCalendarInfo( );

					// Notify the owner that the UltraCalendarInfo has been attached.
					this.OnCalendarInfoAttach( this.calendarInfo, null );
				}

				return this.calendarInfo;
			}

			set
			{
				// The previous info is detached. The first UltraCalendarInfo in the private
				// container is disposed, which is the one this control created itself.
				if ( this.calendarInfo != value )
				{
					UltraCalendarInfo oldValue = this.calendarInfo;

					// Remove the prior UltraCalendarInfo object from the component container
					if ( null != this.calendarInfo )
					{
						this.calendarInfo.Disposed -= this.DisposedEventHandler;
						this.calendarInfo.BeforeDisplayAppointmentDialog -= new DisplayAppointmentDialogEventHandler( OnBeforeDisplayAppointmentDialog );

						if ( null != this.componentContainer )
						{
							foreach ( IComponent component in this.componentContainer.Components )
							{
								if ( component is UltraCalendarInfo )
								{
									this.componentContainer.Remove(component);
									component.Dispose();
									break;
								}
							}
						}
					}

					this.calendarInfo = value;

					// Hook into the new UltraCalendarInfo
					if ( null != this.calendarInfo )
					{
						this.calendarInfo.Disposed += this.DisposedEventHandler;
						this.calendarInfo.BeforeDisplayAppointmentDialog += new DisplayAppointmentDialogEventHandler( OnBeforeDisplayAppointmentDialog );
					}

					// Notify the owner that a new UltraCalendarInfo has been assigned
					this.OnCalendarInfoAttach( this.calendarInfo, oldValue );
				}
			}
		}

		/// <summary>
		/// Returns false for a missing info or one created internally, since only an assigned one
		/// needs serialising.
		/// </summary>
		protected bool ShouldSerializeCalendarInfo()
		{
			// Don't serialize anything if there is no UltraCalendarInfo object assigned to the property
			// or the private component container
			if (null != this.calendarInfo)
			{
				if (this.componentContainer != null)
					foreach(IComponent component in this.componentContainer.Components)
					{
						if (component == this.calendarInfo)
							return false;
					}

				return true;
			}
			
			return false;
		}

		/// <summary>
		/// Resets the <see cref="CalendarInfo"/> to null.
		/// </summary>
		public void ResetCalendarInfo()
		{
			this.CalendarInfo = null;
		}

		#endregion CalendarInfo

		#region CalendarLook

		/// <summary>
		/// Determines the look of the control.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use this property to specify the user interface data source used by the control. 
		/// By default, this property is not set which causes the CalendarLook to be created automatically. 
		/// To create a clean control, create and assign a new <see cref="UltraCalendarLook">UltraCalendarLook</see>.</p>
		/// </remarks>
		[LocalizedCategory("LC_Appearance")]
		[TypeConverter(typeof(CalendarLookConverter))]
		[LocalizedDescription("LD_UltraScheduleControlBase_P_CalendarLook")]
		public UltraCalendarLook CalendarLook
		{
			get
			{
				// Lazily creates a default look owned by the private container. This getter also
				// never returns null.
				if ( null == this.calendarLook )
				{
					// Set up the default UltraCalendarLook object
					this.calendarLook = new UltraCalendarLook(this);
					this.calendarLook.Disposed += this.DisposedEventHandler;

					// Add the new UltraCalendarLook to the private component container
					this.ComponentContainer.Add(this.calendarLook);

					// Notify the owner that the UltraCalendarLook has been attached.
					this.OnCalendarLookAttach( this.calendarLook, null );
				}

				return this.calendarLook;
			}
			set
			{
				// Like CalendarInfo, this disposes the first look in the private container when
				// replacing the current one.
				if ( this.calendarLook != value )
				{
					UltraCalendarLook old = this.calendarLook;

					// Remove the prior calendarLook object from the component container
					if ( null != this.calendarLook )
					{
						this.calendarLook.Disposed -= this.DisposedEventHandler;

						if ( null != this.componentContainer )
						{
							foreach ( IComponent component in this.componentContainer.Components )
							{
								if ( component is UltraCalendarLook )
								{
									this.componentContainer.Remove(component);
									component.Dispose();
									break;
								}
							}
						}
					}

					this.calendarLook = value;

					// Hook into the new calendarLook
					if ( null != this.calendarLook )
						this.calendarLook.Disposed += this.DisposedEventHandler;

					// Notify the owner that a new calendarLook object has been assigned
					this.OnCalendarLookAttach( this.calendarLook, old );
				}
			}
		}

		protected bool ShouldSerializeCalendarLook()
		{
			if ( null != this.calendarLook )
			{
				if ( this.componentContainer != null )
					foreach ( IComponent component in this.componentContainer.Components )
					{
						if ( component == this.calendarLook )
							return false;
					}

				return true;
			}

			return false;
		}


		/// <summary>
		/// Resets the <see cref="CalendarLook"/> to null.
		/// </summary>
		public void ResetCalendarLook()
		{
			this.CalendarLook = null;
		}

		#endregion CalendarLook

		#region Appearances

		/// <summary>
		/// Returns a collection of AppearanceHolders.
		/// </summary>
		/// <remarks>
		/// <p class="body">Appearance holders are used to store various formatting settings which may be used 
		/// by the control when drawing various elements. The AppearancesCollection is part of the <see cref="AppearanceManager"/> 
		/// system which allows you to set appearance settings at the global, control and specific element 
		/// level. Holders may be given an integer 'key' which aids in determining how the control uses them 
		/// to setup the formatting applied to specific element.</p>
		/// </remarks>
		[LocalizedDescription("LD_UltraScheduleControlBase_P_Appearances")]
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AppearancesCollection Appearances
		{
			get
			{
				if (null == this.appearances)
				{
					this.appearances = new AppearancesCollection( (Infragistics.Win.IImageListProvider)null );

					this.appearances.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.appearances;
			}
		}

		/// <summary>
		/// Returns whether the Appearances collection should be serialized.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeAppearances() 
		{
			if (null != this.appearances && this.appearances.Count > 0)
				return true;

			return false;
		}

		/// <summary>
		/// Resets the <see cref="Appearances"/> to its initial state.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public virtual void ResetAppearances() 
		{
            if ( this.appearances != null )
            {
                this.appearances.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                this.appearances = null;
            }
		}

		#endregion Appearances

		#endregion Public Methods and Properties

		internal UltraSchedulePrintDocument PrintDocument
		{
			get
			{
				return this.printDocument;
			}

			set
			{
				this.printDocument = value;
			}
		}

		internal bool IsPrint
		{
			get
			{
				return null != this.printDocument;
			}
		}

		internal bool HideSelection
		{
            get { return this.IsPrint; }
		}

		internal bool HideMoreActivityIndicator
		{
			get
			{
                return false;
			}
		}

		internal ColorRenderMode ColorRenderMode
		{
			get
			{
				return null != this.printDocument ? this.printDocument.PrintColorStyle : ColorRenderMode.Normal;
			}
		}

		#region ComponentContainer

		/// <summary>
		/// This is the private component container to which we add the UltraCalendarInfo and UltraCalendarLook objects
		/// that are created by the control rather than set through its CalendarInfo or CalendarLook properties.
		/// The accessor creates the container if needed.
		/// </summary>
		private IContainer ComponentContainer
		{
			get
			{
				if (this.componentContainer == null)
					this.componentContainer = new Container();

				return this.componentContainer;
			}
		}

		#endregion //ComponentContainer

		#region UseAlternateSelectedDateRanges

		/// <summary>
		/// Determines whether to use AlternateSelectedDateRanges for determining what dates are selected.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[LocalizedDescription("LD_UltraScheduleControlBase_P_UseAlternateSelectedDateRanges")]
		[LocalizedCategory("LC_Behavior")]
		public bool UseAlternateSelectedDateRanges
		{
			get
			{
				return this.useAlternateSelectedDateRanges;
			}
			set
			{
				if ( value != this.useAlternateSelectedDateRanges )
				{
					this.useAlternateSelectedDateRanges = value;
					this.NotifyPropChange( PropertyIds.UseAlternateSelectedDateRanges ); 
				}
			}
		}

		/// <summary>
		/// Returns whether the UseAlternateSelectedDateRanges property should be serialized.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeUseAlternateSelectedDateRanges()
		{
			return this.useAlternateSelectedDateRanges;
		}

		/// <summary>
		/// Resets the value of the UseAlternateSelectedDateRanges property to default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public virtual void ResetUseAlternateSelectedDateRanges()
		{
			this.UseAlternateSelectedDateRanges = false;
		}


		

		internal bool IsDateSelected( DateTime date )
		{
			if ( ! this.UseAlternateSelectedDateRanges )
				return this.CalendarInfo.SelectedDateRanges.Exists( date );

			return this.CalendarInfo.AlternateSelectedDateRanges.Exists( date );
		}

		#endregion // UseAlternateSelectedDateRanges

		/// <summary>
		/// This is the internal property that we set to the UIElement the mouse is
		/// on so we can internally hit test for mouse over states.
		/// </summary>
		internal UIElement HotTrackingElement
		{
			get
			{
				return this.hotTrackingElement;
			}

			set
			{
				this.hotTrackingElement = value;
			}
		}

		/// <summary>
		/// Delegate event handler for sub object events
		/// </summary>
		protected Infragistics.Shared.SubObjectPropChangeEventHandler SubObjectPropChangeHandler 
		{
			get
			{
				if ( null == this.subObjectPropChangeHandler )
					this.subObjectPropChangeHandler = new Infragistics.Shared.SubObjectPropChangeEventHandler( OnSubObjectPropChanged );

				return this.subObjectPropChangeHandler;
			}
		}
		Infragistics.Shared.SubObjectPropChangeEventHandler subObjectPropChangeHandler = null;

		/// <summary>
		/// Delegate EventHandler for the Disposed event
		/// </summary>
		private System.EventHandler DisposedEventHandler 
		{
			get
			{
				if (null == this.disposedEventHandler)
					this.disposedEventHandler = new System.EventHandler(OnDisposed);
				return this.disposedEventHandler;
			}
		}
		private System.EventHandler disposedEventHandler = null;

		/// <summary>
		/// Event handler for the Disposed event of the objects
		/// added to the component container
		/// </summary>
		/// <param name="sender">Original sender of the event</param>
		/// <param name="e">Event that occured</param>
		private void OnDisposed(object sender, System.EventArgs e)
		{
			// When an attached info or look is disposed elsewhere, the control detaches it and
			// reports a change to null. The next getter access then creates a fresh default.
			if ( sender == this.calendarLook )
			{
				this.calendarLook.Disposed -= this.DisposedEventHandler;
				this.calendarLook = null;
				this.OnCalendarLookAttach( this.calendarLook, sender as UltraCalendarLook );
			}
			else if ( sender == this.calendarInfo )
			{
				this.calendarInfo.Disposed -= this.DisposedEventHandler;
				this.calendarInfo.BeforeDisplayAppointmentDialog -= new DisplayAppointmentDialogEventHandler( OnBeforeDisplayAppointmentDialog );
				this.calendarInfo = null;
				this.OnCalendarInfoAttach( this.calendarInfo, sender as UltraCalendarInfo );
			}
		}

		/// <summary>
		/// Releases the resources used by the control and its components.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The Disposed handlers are unhooked before the container is disposed. This keeps
			// OnDisposed from re-entering while the internally created info and look are
			// destroyed. isDisposing makes OnCalendarLookAttach return early during this.
			if ( disposing )
			{
				try
				{
					this.isDisposing = true;

					if ( null != this.calendarLook )
					{
						UltraCalendarLook oldCalendarLook = this.calendarLook;

						this.calendarLook.Disposed -= this.DisposedEventHandler;
						this.calendarLook = null;
						this.OnCalendarLookAttach( null, oldCalendarLook );
					}

					if ( null != this.calendarInfo )
					{
						UltraCalendarInfo oldCalendarInfo = this.calendarInfo;

						this.calendarInfo.Disposed -= this.DisposedEventHandler;
						this.calendarInfo.BeforeDisplayAppointmentDialog -= new DisplayAppointmentDialogEventHandler( OnBeforeDisplayAppointmentDialog );
						this.calendarInfo = null;
						this.OnCalendarInfoAttach( null, oldCalendarInfo );
					}

					// Only internally created components are in the container, so only those are
					// disposed here. Objects assigned by the caller are merely detached.
					if (null != this.componentContainer)
					{
						this.componentContainer.Dispose();
						this.componentContainer = null;
					}

					if ( null != this.reminderSymbolStream )
					{
						this.reminderSymbolStream.Close( );
						this.reminderSymbolStream = null;
					}
					if ( null != this.recurrenceSymbolStream )
					{
						this.recurrenceSymbolStream.Close( );
						this.recurrenceSymbolStream = null;
					}
					if ( null != this.varianceSymbolStream )
					{
						this.varianceSymbolStream.Close();
						this.varianceSymbolStream = null;
					}

					if ( null != this.reminderSymbol )
					{
						this.reminderSymbol.Dispose( );
						this.reminderSymbol = null;
					}
					if ( null != this.recurrenceSymbol )
					{
						this.recurrenceSymbol.Dispose( );
						this.recurrenceSymbol = null;
					}
					if ( null != this.varianceSymbol )
					{
						this.varianceSymbol.Dispose();
						this.varianceSymbol = null;
					}

					if ( null != resolveAppearanceAppointment )
					{
						resolveAppearanceAppointment.Dispose( );
						resolveAppearanceAppointment = null;
					}

					if ( null != this.arrowImages )
					{
						for ( int i = 0; i < this.arrowImages.Length; i++ )
						{
							Image image = this.arrowImages[i];
							if ( null != image )
							{
								image.Dispose( );
								image = null;
							}
						}

						this.arrowImages = null;
					}
				}
				finally
				{
					this.isDisposing = false;
				}
			}

			base.Dispose( disposing );

			this.isDisposed = true;
		}
		
		internal bool IsDisposedOrDisposing 
		{
			get { return this.isDisposing || this.isDisposed; }
		}

		private void OnBeforeDisplayAppointmentDialog( object sender, DisplayAppointmentDialogEventArgs e )
		{
			this.OnBeforeDisplayAppointmentDialog( e );
		}

		/// <summary>
		/// Gets called before displaying an appointment dialog.
		/// </summary>
		/// <param name="args"></param>
		protected virtual void OnBeforeDisplayAppointmentDialog( DisplayAppointmentDialogEventArgs args )
		{
			// This actually get overridden by concrete controls and never used from the base control.
		}


		protected bool PerformAction( int actionCode, bool shift, bool control )
		{
			return false;
		}

		// Key and mouse events can be forwarded to the owning control through the following methods.
		//
		#region ForwardXXX methods

		internal void OnKeyDownForwarded( System.Windows.Forms.KeyEventArgs e )
		{
			this.OnKeyDown( e );
		}

		internal void OnKeyPressForwarded( KeyPressEventArgs e )
		{
			this.OnKeyPress( e );
		}

		internal void OnKeyUpForwarded( System.Windows.Forms.KeyEventArgs e )
		{
			this.OnKeyUp( e );
		}

		internal void ForwardMouseUp( System.Windows.Forms.MouseEventArgs e )
		{
			this.OnMouseUp( e );
		}

		#endregion // ForwardXXX Methods

		/// <summary>
		/// Overridden. Used to determine whether the Schedules controls want the charcter.
		/// </summary>
		/// <param name="charCode"></param>
		/// <returns></returns>
		protected override bool IsInputChar( char charCode )
		{
			// If the alt key is down then don't handle it. Let the control return false.
			//
			if ( ( ModifierKeys & Keys.Alt ) == Keys.Alt )
				return false;

			return true;
		}

		#region Utility methods

		#region ApplyDayOfWeekDescriptionToFormatString
		
		internal void ApplyDayOfWeekDescriptionToFormatString( System.DateTime date, ref string formatString )
		{
			Infragistics.Win.UltraWinSchedule.DayOfWeek dayOfWeek = this.CalendarInfo.DaysOfWeek[date.DayOfWeek];
            
			if(dayOfWeek == null)
				return;

			if((formatString == null) || (formatString == string.Empty))
				return; 

			if((dayOfWeek.LongDescription == null ||
				dayOfWeek.LongDescription.Length == 0) &&
				(dayOfWeek.ShortDescription == null ||
				dayOfWeek.ShortDescription.Length == 0))
				return;

			if((dayOfWeek.LongDescription != null) && (dayOfWeek.LongDescription.Length > 0))
			{
				StringBuilder sb = new StringBuilder("'");
				sb.Append(dayOfWeek.LongDescription);
				sb.Append("'");

				ReplaceIfNotInsideLiteralString("dddd", sb.ToString(), ref formatString );
			}

			if((dayOfWeek.ShortDescription != null) && (dayOfWeek.ShortDescription.Length > 0))
			{
				StringBuilder sb = new StringBuilder("'");
				sb.Append(dayOfWeek.ShortDescription);
				sb.Append("'");

				ReplaceIfNotInsideLiteralString("ddd", sb.ToString(), ref formatString );
			}
        }
		#endregion ApplyDayOfWeekDescriptionToFormatString

		#region ApplyMonthOfYearDescriptionToFormatString
        
        internal void ApplyMonthOfYearDescriptionToFormatString( System.DateTime date, ref string formatString )
        {
            MonthOfYear moy = this.CalendarInfo.MonthsOfYear[date.Month];
            
            if(moy == null)
                return;
            
            if((formatString == null) || (formatString.Length == 0))
                return; 
            
            if((moy.LongDescription == null ||
                moy.LongDescription.Length == 0) &&
               (moy.ShortDescription == null ||
                moy.ShortDescription.Length == 0))
                return;
            
            if((moy.LongDescription != null) && moy.LongDescription.Length > 0)
            {
                StringBuilder sb = new StringBuilder("'");
                sb.Append(moy.LongDescription);
                sb.Append("'");
                ReplaceIfNotInsideLiteralString("MMMM", sb.ToString(), ref formatString );
            }

            if((moy.ShortDescription != null) && moy.ShortDescription.Length > 0)
            {
                StringBuilder sb = new StringBuilder("'");
                sb.Append(moy.ShortDescription);
                sb.Append("'");

                ReplaceIfNotInsideLiteralString("MMM", sb.ToString(), ref formatString );
            }
        }
		#endregion ApplyMonthOfYearDescriptionToFormatString

		#region StripLiteralsOffEndsOfDateFormatString
        
        /// <summary>
        /// Recursively trims characters from both ends until each end is a date token letter (d, M,
        /// y) or a quote. Example: "MMMM dd," gives "MMMM dd". Any exception leaves val as trimmed
        /// so far.
        /// </summary>
        internal static void StripLiteralsOffEndsOfDateFormatString( ref string val )
        {
            try
            {
                if(val == null ||
                    val.Length == 0)
                    return;

                if(!val.EndsWith("d") && !val.EndsWith("M") &&
					!val.EndsWith("y") && !val.EndsWith("'"))
                {
                    val = val.Substring(0, val.Length - 1);
                    StripLiteralsOffEndsOfDateFormatString(ref val);
                }

                if(!val.StartsWith("d") && !val.StartsWith("M") &&
					!val.StartsWith("y") && !val.StartsWith("'"))
                {
                    val = val.Substring(1, val.Length - 1);
                    StripLiteralsOffEndsOfDateFormatString(ref val);
                }
            }
            catch {}
            return;
        }
		#endregion StripLiteralsOffEndsOfDateFormatString

		#region ContainsChar
		
        internal static bool ContainsChar( string text, char character )
        {
            if(text == null || text.Length == 0)	return false;

			for(int i = 0;i < text.Length; i++)
			{
				if(text[i] == character)	return true;
			}

			return false;			
        }
		#endregion ContainsChar

		#region HasUnmanagedCodeRights

		/// <summary>
		/// Asserts the permission when allowed, then demands it. Any security exception gives
		/// false.
		/// </summary>
		internal static bool HasUnmanagedCodeRights
		{
			get
			{
				try
				{
					SecurityPermission p = new SecurityPermission( SecurityPermissionFlag.UnmanagedCode );
					if ( Utilities.CanAssert )
						p.Assert( );
					p.Demand( );

					return true;
				}
				catch
				{
					return false;
				}
			}
		}

		#endregion // HasUnmanagedCodeRights

		/// <summary>
		/// Returns true as soon as any day from the earlier date to the later one, inclusive, is
		/// enabled. The endpoints are checked first so that a single check usually suffices.
		/// </summary>
		internal bool IsAnyDayInDateRangeEnabled( DateTime startDate, DateTime endDate )
		{
			if ( this.CalendarInfo.IsDateEnabled( startDate ) || this.CalendarInfo.IsDateEnabled( endDate ) )
				return true;

			DateTime d = startDate.Date, endDateWithoutTime = endDate.Date;
			// Reversed arguments are swapped so the loop always walks forward.
			if ( startDate > endDate )
			{
				d = endDate;
				endDateWithoutTime = startDate;
			}

			while ( d <= endDateWithoutTime )
			{
				if ( this.CalendarInfo.IsDateEnabled( d ) )
					return true;

				d = d.AddDays( 1 );
			}

			return false;
		}

		#region GetFormattedActivityTime, GetFormattedAppointmentTime, GetAppointmentToolTipText

		internal static string GetFormattedAppointmentTime( Appointment appointment, bool endTime )
		{
			if ( null == appointment || appointment.AllDayEvent )
				return string.Empty;
			
			return GetFormattedActivityTime( appointment, endTime );
		}

		internal static string GetFormattedActivityTime( object activity, bool endTime )
		{
			DateTime time = DateTime.Today;
			Appointment appointment = activity as Appointment;
			// The time stays at today's midnight unless the activity is an Appointment that is not
			// an all-day event. Holidays, notes and all-day appointments therefore all format as
			// midnight.
			bool isAppointment = null == appointment || appointment.AllDayEvent;

			if ( null != appointment && ! isAppointment )
				time = endTime ? appointment.EndDateTime : appointment.StartDateTime; 

			return GetFormattedActivityTime( time );
		}

		/// <summary>
		/// Formats only hours and minutes using the culture's long time pattern, with the seconds
		/// and "t" designator tokens removed and loose separators trimmed from both ends. Example:
		/// with "h:mm:ss tt", 9:05 in the morning gives "9:05am".
		/// </summary>
		internal static string GetFormattedActivityTime( DateTime time )
		{
			string amDesignator = CultureInfo.CurrentCulture.DateTimeFormat.AMDesignator.ToLower( CultureInfo.CurrentCulture );
			string pmDesignator = CultureInfo.CurrentCulture.DateTimeFormat.PMDesignator.ToLower( CultureInfo.CurrentCulture );
			string formatString = CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
			
			ReplaceIfNotInsideLiteralString( "s", string.Empty, ref formatString );
			ReplaceIfNotInsideLiteralString( "t", string.Empty, ref formatString );
			StripLiteralsOffEndsOfTimeFormatString( ref formatString );

			// A lower-case am or pm designator is appended only when the pattern contains 'h'
			// (12-hour clock). Patterns that use 'H' get no designator.
			bool hoursSpecified = ContainsChar( formatString, 'h' );

			StringBuilder sb = new StringBuilder(time.ToString(formatString));
			if ( hoursSpecified )
			{
				if(time.Hour < 12)
					sb.Append( amDesignator );
				else
					sb.Append( pmDesignator );
			}

			return sb.ToString( );
		}

		internal static string GetAppointmentToolTipText( Appointment appointment )
		{
			return GetAppointmentToolTipText( appointment, true );
		}

		/// <summary>
		/// Builds the tooltip as "start-end subject (location)" followed by the description on a
		/// new line. All-day and null appointments give an empty string.
		/// </summary>
		internal static string GetAppointmentToolTipText( Appointment appointment, bool includeTimeRange )
		{
			if ( null == appointment || appointment.AllDayEvent )
				return string.Empty;

			// Use the time format appropriate for the current culture without the seconds.
			//
			StringBuilder sb = new StringBuilder(50);

			if ( includeTimeRange )
			{
				sb.Append( GetFormattedAppointmentTime( appointment, false ) );
				sb.Append( '-' );
				sb.Append( GetFormattedAppointmentTime( appointment, true ) );
			}

			if(appointment.Subject != null &&
				appointment.Subject.Length > 0)
			{
				sb.Append(' ');
				sb.Append(appointment.Subject);
			}
			if(appointment.Location != null &&
				appointment.Location.Length > 0)
			{
				sb.Append(" (");
				sb.Append(appointment.Location);
				sb.Append(")");
			}

			// The description is added only for single-day appointments, or for multi-day ones
			// that last less than 24 hours. It is truncated to MaxDescriptionLength characters.
			if ( !appointment.IsMultiDay || appointment.EndDateTime.Subtract( appointment.StartDateTime ) < new TimeSpan( 1, 0, 0, 0 ) )
			{
				sb.Append( "\r\n" );
				// Cap the description length at 256 characters.
				//
				if ( appointment.Description.Length > MaxDescriptionLength )
					sb.Append( appointment.Description.Substring( 0, MaxDescriptionLength ) );
				else
					sb.Append( appointment.Description );
			}

			return sb.ToString( );
		}

		/// <summary>
		/// Same as the date version, but it stops at time letters (h, H, m, s, t) or a quote.
		/// Example: "h:mm:" gives "h:mm".
		/// </summary>
		internal static void StripLiteralsOffEndsOfTimeFormatString( ref string val )
		{
			if(val == null ||
				val.Length == 0)
				return;

			if(!val.EndsWith("h") && !val.EndsWith("H") && !val.EndsWith("m") && !val.EndsWith("s") && !val.EndsWith("t") && !val.EndsWith("'"))
			{
				val = val.Substring(0, val.Length - 1);
				StripLiteralsOffEndsOfTimeFormatString(ref val);
			}

			if(!val.StartsWith("h") && !val.StartsWith("H") && !val.StartsWith("m") && !val.StartsWith("s") && !val.StartsWith("t") && !val.StartsWith("'"))
			{
				val = val.Substring(1, val.Length - 1);
				StripLiteralsOffEndsOfTimeFormatString(ref val);
			}
		}

		#endregion GetFormattedActivityTime, GetFormattedAppointmentTime, GetAppointmentToolTipText

		#region CleanFormatString

		/// <summary>
		/// Balances the quotes in a format string. A single quote is removed outright. For another
		/// odd count, quotes are removed scanning from the end. The finally block always strips
		/// backslashes, including on the early returns.
		/// </summary>
		internal static void CleanFormatString(ref string formatString)
		{
			if(formatString == null ||
				formatString.Length == 0)
				return;

			try
			{
				// Now determine if the format string we have is in any way valid. If not, then
				// we have to make such that the string consists of only letters in the format..
				char quote = '\''; 
				int quoteCount = 0;
				for(int i = 0; i < formatString.Length; i++)
				{
					if(formatString[i] == quote)
						quoteCount++;
				}

				if(quoteCount == 1)
				{
					formatString = formatString.Replace("'", "");
					return;
				}

				if(quoteCount % 2 != 0)
				{
					for(int i = formatString.Length - 1; i > 0; i--)
					{
						if(formatString[i] == quote)
						{
							if(i == 0)
							{
								formatString = formatString.Substring(1, formatString.Length - 1);
								return;
							}
							else if(i == formatString.Length - 1)
							{
								formatString = formatString.Substring(0, formatString.Length - 1);
								return;
							}
							else
							{
								formatString = formatString.Substring(0, i) + formatString.Substring(i + 1, formatString.Length - (i + 1));
							}
						}
					}
				}
			}
			finally
			{
				formatString = formatString.Replace( "\\",string.Empty );
			}
		}

		#endregion CleanFormatString

		/// <summary>
		/// True when the date's month has the opposite odd or even parity to the current month.
		/// Example: in March, April is alternate and May is not.
		/// </summary>
		internal static bool IsMonthAlternate(System.DateTime date)
		{
			int todaysMonth = System.DateTime.Today.Month % 2;
			int currMonth	= date.Month % 2;
            
			return (todaysMonth != currMonth);
		}

		/// <summary>
		/// Replaces oldValue only in the parts of a format string that lie outside single-quoted
		/// literals. After splitting on the quote, even indexes are outside a literal and odd
		/// indexes are inside one. Example: "dddd, MMMM dd" has no quotes, so the replacement
		/// applies to the whole string.
		/// </summary>
		internal static void ReplaceIfNotInsideLiteralString(string oldValue, string newValue, ref string val)
		{
			if(val == null || val.Length == 0)
				return;

			{
				char[] delimiter = new char[1] {'\''}; 
                
				string[] splitVal = val.Split(delimiter);

				// Exactly one quote gives two parts. In that case every quote is removed and no
				// replacement is made for this call.
				if(splitVal.Length == 2)
				{
					val = val.Replace(delimiter[0].ToString(), string.Empty);
					return;
				}

				string monthDayPattern = CultureInfo.CurrentCulture.DateTimeFormat.MonthDayPattern;
				string[] arrVal = val.Split(delimiter);
                    
				bool isMonthString = false;
				// A quoted part is replaced as a whole only when it occurs in the culture's
				// month-day pattern, the part just before it equals oldValue, and oldValue is "d"
				// or "M". Every other quoted part is left untouched.
				for(int i = 0; i < splitVal.Length; i++)
				{
					if((i % 2) == 1)
						isMonthString = true;
					else    
						isMonthString = false;

					if(isMonthString)
					{
						// The month day pattern for en-US is: "MMMM dd"
						// If the specified string can be found within the MonthDayPattern string,
						// then the day of the week should be replaced...
						//
						if(monthDayPattern != null && 
							monthDayPattern.Length > 0 && 
							monthDayPattern.IndexOf(splitVal[i]) >= 0)
						{
							if(i > 0 && oldValue.Equals(arrVal[i-1]))
							{
								if(oldValue.Equals("d") || oldValue.Equals("M"))
								{
									splitVal[i] = newValue;
								}
							}
						}
					}
					if(!isMonthString)
						splitVal[i] = splitVal[i].Replace(oldValue, newValue);
				}

				string retValue = string.Empty;

				delimiter[0] = '\'';

				// Rebuilds the string and puts back the quotes that were consumed by Split,
				// including a leading or trailing quote on the original value.
				for(int i = 0; i < splitVal.Length; i++)
				{
					if(i == 0 && (val.StartsWith((delimiter[0]).ToString())) ||
						i == splitVal.Length - 1 && (val.EndsWith((delimiter[0]).ToString()))) 
						retValue += (delimiter[0]).ToString();
					else if(i == splitVal.Length - 1 && !val.EndsWith((delimiter[0]).ToString()))
						retValue += splitVal[i];
					else
						retValue += splitVal[i] + (delimiter[0]).ToString();
				}
                    
				// Collapses a doubled quote at the end that the rebuild loop can produce into a
				// single quote.
				if(retValue.Length > 1)
				{
					if(retValue.Substring(retValue.Length - 2, 2) == (delimiter[0]).ToString() + (delimiter[0]).ToString())
						retValue = retValue.Substring(0, retValue.Length - 1);
				}

				val = retValue;
			}
		}

		/// <summary>
		/// Tries the regex-based removal first. On failure it falls back to removing the year
		/// characters, and removes the year-month remainder only when part of the month-day pattern
		/// occurs in the year-month pattern.
		/// </summary>
		internal static void StripYearPortionFromFormatString(ref string formatString)
		{
			try
			{
				// Use a regular expression to strip off the year part from the format string.
				//
				formatString = RemoveYear( formatString );
				return;
			} 
			catch
			{
			}

			// Fail safe.
			//
			if(!UltraScheduleControlBase.ContainsChar(formatString, '\''))
			{
				formatString = formatString.Replace("y", string.Empty);
				return;
			}

			string monthMonthPattern	= string.Empty;
			string yearMonthPattern		= CultureInfo.CurrentCulture.DateTimeFormat.YearMonthPattern;
			string monthDayPattern		= CultureInfo.CurrentCulture.DateTimeFormat.MonthDayPattern;
			string longDatePattern		= CultureInfo.CurrentCulture.DateTimeFormat.LongDatePattern;

			string val = monthDayPattern;

			bool isMonth = false;
			// Shortens the month-day pattern one character at a time until it occurs inside the
			// year-month pattern. The part of the year-month pattern left after removing that text
			// is then cut from the format.
			while(val.Length > 0)
			{
				if(yearMonthPattern.IndexOf(val) >= 0)
				{
					isMonth = true;
					break;
				}

				val = val.Substring(0, val.Length - 1);
			}

			if(!isMonth)
			{
				UltraScheduleControlBase.ReplaceIfNotInsideLiteralString("y", string.Empty, ref formatString);
				return;
			}

			monthMonthPattern = yearMonthPattern;
			monthMonthPattern = monthMonthPattern.Replace(val, string.Empty);
			formatString = formatString.Replace(monthMonthPattern, string.Empty);
			UltraScheduleControlBase.ReplaceIfNotInsideLiteralString("y", string.Empty, ref formatString);
		}

		/// <summary>
		/// Tokenises a date format and drops year tokens together with the separators and literals
		/// written just before them. Example: "dddd, MMMM dd, yyyy" gives "dddd, MMMM dd".
		/// Separators that follow a year are skipped until the next month or day token.
		/// </summary>
		private static string RemoveYear( string format )
		{
			Regex r = new Regex(
				"(?<literals>('[^']*'))" +
				"|(?<year>[y]+)" +
				"|(?<month>[M]+)" +
				"|(?<era>gg)" +
				"|(?<day>d+)" +
				"|(?<separator>[/,.]+)" +
				"|(?<whitespace>[\\f\\n\\r\\t\\v\\x85\\p{Z}]+)" +
				"|(?<other>[^\\f\\n\\r\\t\\v\\x85\\p{Z}'Mdgy]+)",
				RegexOptions.ExplicitCapture
				);

			MatchCollection mc = r.Matches( format );

			StringBuilder sb = new StringBuilder();

			// totalLengthBeforeYearSeparator marks where the separators after the last month or
			// day token begin, so that a following year token can cut them off. A value of -1
			// means no separators have been written since then.
			int totalLengthAfterYearSeparator = -1;
			int totalLengthBeforeYearSeparator = -1;
			bool isYear = false;
			foreach( Match m in mc )
			{
				for( int groupIndex = 0; groupIndex < m.Groups.Count; groupIndex++ )
				{
					Group g = m.Groups[groupIndex];
					if( g.Success && ! (g.GetType().Equals( typeof(Match) )))
					{
						string groupName = r.GroupNameFromNumber( groupIndex );

						switch( groupName )
						{
							case "year":
								if( totalLengthBeforeYearSeparator >= 0 )
									sb.Remove( totalLengthBeforeYearSeparator, sb.Length - totalLengthBeforeYearSeparator );
								isYear = true;
								break;
							case "month":
							case "day":
								isYear = false;
								// If removing a year left the previous month or day token directly
								// at the end of the buffer, a space is inserted before the next
								// one. Example: "MM yyyy dd" gives "MM dd".
								if( totalLengthAfterYearSeparator == sb.Length )
									sb.Append( ' ' );
								int oldLength = sb.Length;
								sb.Append( g.Value );
								int newLength = sb.Length;
								totalLengthAfterYearSeparator = sb.Length;
								totalLengthBeforeYearSeparator = -1;
								break;
							case "separator":
							case "literals":
							case "whitespace":
							case "other":
								if( !isYear )
								{
									if( totalLengthBeforeYearSeparator == -1 )
										totalLengthBeforeYearSeparator = sb.Length;

									sb.Append( g.Value );
									int length = sb.Length;
								}
								break;
							default:
								break;
						}
					} //End if( g.Success... )
				} //End for( groupIndex... )
			} //End foreach( Match m in mc )

			return sb.ToString( );
		}

		/// <summary>
		/// Also counts an MDI child as active when it is its parent's active child.
		/// </summary>
		internal static bool IsFormActive( System.Windows.Forms.Form form )
		{
			if ( null == form )
				return false;
			else if ( form== ScheduleUtilities.ActiveForm )
				return true;
			// Check the active form if the specified form is an mdi child.
			// 
			else
			{
				Form mdiParent = ScheduleUtilities.GetMdiParent( form );
				if ( form.IsMdiChild && null != mdiParent && form == mdiParent.ActiveMdiChild )
					return true;
			}

			return false;
		}

		/// <summary>
		/// Returns the text before the first line feed. A carriage return before it is kept.
		/// </summary>
		internal static string GetFirstLineOfString( string text )
		{
			if ( null == text || text.Length == 0 )
				return string.Empty;

			bool nlFound = false;
			int i = 0;
			for ( i = 0; i < text.Length; i++ )
			{
				if ( '\n' == text[i] )
				{
					nlFound = true;
					break;
				}
			}

			return nlFound ? text.Substring( 0, i ) : text;
		}

		#endregion // Utility methods

		#region IsDesignMode

		internal bool IsDesignMode
		{
			get
			{
				return this.DesignMode;
			}
		}

		#endregion // IsDesignMode

		#region EditorInfoProvider

		internal IEmbeddableEditorOwner  EditorInfoProvider
		{
			get
			{
				return  this as IEmbeddableEditorOwner;
			}
		}

		#endregion // EditorInfoProvider

		#region ISupportInitialize Members 

		void ISupportInitialize.BeginInit()
		{
			this.isInitializing = true;

			this.OnBeginInit();
		}

		void ISupportInitialize.EndInit()
		{
			this.isInitializing = false;

			this.OnEndInit();
		}

		/// <summary>
		/// Called when initialization is starting.
		/// </summary>
		protected virtual void OnBeginInit()
		{}

		/// <summary>
		/// Called when initialization has ended.
		/// </summary>
		protected virtual void OnEndInit()
		{}

		internal bool IsInitializing
		{ get { return this.isInitializing; } }

		#endregion // ISupportInitialize Members 

		#region ShouldDirtyElementsOnAppearancePropChange

		/// <summary>
		/// Returns false when the id's bits are a subset of any listed mask, and true only when the
		/// id has a bit outside every mask. An id of zero is a subset of every mask and so returns
		/// false.
		/// </summary>
		internal static bool ShouldDirtyElementsOnAppearancePropChange( AppearancePropIds propId )
		{
			int id = (int)propId;

			if ( ( id & 16 ) == id ||
				( id & 1 ) == id ||
				( id & 23 ) == id ||
				( id & 17 ) == id ||
				( id & 22 ) == id ||
				( id & 19 ) == id ||
				( id & 3 ) == id ||
				( id & 27 ) == id ||
				( id & 2 ) == id ||
				( id & 21 ) == id ||
				( id & 18 ) == id ||
				( id & 15 ) == id ||
				( id & 13 ) == id ||
				( id & 14 ) == id ||
				( id & 28 ) == id )
				return false;

			return true;
		}

		#endregion // ShouldDirtyElementsOnAppearancePropChange

		// NOTE: call assert unmanaged code permission before calling this property.
		//
		#region ThemesActive

		internal bool ThemesActive
		{
			get
			{
				return this.UseOsThemesResolved && XPThemes.ThemesSupported
					&& XPThemes.IsThemeActive && XPThemes.AppControlsThemeThemed;
			}
		}

		#endregion // ThemesActive

		#region TodayBorderColor

		internal System.Drawing.Color TodayBorderColor
		{
			get
			{
				UltraCalendarLook lookResolved = this.CalendarLook;
				ViewStyle viewStyleResolved = this.ViewStyleResolved;

				if ( ViewStyle.Standard == viewStyleResolved )
					return Color.Empty;

				Color borderColor;
				if ( lookResolved.HasTodayHeaderAppearance && lookResolved.TodayHeaderAppearance.HasPropertyBeenSet( AppearancePropFlags.BorderColor ) )
					borderColor = lookResolved.TodayHeaderAppearance.BorderColor;
				else if ( viewStyleResolved == ViewStyle.Office2003 )
					borderColor = Outlook2003Colors.GetTodayBorderColor( this.UseOsThemesResolved );
				else
					borderColor = VisualStudio2005ColorTable.Colors.ToolBorder;

				// When printing, the color render mode can make the color grayscale, or drop it
				// (Empty) for monochrome.
				switch ( this.ColorRenderMode )
				{
					case ColorRenderMode.Normal:
						return borderColor;
					case ColorRenderMode.Grayscale:
						return DrawUtility.ConvertToGrayScale( borderColor );
					case ColorRenderMode.Monochrome:
						return Color.Empty;
				}	
	
				return borderColor;
			}
		}

		#endregion // TodayBorderColor

		#region ReminderSymbol
		
		internal Image ReminderSymbol
		{
			get
			{
				if ( this.reminderSymbol == null )
				{
					Type type = typeof( UltraScheduleControlBase );
					// The resource stream is kept open for the bitmap's lifetime and closed in
					// Dispose.
					this.reminderSymbolStream = type.Module.Assembly.GetManifestResourceStream( type, "reminder_symbol.bmp" );
					this.reminderSymbol = new Bitmap( this.reminderSymbolStream );
				}
				return this.reminderSymbol;
			}
		}

		#endregion // ReminderSymbol

		#region RecurrenceSymbol
		
		internal Image RecurrenceSymbol
		{
			get
			{
				if ( this.recurrenceSymbol == null )
				{
					Type type = typeof( UltraScheduleControlBase );
					this.recurrenceSymbolStream = type.Module.Assembly.GetManifestResourceStream( type, "recurrence_symbol.bmp" );
					this.recurrenceSymbol = new Bitmap( this.recurrenceSymbolStream );
				}
				return this.recurrenceSymbol;
			}
		}

		#endregion // RecurrenceSymbol

		#region VarianceSymbol

		internal Image VarianceSymbol
		{
			get
			{
				if ( this.varianceSymbol == null )
				{
					Type type = typeof( UltraScheduleControlBase );
					this.varianceSymbolStream = type.Module.Assembly.GetManifestResourceStream( type, "variance_symbol.bmp" );
					this.varianceSymbol = new Bitmap( this.varianceSymbolStream );
				}
				return this.varianceSymbol;
			}
		}

		#endregion // VarianceSymbol

		#region IsMSOutlookFontAvailable

		internal bool IsMSOutlookFontAvailable
		{
			// The installed fonts are scanned once for this font family name, and the result is
			// cached for the control.
			get
			{
				// Get this only once per control.
				//
				if ( DefaultableBoolean.Default == this.isMSOutlookFontAvailable )
				{
					InstalledFontCollection fontCollections = new InstalledFontCollection( );
					if ( null == fontCollections )
						return false;

					this.isMSOutlookFontAvailable = DefaultableBoolean.False;
					for( int i = 0; i < fontCollections.Families.GetLength( 0 ); i++ )
					{
						if ( fontCollections.Families[i].Name == "MS Outlook" )
						{
							this.isMSOutlookFontAvailable = DefaultableBoolean.True;
							break;
						}
					}
				}

				return DefaultableBoolean.True == this.isMSOutlookFontAvailable;
			}
		}
		#endregion IsMSOutlookFontAvailable

		#region SelectedDateRanges, MaxSelectedDays, SelectTypeDay

		internal SelectedDateRanges SelectedDateRanges
		{
			get
			{
				if ( ! this.UseAlternateSelectedDateRanges )
					return this.CalendarInfo.SelectedDateRanges;

				return this.CalendarInfo.AlternateSelectedDateRanges;
			}
		}

		internal int MaxSelectedDays
		{
			get
			{
				if ( ! this.UseAlternateSelectedDateRanges )
					return this.CalendarInfo.MaxSelectedDays;

				return this.CalendarInfo.MaxAlternateSelectedDays;
			}
		}

		internal SelectType SelectTypeDay
		{
			get
			{
				if ( ! this.UseAlternateSelectedDateRanges )
					return this.CalendarInfo.SelectTypeDay;

				return this.CalendarInfo.AlternateSelectTypeDay;
			}
		}

		#endregion // SelectedDateRanges, MaxSelectedDays, SelectTypeDay

		#region DefaultSelectedDateBackColor

		internal virtual Color DefaultSelectedDateBackColor
		{
			get
			{
				UltraCalendarLook calendarLookResolved = this.CalendarLook;
				ViewStyle viewStyleResolved = this.ViewStyleResolved;

				switch ( viewStyleResolved )
				{
					case ViewStyle.VisualStudio2005:
					{
						string curThemeName = XPThemes.CurrentThemeName;
						if ( curThemeName == null )
							return SystemColors.Highlight;

						return curThemeName.Equals( "Metallic" ) 
							? SystemColors.Highlight
							: VisualStudio2005ColorTable.Colors.HighlightMouseDownGradientLight;
					}
					case ViewStyle.Office2003:
						return SystemColors.Highlight;
					default:
						return SystemColors.Highlight;
				}
			}
		}

		#endregion // DefaultSelectedDateBackColor

		#region UltraScheduleControlRole

		internal UltraScheduleControlRoleBase ScheduleControlRole
		{
			get
			{
				return this.ComponentRole as UltraScheduleControlRoleBase;
			}
		}

		#endregion // UltraScheduleControlRole

		#region OnApplicationStyleChanged

		/// <summary>
		/// Called when application style changes. Derived controls can override this and implement
		/// additional logic beyond the base class. NOTE: Be sure to call the base implementation of this method.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		[System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.FxCop", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "appStyleName" )]
		protected internal virtual void OnApplicationStyleChanged( )
		{
			this.DirtyCachedViewStyle( );

			UIElement ctrlElement = this.ControlUIElement;
			if ( null != ctrlElement )
				ctrlElement.DirtyChildElements( );
		}

		#endregion // OnApplicationStyleChanged

		#region Role Aggregator Properties

		/// <summary>
		/// Resolves a border style in this order: style before the control, then the control value,
		/// then style after. The first non-Default value wins; if all are Default,
		/// ultimateDefaultValue is returned. A null role counts as Default.
		/// </summary>
		internal static UIElementBorderStyle GetResolvedBorderStyleHelper( UIRole role, ResolutionOrderInfo resolutionOrder, UIElementBorderStyle controlValue, UIElementBorderStyle ultimateDefaultValue )
		{
			UIElementBorderStyle roleValue = null != role ? role.BorderStyle : UIElementBorderStyle.Default;
			UIElementBorderStyle resolvedValue = UIElementBorderStyle.Default;

			if ( resolutionOrder.UseStyleBefore )
				resolvedValue = roleValue;

			if ( UIElementBorderStyle.Default == resolvedValue && resolutionOrder.UseControlInfo )
				resolvedValue = controlValue;

			if ( UIElementBorderStyle.Default == resolvedValue && resolutionOrder.UseStyleAfter )
				resolvedValue = roleValue;

			return UIElementBorderStyle.Default != resolvedValue ? resolvedValue : ultimateDefaultValue;
		}

		internal UIElementBorderStyle GetResolvedControlBorderStyle( UIElementBorderStyle controlValue, UIElementBorderStyle ultimateDefaultValue )
		{
			UltraScheduleControlRoleBase scheduleControlRole = this.ScheduleControlRole;
			return GetResolvedBorderStyleHelper( this.ControlAreaRole, scheduleControlRole.GetResolutionOrderInfo( ), controlValue, ultimateDefaultValue );
		}

		#endregion Role Aggregator Properties

		#region SupportedAppStylingProperties

		internal static Infragistics.Win.AppStyling.Definitions.SupportedComponentProperties SupportedAppStylingProperties
		{
			get
			{
				return Infragistics.Win.AppStyling.Definitions.SupportedComponentProperties.ImageBackStyle
					| Infragistics.Win.AppStyling.Definitions.SupportedComponentProperties.Style
					| Infragistics.Win.AppStyling.Definitions.SupportedComponentProperties.BorderColor
					| Infragistics.Win.AppStyling.Definitions.SupportedComponentProperties.BorderWidth;
			}
		}
		#endregion // SupportedAppStylingProperties

		#region ViewStyleResolved

		internal ViewStyle ViewStyleResolved
		{
			get
			{
				// Default means not yet resolved. DirtyCachedViewStyle resets the cache to Default
				// so the next read resolves it again.
				if ( ViewStyle.Default == this.viewStyleResolved )
				{

					UltraCalendarLook calendarLookResolved = this.CalendarLook;
					this.viewStyleResolved = calendarLookResolved.GetResolvedViewStyle( this.ScheduleControlRole );
				}

				return this.viewStyleResolved;
			}
		}
		#endregion ViewStyleResolved

		#region DirtyCachedViewStyle

		internal void DirtyCachedViewStyle( )
		{
			if ( this.IsDisposed )
				return;

			this.viewStyleResolved = ViewStyle.Default;

			this.ConfigureToolTip( );
		}

		#endregion // DirtyCachedViewStyle

		#region Office2007MoreItemsIndicator UIElement Handling

		/// <summary>
		/// Called when the MoreItems indicator ui element gets mouse leave notification.
		/// </summary>
		/// <param name="element">The indicator element the mouse left.</param>
		protected internal virtual void OnOffice2007MoreItemsIndicatorMouseLeave( Win.UltraWinSchedule.DayView.Office2007MoreItemsIndicatorUIElement element )
		{
			ToolTip tt = this.ToolTipComponent;
			if ( null != tt )
				tt.Hide( );
		}

		/// <summary>
		/// Called when the MoreItem indicator ui element gets mouse hover notification.
		/// </summary>
		/// <param name="element">The indicator element the mouse is hovering on.</param>
		protected internal virtual void OnOffice2007MoreItemsIndicatorMouseHover( Win.UltraWinSchedule.DayView.Office2007MoreItemsIndicatorUIElement element )
		{
			AppearanceData appData = new AppearanceData( );
			AppearancePropFlags requestProps = SupportedAppStylingPropFlags;
			this.ResolveGeneralAppearance( ref appData, ref requestProps );

			this.ConfigureToolTip( );

			Rectangle toolTipRect = new Rectangle( this.PointToClient( Control.MousePosition ), new Size( 0, 0 ) );

			// Move the point down the height of the cursor.
			toolTipRect.Y += SystemInformation.CursorSize.Height;

			String toolTipText = Infragistics.Shared.SR.GetString( "MoreActivityIndicator_ToolTip_Text" );
			this.GetToolTipTextHelper( toolTipText, ref appData, ref toolTipRect );

			if ( ! string.IsNullOrEmpty( toolTipText ) )
				this.ShowToolTip( toolTipText, toolTipRect );
		}

		/// <summary>
		/// Called when the MoreItem indicator ui element is clicked.
		/// </summary>
		/// <param name="element">The indicator element that was clicked.</param>
		protected internal virtual void OnOffice2007MoreItemsIndicatorClick( Win.UltraWinSchedule.DayView.Office2007MoreItemsIndicatorUIElement element )
		{
		}

		#endregion // Office2007MoreItemsIndicator UIElement Handling

		internal object LastSelectedActivityToReceiveMouseDown
		{
			get
			{
				return this.lastSelectedActivityToReceiveMouseDown;
			}
			set
			{
				this.lastSelectedActivityToReceiveMouseDown = value;
			}
		}


		#region ActivityToolTip Handling

		#region ConfigureToolTip

		/// <summary>
		/// Overridable method where deriving classes can configure the tool tip based on the 
		/// user clicked on or moused over. Call ConfigureToolTip on the ToolTipComponent.
		/// </summary>
		protected internal virtual void ConfigureToolTip( )
		{
		}

		#endregion // ConfigureToolTip

		#region ToolTipComponent

		/// <summary>
		/// Returns the tool tip component.
		/// </summary>
		protected internal virtual ToolTip ToolTipComponent 
		{
			get 
			{
				return null;
			}
		}

		#endregion // ToolTipComponent

		#region GetActivityToolTipTextOffice2007

		internal string GetActivityToolTipTextOffice2007( object activity,
			ref AppearanceData appearance, ref Rectangle toolTipRect )
		{
			if ( null == activity )
				return string.Empty;

			Appointment appt = activity as Appointment;
			Holiday holiday = activity as Holiday;
			Note note = activity as Note;
			if ( null == appt && null == holiday && null == note )
				return string.Empty;

			string subject = null != appt ? appt.Subject : ( null != holiday ? holiday.Name : ( null != note ? note.Description : string.Empty ) );
			subject = null != subject ? subject : string.Empty;

			string location = null != appt ? appt.Location : string.Empty;
			location = null != location ? location : string.Empty;

			StringBuilder sb = new StringBuilder( subject.Length + location.Length + 32 );
			sb.Append( GetFormattedActivityTime( activity, false ) );
			sb.Append( '-' );
			sb.Append( GetFormattedActivityTime( appt, true ) );
			if ( subject.Length > 0 || location.Length > 0 )
				sb.Append( Environment.NewLine );
			if ( subject.Length > 0 )
				sb.Append( subject );
			if ( location.Length > 0 )
			{
				if ( subject.Length > 0 )
					sb.Append( ' ' );
				sb.Append( '(' );
				sb.Append( location );
				sb.Append( ')' );
			}

			string text = sb.ToString( );

			return this.GetToolTipTextHelper( text, ref appearance, ref toolTipRect );
		}

		#endregion // GetActivityToolTipTextOffice2007

		#region GetToolTipTextHelper

		/// <summary>
		/// Measures the text with the appearance's font when it creates one. That created font is
		/// disposed here, while the control's own Font is never disposed.
		/// </summary>
		internal string GetToolTipTextHelper( string toolTipText, ref AppearanceData appearance, ref Rectangle toolTipRect )
		{
			Font font = this.Font;
			Font drawFont = appearance.CreateFont( font );
			bool disposeDrawFont = null != drawFont;
			font = null != drawFont ? drawFont : font;

			string ret = this.GetToolTipTextHelper( toolTipText, font, ref toolTipRect );
					
			// Dispose the draw font if necessary.
			//
			if ( disposeDrawFont )
				font.Dispose( );
			
			return ret;
		}

		/// <summary>
		/// Sets toolTipRect to the wrapped text size. An empty text yields an empty rectangle and
		/// an empty string.
		/// </summary>
		internal string GetToolTipTextHelper( string toolTipText, Font font, ref Rectangle toolTipRect )
		{
			if ( null == toolTipText || toolTipText.Length == 0 )
			{
				toolTipRect.Size = Size.Empty;
				return string.Empty;
			}

			using ( Graphics g = this.CreateGraphics( ) )
			{
				int wrapWidth = 100;

				// Splitting on both newline characters also yields empty entries. When there is
				// more than one line, the wrap width becomes the first line's width plus 5;
				// otherwise it stays 100.
				string[] lines = toolTipText.Split( Environment.NewLine.ToCharArray( ) );
				if ( lines.Length > 1 )
					wrapWidth = Size.Ceiling( DrawUtility.MeasureString( g, lines[0], font ) ).Width + 5;

				Size textSize = Size.Ceiling( DrawUtility.MeasureString( g, toolTipText, font, wrapWidth ) );
				// The width is forced to the wrap width, even when the measured text is narrower.
				textSize.Width = wrapWidth;
				toolTipRect.Size = textSize;
			}

			return toolTipText;
		}

		#endregion // GetToolTipTextHelper

		#region ShowToolTip

		internal void ShowToolTip( string toolTipText, Rectangle toolTipRect )
		{
			this.ShowToolTip( toolTipText, toolTipRect, 0 );
		}
		
		internal void ShowToolTip( string toolTipText, Rectangle toolTipRect, int minWidthIfNeeded )
		{
			// Suppress the activity tool tip if drag cursor is active.
			//
			if ( this.IsDraggingOrResizingActivity )
				return;

			ToolTip toolTipComponent = this.ToolTipComponent;

			// Configure the tool tip before in an overridable method.
			//
			this.ConfigureToolTip( );

			if ( null != toolTipComponent )
			{
				toolTipComponent.ToolTipText = toolTipText;
				// A positive minWidthIfNeeded caps the rectangle width whenever the tooltip's own
				// required width exceeds it.
				if ( minWidthIfNeeded > 0 )
				{
					Size calcSize = toolTipComponent.CalcRequiredSize( );
					if ( calcSize.Width > minWidthIfNeeded )
						toolTipRect.Width = minWidthIfNeeded;
				}
				toolTipComponent.Show( this.RectangleToScreen( toolTipRect ) );
			}
		}

		#endregion // ShowToolTip

		#endregion // ActivityToolTip Handling

		#region ResolveGeneralAppearance

		/// <summary>
		/// Resolves the general appearance.
		/// </summary>
		/// <param name="appData">Appearance information to resolve into.</param>
		/// <param name="requestedProps">Requested appearance property ids.</param>
		protected internal virtual void ResolveGeneralAppearance( ref AppearanceData appData, ref AppearancePropFlags requestedProps )
		{
		}

		#endregion // ResolveGeneralAppearance

		#region ClickToAddAppointmentUIElement

		/// <summary>
		/// Called when the click to add appointment ui element is clicked.
		/// </summary>
		/// <param name="element">The clicked element.</param>
		protected internal virtual void OnClickToAddAppointmentUIElementClick( ClickToAddAppointmentUIElement element )
		{
			// Creates an all-day appointment for the clicked date spanning the default work hours,
			// adds it to the calendar info, and makes it the selection pivot and selected item.
			object dateVal = element.GetContext( typeof( System.DateTime ) );
			if ( dateVal is System.DateTime )
			{
				DateTime dt = (DateTime)dateVal;
				DateTime start = dt.Date.Add( UltraCalendarInfo.workDayStartTimeDefault.TimeOfDay );
				DateTime end = dt.Date.Add( UltraCalendarInfo.workDayEndTimeDefault.TimeOfDay );
				Owner owner = element.GetContext( typeof( Owner ) ) as Owner;

				Appointment appt = new Appointment( start, end );
				appt.Subject = string.Empty;
				appt.AllDayEvent = true;
				appt.Owner = owner;

				// Add to the appointment collection.
				//
				UltraCalendarInfo info = this.CalendarInfo;
				this.clickToAddAppointment = info.Appointments.Add( appt );

				this.clickToAddAppointment.Location = "";

				ISelectionManager selMgr = this as ISelectionManager;
				if ( null != selMgr )
				{
					selMgr.SetPivotItem( this.clickToAddAppointment, false );
					selMgr.SelectItem( this.clickToAddAppointment, true );
				}
			}
		}

		/// <summary>
		/// A single appointment is shared by all controls and is re-initialised for each
		/// resolution. Disposing any control clears it, and it is recreated on next use.
		/// </summary>
		private static Appointment resolveAppearanceAppointment = null;
		
		// Returns a shared appointment, initialized for the specified calendar info, owner and
		// all day event state, that is used for resolving appearances.
		//
		private static Appointment GetResolveAppearanceAppointment( UltraCalendarInfo calendarInfo,
			Owner owner, bool isAllDayEvent )
		{
			if ( null == resolveAppearanceAppointment )
			{
				resolveAppearanceAppointment = new Appointment( 
					DateTime.Today.Add( UltraCalendarInfo.workDayStartTimeDefault.TimeOfDay ),
					DateTime.Today.Add( UltraCalendarInfo.workDayEndTimeDefault.TimeOfDay ) );
			}

			resolveAppearanceAppointment.InitCalendarInfo( calendarInfo );
			resolveAppearanceAppointment.Owner = owner;
			resolveAppearanceAppointment.AllDayEvent = isAllDayEvent;

			return resolveAppearanceAppointment;
		}

		// Gets called by ClickToAddAppointmentUIElement's ResolveAppearance method to resolve
		// the appropriate appearance for the indicator.
		//
		internal void ResolveClickToAddIndicatorAppearance( ref AppearanceData appData,
			ref AppearancePropFlags requestedProps, Owner owner, bool isAllDayEvent )
		{
			bool outlook2007ViewStyle = this.ViewStyleResolved == ViewStyle.Office2007;

			UltraScheduleControlRoleBase role = this.ScheduleControlRole;
			if ( null != role )
			{
				bool useControlInfo = false;
				UIRole roleForResolution = null;

				RoleState roleState = RoleState.Normal;
				ResolutionOrderInfo resolutionOrderInfo = role.GetResolutionOrderInfo( );
				bool useStyle = resolutionOrderInfo.UseStyleBefore;
				useControlInfo = resolutionOrderInfo.UseControlInfo;
				useStyle |= resolutionOrderInfo.UseStyleAfter;
				roleForResolution = isAllDayEvent ? role.GetRole( ScheduleControlBaseApplicationStylingRole.ScheduleClickToAddAllDayEvent ) : role.GetRole( ScheduleControlBaseApplicationStylingRole.ScheduleClickToAddAppointment );
				if ( useStyle )
					ApplicationStylingUtilities.ResolveAppearance( roleForResolution, roleState, ref appData, ref requestedProps );
			}

			// The fore color is resolved at the end.
			//
			bool isForeColorRequested = ( requestedProps & AppearancePropFlags.ForeColor ) != 0;

			requestedProps = requestedProps & ~( AppearancePropFlags.ForeColor );
			
			Appointment appointment = UltraScheduleControlBase.GetResolveAppearanceAppointment( this.CalendarInfo, owner, isAllDayEvent );
			this.ResolveAppointmentAppearance( appointment, ref appData, ref requestedProps, true );
			
			// Each alpha property still requested and unset gets the indicator's default and is
			// then removed from the request.
			AppearancePropFlags propFlag = AppearancePropFlags.BackColorAlpha;
			if ( ( requestedProps & propFlag ) == propFlag && ! appData.HasPropertyBeenSet( propFlag ) )
			{
				appData.BackColorAlpha = Alpha.UseAlphaLevel;
				requestedProps = requestedProps & ~propFlag;
			}

			propFlag = AppearancePropFlags.ForeColorAlpha;
			if ( ( requestedProps & propFlag ) == propFlag && ! appData.HasPropertyBeenSet( propFlag ) )
			{
				appData.ForegroundAlpha = Alpha.Transparent;
				requestedProps = requestedProps & ~propFlag;
			}

			propFlag = AppearancePropFlags.BorderAlpha;
			if ( ( requestedProps & propFlag ) == propFlag && ! appData.HasPropertyBeenSet( propFlag ) )
			{
				appData.BorderAlpha = Alpha.Transparent;
				requestedProps = requestedProps & ~propFlag;
			}

			propFlag = AppearancePropFlags.AlphaLevel;
			if ( ( requestedProps & propFlag ) == propFlag && ! appData.HasPropertyBeenSet( propFlag ) )
			{
				appData.AlphaLevel = ClickToAddAppointmentUIElement.ALPHA_LEVEL;
				requestedProps = requestedProps & ~propFlag;
			}

			// Resolve the fore color.
			//
			if ( isForeColorRequested )
			{
				AppearancePropFlags foreColorPropFlag = AppearancePropFlags.ForeColor;

				UltraCalendarLook calendarLook = this.CalendarLook;
				if ( isAllDayEvent && calendarLook.HasAllDayEventAppearance
					&& calendarLook.AllDayEventAppearance.HasPropertyBeenSet( foreColorPropFlag ) )
					calendarLook.AllDayEventAppearance.MergeData( ref appData, ref foreColorPropFlag );

				if ( calendarLook.HasAppointmentAppearance
					&& calendarLook.AppointmentAppearance.HasPropertyBeenSet( foreColorPropFlag ) )
					calendarLook.AppointmentAppearance.MergeData( ref appData, ref foreColorPropFlag );

				// Outlook2007.
				//
				if ( appData.ForeColor.IsEmpty )
				{
					if ( outlook2007ViewStyle )
					{
						Outlook2007ColorSchemeCollection colorSchemes = calendarLook.Outlook2007ColorSchemes;
						Outlook2007ColorScheme resolvedColorScheme = null != owner
							? owner.GetResolvedOutlook2007ColorScheme( colorSchemes )
							: colorSchemes.DefaultScheme;
					
						appData.ForeColor = resolvedColorScheme.ClickToAddIndicatorForeColor;
					}
					else
						appData.ForeColor = SystemColors.WindowText;
				}
			}
		}

		internal static void RemoveClickToAddAppointmentUIElement( )
		{
			if ( null != clickToAddAppointmentElementParent )
				UltraScheduleControlBase.RemoveClickToAddAppointmentUIElement( 
					clickToAddAppointmentElementParent, true );
		}

		// RemoveClickToAddAppointmentUIElement and AddClickToAddAppointmentUIElement remove and add
		// the click to add indicator, which should not change in the middle of a drag-drop mouse gesture.
		//
		internal static void RemoveClickToAddAppointmentUIElement( UIElement parentElement, bool invalidate )
		{
			if ( null == parentElement )
				return;

			UIElementsCollection childElements = parentElement.ChildElements;
			UIElement elem = parentElement.GetDescendant( typeof( ClickToAddAppointmentUIElement ) );
			if ( null != elem )
				childElements.Remove( elem );
			clickToAddAppointmentElementParent = null;

			if ( invalidate && ! parentElement.Disposed )
				parentElement.Invalidate( true );
		}

		/// <summary>
		/// Always removes the existing indicator first. No new one is added over an element that
		/// already displays the click-to-add appointment, or during a drag or resize.
		/// </summary>
		internal static void AddClickToAddAppointmentUIElement( UIElement parentElement, Rectangle rect, bool isAllDayEvent, bool invalidate )
		{
			if ( null == parentElement )
				return;

			// Remove the existing click-to-add-element, if any.
			//
			if ( null != clickToAddAppointmentElementParent )
				RemoveClickToAddAppointmentUIElement( clickToAddAppointmentElementParent, invalidate );

			// Don't show the indicator where the click to add appointment is already displayed
			// or while an activity is being dragged or resized.
			//
			UltraScheduleControlBase ctrl = parentElement.Control as UltraScheduleControlBase;
			if ( null != ctrl && null != ctrl.clickToAddAppointment 
				&& null != parentElement.GetDescendant( typeof( MonthViewSingle.AppointmentUIElement ), ctrl.clickToAddAppointment ) )
				return;

			if ( null != ctrl && ctrl.IsDraggingOrResizingActivity )
				return;

			UIElementsCollection childElements = parentElement.ChildElements;
			ClickToAddAppointmentUIElement clickToAddUIElement = ClickToAddAppointmentUIElement.GetInstance( parentElement, isAllDayEvent );
			clickToAddUIElement.Rect = rect;
			childElements.Add( clickToAddUIElement );
			clickToAddAppointmentElementParent = parentElement;

			if ( invalidate )
				parentElement.Invalidate( true );
		}
		
		#endregion // ClickToAddAppointmentUIElement

		#region ResolveAppointmentAppearance

		internal void ResolveAppointmentAppearance( Appointment appointment, ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			this.ResolveAppointmentAppearance( appointment, ref appearance, ref requestedProps, false );
		}

		/// <summary>
		/// Overridable method that gets called when an appearance needs to be resolved for an appointment.
		/// </summary>
		/// <param name="appointment">Appointment</param>
		/// <param name="appData">Output. Should resolve requestedProps only. Doesn't need to explicitly do merging between requestedProps and newly resolved props. That gets handled by the caller.</param>
		/// <param name="requestedProps">The requested props.</param>
		/// <param name="isClickToAddIndicator">Whether the appearance being resolved is for the click to add appointment indicator.</param>
		protected internal virtual void ResolveAppointmentAppearance( Appointment appointment, ref AppearanceData appData, ref AppearancePropFlags requestedProps, bool isClickToAddIndicator )
		{
		}

		#endregion // ResolveAppointmentAppearance

		#region ResolveDayOfWeekTextAppearance, ResolveDayHeaderAppearance

		internal void ResolveDayOfWeekTextAppearance( DateTime date,
			ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			this.CalendarLook.ResolveDayOfWeekHeaderAppearance( this.ScheduleControlRole, (DayOfWeekEnum)date.DayOfWeek,
				ref appearance, ref requestedProps, false );

			if ( 0 != ( requestedProps & AppearancePropFlags.FontBold ) 
				&& ! appearance.HasPropertyBeenSet( AppearancePropFlags.FontBold ) )
			{
				appearance.FontData.Bold = DefaultableBoolean.False;
				requestedProps = requestedProps & ~( AppearancePropFlags.FontBold );
			}

			if ( 0 != ( requestedProps & AppearancePropFlags.TextHAlign ) 
				&& ! appearance.HasPropertyBeenSet( AppearancePropFlags.TextHAlign ) )
			{
				appearance.TextHAlign = HAlign.Center;
				requestedProps = requestedProps & ~( AppearancePropFlags.TextHAlign );
			}

			if ( 0 != ( requestedProps & AppearancePropFlags.TextVAlign ) 
				&& ! appearance.HasPropertyBeenSet( AppearancePropFlags.TextVAlign ) )
			{
				appearance.TextVAlign = VAlign.Middle;
				requestedProps = requestedProps & ~( AppearancePropFlags.TextVAlign );
			}

			this.ResolveDayHeaderAppearance( date, ref appearance, ref requestedProps, null, false );

			requestedProps = requestedProps & Infragistics.Win.UltraWinSchedule.UltraScheduleControlBase.SupportedAppStylingPropFlags;
		}

		/// <summary>
		///  Overridable method that gets called to resolve day header appearance.
		/// </summary>
		/// <param name="date"></param>
		/// <param name="appData"></param>
		/// <param name="requestedProps"></param>
		/// <param name="owner"></param>
		/// <param name="isHotTracking"></param>
		protected internal virtual void ResolveDayHeaderAppearance( DateTime date,
			ref AppearanceData appData, ref AppearancePropFlags requestedProps, Owner owner, bool isHotTracking )
		{
		}

		#endregion // ResolveDayOfWeekTextAppearance, ResolveDayHeaderAppearance

		#region OnVisibleChanged

		/// <summary>
		/// Raises the VisibleChanged event.
		/// </summary>
		/// <param name="e">EventArgs</param>
		protected override void OnVisibleChanged( EventArgs e )
		{
			base.OnVisibleChanged( e );

			// Hiding the control ends any active edit.
			if ( ! this.Visible )
			{
				IEmbeddableEditorOwner tmpIEmbeddableEditorOwner = this.EditorInfoProvider;
				if ( null != tmpIEmbeddableEditorOwner && tmpIEmbeddableEditorOwner.IsInEditMode )
					tmpIEmbeddableEditorOwner.ExitEditMode( false, true );
			}
		}

		#endregion OnVisibleChanged

		#region ShouldDisplayClickToAddAppointmentUIElement

		internal bool ShouldDisplayClickToAddAppointmentUIElement( bool propertyValue, DateTime date, Owner owner )
		{
			return this.ShouldDisplayClickToAddAppointmentUIElement( propertyValue, date, owner, false );
		}

		/// <summary>
		/// Hides the indicator while an editor dropdown is open or an activity is being dragged or
		/// resized. It is also hidden on the slot whose click-to-add appointment is being edited;
		/// in the all-day area, that applies only when the appointment is all-day. Otherwise
		/// propertyValue decides.
		/// </summary>
		internal bool ShouldDisplayClickToAddAppointmentUIElement( bool propertyValue, DateTime date, Owner owner, bool isInAllDayEventArea )
		{
			IEmbeddableEditorOwner editorProvider = this.EditorInfoProvider;
			bool inEditMode = this.EditorInfoProvider.IsInEditMode;
			bool isInEditModeOnClickToAddActivity = inEditMode && null != clickToAddAppointment
				&& editorProvider.IsActivityInEditMode( clickToAddAppointment );

			if ( inEditMode )
			{
				EmbeddableEditorBase editor = editorProvider.GetEditor( editorProvider.ActivityInEditMode );
				if ( null != editor && editor.IsDroppedDown )
					return false;
			}

			if ( this.IsDraggingOrResizingActivity )
				return false;

			if ( null != clickToAddAppointment )
			{
				// A null owner matches an appointment whose owner is unassigned. The all-day area
				// compares dates only, while time slots compare the exact start time.
				if ( ( clickToAddAppointment.Owner == owner 
					|| ( null == owner && clickToAddAppointment.Owner.IsUnassigned ) )
					&& ( isInAllDayEventArea 
					? clickToAddAppointment.StartDateTime.Date == date 
					: clickToAddAppointment.StartDateTime == date )
					&& inEditMode )
				{
					if ( ! isInAllDayEventArea || clickToAddAppointment.AllDayEvent )
						return false;
				}
			}

			return propertyValue;
		}
		#endregion // ShouldDisplayClickToAddAppointmentUIElement

		#region GetArrowImage

		/// <summary>
		/// Index 0 caches the "from" arrow and index 1 the "to" arrow. Both are created lazily and
		/// disposed with the control.
		/// </summary>
		internal Image GetArrowImage( bool from )
		{
			if ( null == this.arrowImages )
				this.arrowImages = new Image[2];

			if ( from && null == this.arrowImages[0] )
				this.arrowImages[0] = ToFromArrow.GetFromArrowImage( );

			if ( ! from && null == this.arrowImages[1] )
				this.arrowImages[1] = ToFromArrow.GetToArrowImage( );
						
			return ! from ? this.arrowImages[1] : this.arrowImages[0];
		}

		#endregion // GetArrowImage

		#region IsDraggingOrResizingActivity

		/// <summary>
		/// Returns false by default. Override this in the derived controls if there is any support for 
		/// resizing and/or dragging activities.
		/// </summary>
		protected internal virtual bool IsDraggingOrResizingActivity
		{
			get
			{
				return false;
			}
		}

		#endregion // IsDraggingOrResizingActivity

		#region ResolveEmbeddableEditorAppearance

		internal virtual bool ResolveEmbeddableEditorAppearance( object ownerContext, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, EmbeddableEditorArea area, bool hotTracking, string customArea )
		{
			return false;
		}

		#endregion // ResolveEmbeddableEditorAppearance

		#region MinDate, MaxDate

		internal DateTime MinDate
		{
			get
			{
				return GetMinDate( this.CalendarInfo );
			}
		}

		internal DateTime MaxDate
		{
			get
			{
				return GetMaxDate( this.CalendarInfo );
			}
		}

		/// <summary>
		/// Clamps the calendar info's range to what the current culture's calendar supports.
		/// Without an info, the culture's range is used.
		/// </summary>
		internal static DateTime GetMinDate( UltraCalendarInfo calendarInfo )
		{
			DateTime libraryMinDate = CultureInfo.CurrentCulture.Calendar.MinSupportedDateTime;
			DateTime minDate = null != calendarInfo ? calendarInfo.MinDate : libraryMinDate;
			if ( minDate < libraryMinDate )
				minDate = libraryMinDate;
			return minDate;
		}
		
		internal static DateTime GetMaxDate( UltraCalendarInfo calendarInfo )
		{
			DateTime libraryMaxDate = CultureInfo.CurrentCulture.Calendar.MaxSupportedDateTime;
			DateTime maxDate = null != calendarInfo ? calendarInfo.MaxDate : libraryMaxDate;
			// The maximum is forced to the latest time of its day before it is clamped.
			maxDate = UltraCalendarInfo.ForceLatestTimeOfDay( maxDate );
			if ( maxDate > libraryMaxDate )
				maxDate = libraryMaxDate;
			return maxDate;
		}

		#endregion // MinDate, MaxDate

		/// <summary>
		/// Computes the start and end of the logical day that contains the date, trimmed to whole
		/// primary intervals. Returns false without consulting the calendar info when the interval
		/// has no logical day support; in that case the outputs are the calendar day from midnight
		/// to its latest time, with a zero offset and the default duration.
		/// </summary>
		internal static bool GetLogicalDayExtent( UltraCalendarInfo calendarInfo, DateTimeInterval primaryInterval, DateTime date, out DateTime start, out DateTime end, out TimeSpan logicalDayOffset, out TimeSpan logicalDayDuration )
		{
			logicalDayOffset = TimeSpan.Zero;
			logicalDayDuration = UltraCalendarInfo.defaultLogicalDayDuration;

			start = date.Date;
			end = UltraCalendarInfo.ForceLatestTimeOfDay( date );

			if ( ! primaryInterval.SupportsLogicalDay )
				return false;
			
			bool retVal = calendarInfo.GetLogicalDayExtent( date, out start, out end, false );
			if ( retVal )
			{
				logicalDayOffset = calendarInfo.LogicalDayOffset;
				logicalDayDuration = calendarInfo.LogicalDayDuration;

				// Adjust the ranges so that the logical day is always in increments of the
				// primary interval so someone can click in the middle to create an appointment
				// or select an interval.
				//
				int normalSpanMinutes = (int)primaryInterval.NormalSpan.TotalMinutes;
				TimeSpan durationAdjust = TimeSpan.Zero;

				TimeSpan deltaSpanTmp = start.Subtract( date.Date );
				int quotient = (int)deltaSpanTmp.TotalMinutes;
				int remainder = 0;
				Math.DivRem( quotient, normalSpanMinutes, out remainder );
				if ( remainder > 0 )
				{
					durationAdjust = TimeSpan.FromMinutes( (double)remainder );
					logicalDayOffset = logicalDayOffset.Add( durationAdjust );
					start = start.Add( durationAdjust );
				} 

				// Now adjust the other end.
				//
				deltaSpanTmp = end.Subtract( start );
				Math.DivRem( (int)( deltaSpanTmp.TotalMinutes ), normalSpanMinutes, out remainder );
				if ( remainder > 0 )
				{
					durationAdjust = TimeSpan.FromMinutes( (double)remainder );
					logicalDayDuration = logicalDayDuration.Subtract( durationAdjust );
					end = end.Subtract( durationAdjust );
				}

				// If the logical day starts before the day, shift the extent by a day when the
				// date falls into the previous or next day's extent.
				//
				if ( logicalDayOffset < TimeSpan.Zero )
				{
					DateTime prevDayStart = start.AddDays( -1 ), prevDayEnd = end.AddDays( -1 );
					DateTime nextDayStart = start.AddDays( 1 ), nextDayEnd = end.AddDays( 1 );
					int switchDay = date >= prevDayStart && date <= prevDayEnd ? -1
						: (date >= nextDayStart && date <= nextDayEnd ? 1 : 0);
					if ( 0 != switchDay )
					{
						start = start.AddDays( switchDay );
						end = end.AddDays( switchDay );
					}
				}
			}
			return retVal;
		}

		#region CalendarInfoAttachedEventArgs

		internal class CalendarInfoAttachedEventArgs : System.EventArgs
		{
			private UltraCalendarInfo newCalendarInfo;
			private UltraCalendarInfo oldCalendarInfo;

			internal CalendarInfoAttachedEventArgs( UltraCalendarInfo newCalendarInfo, UltraCalendarInfo oldCalendarInfo )
			{
				this.newCalendarInfo = newCalendarInfo;
				this.oldCalendarInfo = oldCalendarInfo;
			}

			internal UltraCalendarInfo New
			{
				get { return this.newCalendarInfo; }
			}

			internal UltraCalendarInfo Old
			{
				get { return this.oldCalendarInfo; }
			}
		}

		#endregion // CalendarInfoAttachedEventArgs

		#region CalendarLookAttachedEventArgs

		internal class CalendarLookAttachedEventArgs : System.EventArgs
		{
			private UltraCalendarLook newCalendarLook;
			private UltraCalendarLook oldCalendarLook;

			internal CalendarLookAttachedEventArgs( UltraCalendarLook newCalendarLook, UltraCalendarLook oldCalendarLook )
			{
				this.newCalendarLook = newCalendarLook;
				this.oldCalendarLook = oldCalendarLook;
			}

			internal UltraCalendarLook New
			{
				get { return this.newCalendarLook; }
			}

			internal UltraCalendarLook Old
			{
				get { return this.oldCalendarLook; }
			}
		}

		#endregion // CalendarLookAttachedEventArgs
	}

	#endregion // UltraScheduleControlBase class
}
