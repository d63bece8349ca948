// Stand-in for the missing rest of the control library: the base of the month and week views (weeks of day cells showing activities).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinSchedule.MonthViewSingle;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The base of <see cref="UltraMonthViewSingle"/> and <see cref="UltraWeekView"/>: a grid of week rows of days whose
	/// elements show the calendar info's activities. It keeps the vertical (week) scroll bar, selects activities and days
	/// with the mouse, drags appointments to other days, edits an appointment's subject in place and raises the events of
	/// those actions.
	/// </summary>
	public abstract class UltraMonthViewSingleBase : ControlWithActivityBase, ISelectionManager, IEmbeddableEditorOwner
	{
		#region Constants

		internal const int DayNumberBorderPadding = 1;

		/// <summary>The padding added to short day of week headers.</summary>
		internal const int headerPadding = 4;

		#endregion Constants

		#region Fields

		private ScheduleScrollBar verticalScrollBar;
		internal ToolTip scrollTip;
		internal ToolTip toolTip;
		internal int lastScrollValue;
		internal bool scrollActionCanceled;
		internal bool isDraggingScrollThumb;
		internal bool isSelectingActivity;
		internal ISelectableItem pivotItem;
		internal DateTime previousActiveDay = DateTime.MinValue;
		internal object editModeActivity;
		internal object activityEnteringEditMode;
		internal bool sendAccessibilityReorderEventOnPaint;
		private DateTime firstScrollDate = DateTime.Today;
		private bool isResizingActivity;
		private bool autoAppointmentDialog = true;
		private ActivityDisplayStyleEnum activityDisplayStyle = ActivityDisplayStyleEnum.All;
		private TipStyleActivity tipStyleActivity = TipStyleActivity.All;
		private DayDisplayStyleEnum dayDisplayStyle = DayDisplayStyleEnum.Auto;
		private UIElementBorderStyle borderStyleDay = UIElementBorderStyle.Default;
		private bool hideMoreActivityIndicator;
		private DefaultableBoolean showClickToAddIndicator = DefaultableBoolean.Default;
		private AppearanceBase appearance;
		private int maximumOwnersInView;
		private OwnerNavigationStyle ownerNavigationStyle = OwnerNavigationStyle.Scrolling;
		private OwnerDisplayStyle ownerDisplayStyle = OwnerDisplayStyle.Merged;
		private TimeDisplayStyleEnum timeDisplayStyle = TimeDisplayStyleEnum.StartAtTopOfCell;
		private bool appointmentEndTimeVisible;
		private EditorWithText editor;
		private ActivityEditorOwner editorOwner;
		private TextBox editTextBox;
		private IEditableActivity activityInEditMode;
		private CalendarInfoChangedEventHandler calendarInfoChangedHandler;
		private UltraCalendarInfo hookedCalendarInfo;

		// mouse drag of appointments
		private Appointment dragCandidate;
		private Point dragStartPoint;
		private DateTime dragStartDate;
		private DateTime dragLastDate;
		private bool isDraggingAppointments;
		private Appointment[] draggedAppointments;
		private DateTime[] draggedStarts;

		/// <summary>The licence of the view (null for an unregistered copy).</summary>
		internal UltraLicense license;

		#endregion Fields

		#region Constructor

		/// <summary>Creates the control with its vertical scroll bar.</summary>
		protected UltraMonthViewSingleBase()
		{
			this.verticalScrollBar = new ScheduleScrollBar();
			this.verticalScrollBar.Scroll += new ScrollEventHandler(this.OnVerticalScrollBarScroll);
			this.verticalScrollBar.ValueChanged += new EventHandler(this.OnVerticalScrollBarValueChanged);

			this.scrollTip = new ToolTip(this);
			this.toolTip = new ToolTip(this);
		}

		#endregion Constructor

		#region Scrolling

		/// <summary>
		/// Puts the scroll bar on the control once the control is made (adding it lays the control
		/// out, which needs the derived view's main element).
		/// </summary>
		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			if (this.verticalScrollBar.Parent != this)
			{
				this.InitializeScrollbar();
				this.Controls.Add(this.verticalScrollBar);
				this.DirtyControlChildElements(true);
			}
		}

		/// <summary>
		/// Keeps the scroll bar on the control's right edge, in the strip the main element leaves
		/// free (docking would place it by DisplayRectangle, which the views make their day area).
		/// </summary>
		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			this.verticalScrollBar.SetBounds(this.ClientSize.Width - this.verticalScrollBar.Width, 0, this.verticalScrollBar.Width, this.ClientSize.Height);
		}

		/// <summary>The vertical scroll bar that scrolls the weeks.</summary>
		[Browsable(false)]
		public ScheduleScrollBar VerticalScrollBar { get { return this.verticalScrollBar; } }

		/// <summary>The vertical scroll bar of the month and week views (a WinForms scroll bar with the calendar look's scroll bar look).</summary>
		public class ScheduleScrollBar : VScrollBar
		{
			/// <summary>The look of the scroll bar (from the calendar look).</summary>
			public Infragistics.Win.UltraWinScrollBar.ScrollBarLook ScrollBarLook { get; set; }
		}

		/// <summary>The date the scroll bar's middle position stands for.</summary>
		internal DateTime FirstScrollDate
		{
			get { return this.firstScrollDate; }
			set { this.firstScrollDate = value; }
		}

		/// <summary>The number of weeks a small scroll moves.</summary>
		internal int ScrollChangeSmall { get { return 1; } }

		/// <summary>The number of weeks a large scroll moves.</summary>
		public virtual int ScrollChangeLarge { get { return 1; } set { } }

		/// <summary>The earliest date the scroll thumb may stand for.</summary>
		internal DateTime GetEarliestThumbDate()
		{
			return this.GetFirstVisibleDateInWeekFromDate(this.CalendarInfo.MinDate);
		}

		/// <summary>The latest date the scroll thumb may stand for.</summary>
		internal DateTime GetLatestThumbDate()
		{
			return this.GetFirstVisibleDateInWeekFromDate(this.CalendarInfo.MaxDate);
		}

		private void OnVerticalScrollBarScroll(object sender, ScrollEventArgs e)
		{
			this.OnInternalScroll(e);
		}

		private void OnVerticalScrollBarValueChanged(object sender, EventArgs e)
		{
			this.OnScrollValueChanged();
		}

		/// <summary>Sets up the scroll bar's range and position.</summary>
		protected virtual void InitializeScrollbar()
		{
		}

		/// <summary>Called when the scroll bar's value changed.</summary>
		protected virtual void OnScrollValueChanged()
		{
		}

		/// <summary>Handles a scroll of the scroll bar.</summary>
		protected virtual void OnInternalScroll(ScrollEventArgs args)
		{
		}

		/// <summary>Scrolls the view by a number of weeks; false if the scroll did not happen.</summary>
		protected internal virtual bool ScrollControl(int numberOfWeeks, bool backward, ScrollEventType scrollEventType, bool fireEvents)
		{
			return false;
		}

		/// <summary>True if the date may be scrolled to.</summary>
		protected virtual bool IsScrollDateWithinRange(DateTime date, bool backward)
		{
			return date >= this.CalendarInfo.MinDate && date <= this.CalendarInfo.MaxDate;
		}

		/// <summary>Scrolls on the mouse wheel: a week per notch.</summary>
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			int notches = e.Delta / 120;
			if (notches != 0)
				this.ScrollControl(Math.Abs(notches), notches > 0, notches > 0 ? ScrollEventType.SmallDecrement : ScrollEventType.SmallIncrement, true);
		}

		private static readonly object EventBeforeScroll = new object();
		private static readonly object EventAfterScroll = new object();

		/// <summary>Raised before the view scrolls; cancelable.</summary>
		public event BeforeScrollEventHandler BeforeScroll
		{
			add { this.Events.AddHandler(EventBeforeScroll, value); }
			remove { this.Events.RemoveHandler(EventBeforeScroll, value); }
		}

		/// <summary>Raised after the view scrolled.</summary>
		public event AfterScrollEventHandler AfterScroll
		{
			add { this.Events.AddHandler(EventAfterScroll, value); }
			remove { this.Events.RemoveHandler(EventAfterScroll, value); }
		}

		/// <summary>Raises BeforeScroll.</summary>
		protected virtual void OnBeforeScroll(BeforeScrollEventArgs e)
		{
			BeforeScrollEventHandler handler = this.Events[EventBeforeScroll] as BeforeScrollEventHandler;
			if (handler != null)
				handler(this, e);
		}

		/// <summary>Raises AfterScroll.</summary>
		protected virtual void OnAfterScroll(AfterScrollEventArgs e)
		{
			AfterScrollEventHandler handler = this.Events[EventAfterScroll] as AfterScrollEventHandler;
			if (handler != null)
				handler(this, e);
		}

		#endregion Scrolling

		#region Visible dates and layout

		/// <summary>The first visible day.</summary>
		[Browsable(false)]
		public virtual Day FirstVisibleDay { get { return this.CalendarInfo.GetDay(this.GetFirstVisibleDayAsDateTime(), true); } }

		/// <summary>The first visible date.</summary>
		internal virtual DateTime GetFirstVisibleDayAsDateTime() { return DateTime.Today; }

		/// <summary>The last visible date.</summary>
		internal virtual DateTime GetLastVisibleDayAsDateTime() { return this.GetFirstVisibleDayAsDateTime(); }

		/// <summary>The first date of the week row that holds the date.</summary>
		protected internal virtual DateTime GetFirstVisibleDateInWeekFromDate(DateTime date) { return date.Date; }

		/// <summary>The date part of a date and time.</summary>
		internal DateTime RemoveTime(DateTime date) { return date.Date; }

		/// <summary>The element that holds the month area(s).</summary>
		internal UIElement GetCalendarContainerElement()
		{
			return this.ControlUIElement;
		}

		/// <summary>The main element of the control.</summary>
		internal ControlUIElementBase GetControlUIElement()
		{
			return this.ControlUIElement;
		}

		/// <summary>The main element of the control.</summary>
		[Browsable(false)]
		public ControlUIElementBase UIElement { get { return this.ControlUIElement; } }

		/// <summary>The element that holds the month area(s) under a point.</summary>
		internal UIElement GetCalendarContainerElement(int x, int y)
		{
			return this.ControlUIElement;
		}

		/// <summary>The last date before the date whose day of the week is visible.</summary>
		internal DateTime GetPreviousVisibleDay(DateTime date)
		{
			for (int i = 1; i <= 7; i++)
			{
				DateTime previous = date.AddDays(-i);
				if (this.IsDayOfWeekVisible(previous.DayOfWeek))
					return previous;
			}
			return date.AddDays(-1);
		}

		/// <summary>The next date after the date whose day of the week is visible.</summary>
		internal DateTime GetNextVisibleDay(DateTime date)
		{
			for (int i = 1; i <= 7; i++)
			{
				DateTime next = date.AddDays(i);
				if (this.IsDayOfWeekVisible(next.DayOfWeek))
					return next;
			}
			return date.AddDays(1);
		}

		private MonthViewSingleEventManager eventManager;

		/// <summary>Turns the view's own events on and off.</summary>
		[Browsable(false)]
		public MonthViewSingleEventManager EventManager
		{
			get { return this.eventManager ?? (this.eventManager = new MonthViewSingleEventManager()); }
		}

		private UIElementBorderStyle borderStyle = UIElementBorderStyle.Default;

		/// <summary>The border style of the control.</summary>
		[DefaultValue(UIElementBorderStyle.Default)]
		public UIElementBorderStyle BorderStyle
		{
			get { return this.borderStyle; }
			set { this.borderStyle = value; this.DirtyControlChildElements(true); }
		}

		/// <summary>The size of a text in the control's font (the context is the element or object the text belongs to).</summary>
		internal Size MeasureString(string text, object context)
		{
			return TextRenderer.MeasureText(text ?? string.Empty, this.Font);
		}

		/// <summary>The size of a text in the control's font; a vertical text swaps width and height.</summary>
		internal Size MeasureString(string text, string cacheToken, Orientation orientation)
		{
			Size size = TextRenderer.MeasureText(text ?? string.Empty, this.Font);
			return orientation == Orientation.Vertical ? new Size(size.Height, size.Width) : size;
		}

		/// <summary>Shows the "click to add" prompt at the top of a day element's activity area.</summary>
		internal void AddClickToAddAppointmentUIElement(UIElement parentElement, bool invalidate)
		{
			Rectangle rect = this.GetClickToAddIndicatorRect(parentElement.RectInsideBorders);
			UltraScheduleControlBase.AddClickToAddAppointmentUIElement(parentElement, rect, false, invalidate);
		}

		/// <summary>Dirties the element tree so it is rebuilt on the next paint.</summary>
		protected virtual void DirtyControlChildElements(bool invalidate)
		{
			ControlUIElementBase element = this.ControlUIElement;
			if (element != null)
				element.DirtyChildElements(invalidate);
		}

		/// <summary>The type of the day elements.</summary>
		protected internal virtual Type DayUIElementType { get { return typeof(MonthViewSingle.DayUIElement); } }

		/// <summary>The type of the element that groups the days (a week row).</summary>
		internal virtual Type DayGroupingUIElementType { get { return typeof(WeekUIElement); } }

		/// <summary>True if appointments are shown grouped by owner (never in this view).</summary>
		internal bool IsAppointmentGroupingInEffect { get { return false; } }

		/// <summary>True if a horizontal scroll bar (for owners) is shown.</summary>
		internal bool ShouldDisplayHorizontalScrollBar { get { return false; } }

		/// <summary>Which days of a week row the view shows.</summary>
		internal virtual WeekDisplayMode WeekDisplayMode { get { return WeekDisplayMode.AllVisibleDays; } }

		/// <summary>Extra height added to the day number area.</summary>
		protected internal virtual int DayNumberHeightPadding { get { return 0; } }

		/// <summary>True if symbol characters (reminder, recurrence) are shown.</summary>
		internal virtual bool ShowSymbolCharacters { get { return true; } }

		/// <summary>The border padding around a day number.</summary>
		internal int GetDayNumberBorderPaddingConst() { return DayNumberBorderPadding; }

		/// <summary>The rectangle of a day of week header.</summary>
		protected internal virtual Rectangle GetGenericDayOfWeekHeaderRect() { return Rectangle.Empty; }

		/// <summary>The height the day of week headers need.</summary>
		protected internal virtual int GetRequiredDayOfWeekHeaderHeight() { return 0; }

		/// <summary>The width of the area left of the week rows (week numbers).</summary>
		protected internal virtual int GetPreWeekAreaWidth() { return 0; }

		/// <summary>The number of visible days of the week.</summary>
		internal int GetVisibleDayOfWeekCount()
		{
			int count = 0;
			foreach (System.DayOfWeek d in Enum.GetValues(typeof(System.DayOfWeek)))
				if (this.IsDayOfWeekVisible(d))
					count++;
			return count;
		}

		/// <summary>True if the day number of the date is drawn.</summary>
		internal bool DisplayDayNumber(DateTime date) { return true; }

		/// <summary>True if the activities of the date are drawn.</summary>
		internal bool DisplayActivityInDay(DateTime date) { return true; }

		/// <summary>Widens the activity date range (printing only).</summary>
		internal void AdjustActivityDateRange(ref DateTime start, ref DateTime end) { }

		/// <summary>True if the date is the calendar info's active day.</summary>
		internal bool IsDayActive(DateTime date)
		{
			return this.CalendarInfo.ActiveDay != null && this.CalendarInfo.ActiveDay.Date.Date == date.Date;
		}

		#endregion Visible dates and layout

		#region Activity sizes and appearances

		/// <summary>Which activities the view shows.</summary>
		[DefaultValue(ActivityDisplayStyleEnum.All)]
		public ActivityDisplayStyleEnum ActivityDisplayStyle
		{
			get { return this.activityDisplayStyle; }
			set { this.activityDisplayStyle = value; this.DirtyControlChildElements(true); }
		}

		/// <summary>Which activities show a tool tip.</summary>
		[DefaultValue(TipStyleActivity.All)]
		public TipStyleActivity TipStyleActivity
		{
			get { return this.tipStyleActivity; }
			set { this.tipStyleActivity = value; }
		}

		/// <summary>How the day headers show dates (Auto: the month view picks by size; the week view writes the
		/// longest date form that fits, as DayOfMonth does).</summary>
		[DefaultValue(DayDisplayStyleEnum.Auto)]
		public DayDisplayStyleEnum DayDisplayStyle
		{
			get { return this.dayDisplayStyle == DayDisplayStyleEnum.Auto && this is UltraWeekView ? DayDisplayStyleEnum.DayOfMonth : this.dayDisplayStyle; }
			set { this.dayDisplayStyle = value; this.DirtyControlChildElements(true); }
		}

		/// <summary>The border style of the day cells.</summary>
		[DefaultValue(UIElementBorderStyle.Default)]
		public UIElementBorderStyle BorderStyleDay
		{
			get { return this.borderStyleDay; }
			set { this.borderStyleDay = value; this.DirtyControlChildElements(true); }
		}

		/// <summary>The border style of the day cells, Solid for Default.</summary>
		internal UIElementBorderStyle BorderStyleDayResolved
		{
			get { return this.borderStyleDay == UIElementBorderStyle.Default ? UIElementBorderStyle.Solid : this.borderStyleDay; }
		}

		/// <summary>True to hide the indicator shown when a day has more activities than fit.</summary>
		[DefaultValue(false)]
		public bool HideMoreActivityIndicator
		{
			get { return this.hideMoreActivityIndicator; }
			set { this.hideMoreActivityIndicator = value; this.DirtyControlChildElements(true); }
		}

		/// <summary>Whether the "click to add" indicator is shown in a hovered day (Default: in the Office 2007 view style).</summary>
		[DefaultValue(DefaultableBoolean.Default)]
		public DefaultableBoolean ShowClickToAddIndicator
		{
			get { return this.showClickToAddIndicator; }
			set { this.showClickToAddIndicator = value; }
		}

		/// <summary>The appearance of the control's background (merged under the resolved colours).</summary>
		[Browsable(false)]
		public AppearanceBase Appearance
		{
			get { return this.appearance; }
			set { this.appearance = value; this.DirtyControlChildElements(true); }
		}

		/// <summary>The most owners shown side by side when the view groups by owner (0: no limit).</summary>
		[DefaultValue(0)]
		public int MaximumOwnersInView
		{
			get { return this.maximumOwnersInView; }
			set { this.maximumOwnersInView = Math.Max(0, value); this.DirtyControlChildElements(true); }
		}

		/// <summary>Resets MaximumOwnersInView to no limit.</summary>
		public void ResetMaximumOwnersInView()
		{
			this.MaximumOwnersInView = 0;
		}

		/// <summary>How more owners than fit are shown when the view groups by owner.</summary>
		[DefaultValue(OwnerNavigationStyle.Scrolling)]
		public OwnerNavigationStyle OwnerNavigationStyle
		{
			get { return this.ownerNavigationStyle; }
			set { this.ownerNavigationStyle = value; this.DirtyControlChildElements(true); }
		}

		/// <summary>Whether the owners' activities are shown together or each owner apart.</summary>
		[DefaultValue(OwnerDisplayStyle.Merged)]
		public OwnerDisplayStyle OwnerDisplayStyle
		{
			get { return this.ownerDisplayStyle; }
			set { this.ownerDisplayStyle = value; this.DirtyControlChildElements(true); }
		}

		/// <summary>
		/// Brings an owner into view. The stand-in lays out all visible owners at once, so a visible
		/// owner is always in view; the view is only redrawn.
		/// </summary>
		public void EnsureOwnerInView(Owner owner, bool scrollToTop)
		{
			if (owner != null && owner.Visible)
				this.DirtyControlChildElements(true);
		}

		/// <summary>How appointment times are written.</summary>
		[DefaultValue(TimeDisplayStyleEnum.StartAtTopOfCell)]
		public TimeDisplayStyleEnum TimeDisplayStyle
		{
			get { return this.timeDisplayStyle; }
			set { this.timeDisplayStyle = value; this.DirtyControlChildElements(true); }
		}

		/// <summary>True to write the end time of single-day appointments too.</summary>
		[DefaultValue(false)]
		public bool AppointmentEndTimeVisible
		{
			get { return this.appointmentEndTimeVisible; }
			set { this.appointmentEndTimeVisible = value; this.DirtyControlChildElements(true); }
		}

		/// <summary>True if an activity's text is drawn and edited through the control's own text editor (always here).</summary>
		internal bool IsDefaultEditorInUse(object activity)
		{
			return true;
		}

		/// <summary>True if the "click to add" indicator is shown.</summary>
		internal bool ShowClickToAddIndicatorResolved
		{
			get
			{
				if (this.IsPrint)
					return false;
				if (this.showClickToAddIndicator == DefaultableBoolean.Default)
					return this.ViewStyleResolved == ViewStyle.Office2007;
				return this.showClickToAddIndicator == DefaultableBoolean.True;
			}
		}

		/// <summary>The rectangle of the "click to add" indicator within a day's rectangle.</summary>
		internal Rectangle GetClickToAddIndicatorRect(Rectangle rect)
		{
			int height = Math.Min(rect.Height, this.GetAppointmentRectHeight(null));
			return new Rectangle(rect.X, rect.Y, rect.Width, height);
		}

		/// <summary>The gap between activities in a day.</summary>
		internal int VerticalActivityPadding { get { return 1; } }

		/// <summary>The gap between an activity and the day's sides.</summary>
		internal int HorizontalActivityPadding { get { return 2; } }

		/// <summary>The padding inside a holiday.</summary>
		internal int HolidayPadding { get { return 2; } }

		private int ActivityRowHeight
		{
			get { return this.Font.Height + 4; }
		}

		/// <summary>The height of an appointment's row.</summary>
		internal int GetAppointmentRectHeight(Appointment appointment) { return this.ActivityRowHeight; }

		/// <summary>The height of a holiday's row.</summary>
		internal int GetHolidayRectHeight(Holiday holiday) { return this.ActivityRowHeight; }

		/// <summary>The height of a note's row.</summary>
		internal int GetNoteRectHeight(Note note) { return this.ActivityRowHeight; }

		/// <summary>Resolves the appearance of a day of week header.</summary>
		protected internal virtual void ResolveDayOfWeekHeaderAppearance(ref DayOfWeek dayOfWeek, ref AppearanceData appData, ref AppearancePropFlags requestedProps, Owner owner)
		{
		}

		/// <summary>Resolves the appearance of a day cell.</summary>
		protected internal virtual void ResolveDayAppearance(DateTime date, ref AppearanceData appData, ref AppearancePropFlags requestedProps, Owner owner)
		{
		}

		/// <summary>Resolves the appearance of a selected day's header.</summary>
		protected internal virtual void ResolveSelectedDayHeaderAppearance(DateTime date, ref AppearanceData appData, ref AppearancePropFlags requestedProps)
		{
		}

		/// <summary>Resolves the appearance of a holiday: the holiday's own colours, else a light yellow.</summary>
		internal void ResolveHolidayAppearance(Holiday holiday, ref AppearanceData appData, ref AppearancePropFlags requestedProps)
		{
			if ((requestedProps & AppearancePropFlags.BackColor) != 0 && appData.BackColor.IsEmpty)
			{
				appData.BackColor = Color.LightYellow;
				requestedProps &= ~AppearancePropFlags.BackColor;
			}
			if ((requestedProps & AppearancePropFlags.ForeColor) != 0 && appData.ForeColor.IsEmpty)
			{
				appData.ForeColor = this.ForeColor;
				requestedProps &= ~AppearancePropFlags.ForeColor;
			}
			if ((requestedProps & AppearancePropFlags.BorderColor) != 0 && appData.BorderColor.IsEmpty)
			{
				appData.BorderColor = Color.DarkGoldenrod;
				requestedProps &= ~AppearancePropFlags.BorderColor;
			}
		}

		/// <summary>Resolves the control's general appearance for a role.</summary>
		internal void ResolveControlAppearanceHelper(ref AppearanceData appData, ref AppearancePropFlags requestedProps, UltraScheduleControlRoleBase role)
		{
			this.ResolveGeneralAppearance(ref appData, ref requestedProps);
			this.ResolveRemainingFontSettings(ref appData, ref requestedProps);
		}

		/// <summary>Fills what is left of the font, fore and back colour from the control.</summary>
		internal void ResolveRemainingFontSettings(ref AppearanceData appData, ref AppearancePropFlags requestedProps)
		{
			if ((requestedProps & AppearancePropFlags.ForeColor) != 0 && appData.ForeColor.IsEmpty)
			{
				appData.ForeColor = this.ForeColor;
				requestedProps &= ~AppearancePropFlags.ForeColor;
			}
		}

		/// <summary>The content alignment matching a horizontal and a vertical alignment.</summary>
		internal ContentAlignment ConvertHAlignVAlignToContentAlignment(HAlign hAlign, VAlign vAlign)
		{
			int col = hAlign == HAlign.Center ? 1 : hAlign == HAlign.Right ? 2 : 0;
			int row = vAlign == VAlign.Middle ? 1 : vAlign == VAlign.Bottom ? 2 : 0;
			return (ContentAlignment)(1 << (row * 4 + col));
		}

		/// <summary>Places an image element within its rectangle by the alignment (keeps the image's size).</summary>
		internal void AlignImageUIElement(ImageUIElement element, ContentAlignment alignment)
		{
			Image image = element.Image;
			if (image == null)
				return;
			Rectangle r = element.Rect;
			Size size = new Size(Math.Min(r.Width, image.Width), Math.Min(r.Height, image.Height));
			this.AlignRect(ref r, size, alignment);
			element.Rect = r;
		}

		/// <summary>Sets a text element's alignment (the font is the one it is drawn with).</summary>
		internal void AlignTextUIElement(TextUIElement element, Font font, ContentAlignment alignment)
		{
			this.AlignTextUIElement(element, alignment);
		}

		/// <summary>Sets a text element's alignment; the text fills its parent's inside.</summary>
		internal void AlignTextUIElement(TextUIElement element, ContentAlignment alignment)
		{
			if (element == null)
				return;
			if (element.Parent != null)
				element.Rect = element.Parent.RectInsideBorders;
			int v = (int)alignment;
			int bit = 0;
			while (v > 1) { v >>= 1; bit++; }
			element.TextHAlign = (bit % 4) == 1 ? HAlign.Center : (bit % 4) == 2 ? HAlign.Right : HAlign.Left;
			element.TextVAlign = (bit / 4) == 1 ? VAlign.Middle : (bit / 4) == 2 ? VAlign.Bottom : VAlign.Top;
		}

		private void AlignRect(ref Rectangle r, Size size, ContentAlignment alignment)
		{
			int v = (int)alignment;
			int bit = 0;
			while (v > 1) { v >>= 1; bit++; }
			int col = bit % 4, row = bit / 4;
			int x = col == 1 ? r.X + (r.Width - size.Width) / 2 : col == 2 ? r.Right - size.Width : r.X;
			int y = row == 1 ? r.Y + (r.Height - size.Height) / 2 : row == 2 ? r.Bottom - size.Height : r.Y;
			r = new Rectangle(x, y, size.Width, size.Height);
		}

		/// <summary>The border style cache of the view.</summary>
		internal abstract MonthViewSingleBaseBorderStyleCache BorderStyleCache { get; }

		#endregion Activity sizes and appearances

		#region Hit testing

		/// <summary>The day under a point in client coordinates, or null.</summary>
		public virtual Day GetDayFromPoint(int x, int y) { return null; }

		/// <summary>The week under a point in client coordinates, or null.</summary>
		public virtual Week GetWeekFromPoint(int x, int y) { return null; }

		/// <summary>The appointment under a point in client coordinates, or null.</summary>
		public virtual Appointment GetAppointmentFromPoint(int x, int y) { return null; }

		/// <summary>The holiday under a point in client coordinates, or null.</summary>
		public virtual Holiday GetHolidayFromPoint(int x, int y) { return null; }

		/// <summary>The note under a point in client coordinates, or null.</summary>
		public virtual Note GetNoteFromPoint(int x, int y) { return null; }

		/// <summary>The day of week under a point in client coordinates, or null.</summary>
		public virtual DayOfWeek GetDayOfWeekFromPoint(int x, int y) { return null; }

		/// <summary>The element showing an appointment, or null.</summary>
		protected virtual UIElement GetUIElementFromAppointment(Appointment appointment) { return null; }

		/// <summary>The element showing a holiday, or null.</summary>
		protected virtual UIElement GetUIElementFromHoliday(Holiday holiday) { return null; }

		/// <summary>The element showing a note, or null.</summary>
		protected virtual UIElement GetUIElementFromNote(Note note) { return null; }

		/// <summary>The element showing an appointment's time under a point, or null.</summary>
		protected virtual UIElement GetAppointmentTimeFromPoint(int x, int y) { return null; }

		/// <summary>The date of the day under a point in client coordinates, or null.</summary>
		public override DateTime? DateTimeFromPoint(Point point)
		{
			UIElement element = this.DateElementFromPoint(point);
			if (element == null && this.ControlUIElement != null)
			{
				// Over an activity that spans days: find the day element of the same week row at that x.
				UIElement hit = this.ControlUIElement.ElementFromPoint(point);
				UIElement week = hit != null ? hit.GetAncestor(this.DayGroupingUIElementType) : null;
				if (week != null)
				{
					foreach (UIElement child in week.ChildElements)
						if (child is IAccessibleDayUIElement && child.Rect.Left <= point.X && point.X < child.Rect.Right)
							return ((IAccessibleDayUIElement)child).Date;
				}
			}
			IAccessibleDayUIElement day = element as IAccessibleDayUIElement;
			if (day == null && element != null)
				day = element.GetAncestor(this.DayUIElementType) as IAccessibleDayUIElement;
			if (day != null)
				return day.Date;
			return null;
		}

		/// <summary>The owner under a point (the unassigned owner: this view does not group by owner).</summary>
		internal Owner OwnerFromPoint(Point point)
		{
			return this.CalendarInfo.Owners.UnassignedOwner;
		}

		/// <summary>Fires the WeekHeaderClicked event; true if it was fired.</summary>
		protected internal virtual bool FireWeekHeaderClickedEvent(Week week) { return false; }

		#endregion Hit testing

		#region Accessibility helpers

		/// <summary>Notifies accessibility clients of an event of the control.</summary>
		internal void AccessibilityNotifyClientsInternal(AccessibleEvents accEvent, int childID)
		{
			this.AccessibilityNotifyClients(accEvent, childID);
		}

		/// <summary>Creates the accessible object of a part of the control.</summary>
		protected internal virtual AccessibleObject CreateAccessibilityInstance(params object[] relatedObjects)
		{
			return null;
		}

		/// <summary>Moves from one activity element of a day to the next or previous one.</summary>
		internal static AccessibleObject NavigateActivities(IAccessibleDayUIElement day, UIElement activityUIElement, AccessibleNavigation navdir)
		{
			ArrayList list = GetAccessibleActivityUIElements(day);
			int index = list.IndexOf(activityUIElement);
			switch (navdir)
			{
				case AccessibleNavigation.Next:
				case AccessibleNavigation.Down:
					index++;
					break;
				case AccessibleNavigation.Previous:
				case AccessibleNavigation.Up:
					index--;
					break;
				case AccessibleNavigation.FirstChild:
					index = 0;
					break;
				case AccessibleNavigation.LastChild:
					index = list.Count - 1;
					break;
				default:
					return null;
			}
			if (index < 0 || index >= list.Count)
				return null;
			return ((UIElement)list[index]).AccessibilityInstance;
		}

		/// <summary>The activity elements shown in a day, in layout order.</summary>
		internal static ArrayList GetAccessibleActivityUIElements(IAccessibleDayUIElement day)
		{
			ArrayList list = new ArrayList();
			UIElement dayElement = day.DayUIElement;
			if (dayElement == null)
				return list;
			CollectActivityElements(dayElement, list);
			UIElement multi = day.MultiDayActivityContainingUIElement;
			if (multi != null)
			{
				foreach (UIElement child in multi.ChildElements)
				{
					if ((child is MultiDayAppointmentUIElement || child is MultiDayHolidayUIElement)
						&& child.Rect.Left < dayElement.Rect.Right && child.Rect.Right > dayElement.Rect.Left)
						list.Add(child);
				}
			}
			return list;
		}

		private static void CollectActivityElements(UIElement element, ArrayList list)
		{
			if (!element.HasChildElements)
				return;
			foreach (UIElement child in element.ChildElements)
			{
				if (child is SingleDayAppointmentUIElement || child is SingleDayHolidayUIElement || child is NoteUIElement)
					list.Add(child);
				else
					CollectActivityElements(child, list);
			}
		}

		/// <summary>The accessible object of the day that is offset days from the date, within a month area.</summary>
		internal AccessibleObject GetRelativeDayAccessibleObject(UIElement monthArea, DateTime date, int offset)
		{
			UIElement day = monthArea.GetDescendant(this.DayUIElementType, this.CalendarInfo.GetDay(date.AddDays(offset), true));
			return day != null ? day.AccessibilityInstance : null;
		}

		/// <summary>The accessible object of the month and week views.</summary>
		public class MonthViewSingleAccessibleObjectBase : UltraControlAccessibleObject
		{
			/// <summary>Creates the accessible object of the control.</summary>
			public MonthViewSingleAccessibleObjectBase(UltraMonthViewSingleBase control) : base(control)
			{
			}

			/// <summary>An accessible object for a point that ordinary hit testing does not find, or null.</summary>
			internal virtual AccessibleObject HitTestSpecial(int x, int y)
			{
				return null;
			}

			/// <summary>The accessible object at a point in screen coordinates.</summary>
			public override AccessibleObject HitTest(int x, int y)
			{
				AccessibleObject special = this.HitTestSpecial(x, y);
				if (special != null)
					return special;
				UltraMonthViewSingleBase control = this.Owner as UltraMonthViewSingleBase;
				if (control != null && control.ControlUIElement != null)
				{
					UIElement element = control.ControlUIElement.ElementFromPoint(control.PointToClient(new Point(x, y)));
					while (element != null && !element.IsAccessibleElement)
						element = element.Parent;
					if (element != null)
						return element.AccessibilityInstance;
				}
				return base.HitTest(x, y);
			}
		}

		/// <summary>The accessible object of the activities of the month and week views.</summary>
		public class MonthViewSingleBaseActivitiesAccessibleObjectBase : AccessibleObject
		{
			private UltraMonthViewSingleBase control;

			/// <summary>Creates the accessible object for the control.</summary>
			public MonthViewSingleBaseActivitiesAccessibleObjectBase(UltraMonthViewSingleBase control)
			{
				this.control = control;
			}

			/// <summary>The control.</summary>
			public UltraMonthViewSingleBase Control { get { return this.control; } }

			/// <summary>The name.</summary>
			public override string Name { get { return "Activities"; } set { } }

			/// <summary>The role.</summary>
			public override AccessibleRole Role { get { return AccessibleRole.List; } }

			/// <summary>The parent: the control's accessible object.</summary>
			public override AccessibleObject Parent { get { return this.control.AccessibilityObject; } }
		}

		/// <summary>The accessible object of a day cell.</summary>
		public class DayAccessibleObjectBase : AccessibleObjectWrapper
		{
			private IAccessibleDayUIElement dayUIElement;

			/// <summary>Creates the accessible object of a day element.</summary>
			internal DayAccessibleObjectBase(IAccessibleDayUIElement dayUIElement)
			{
				this.dayUIElement = dayUIElement;
			}

			/// <summary>The day element.</summary>
			internal IAccessibleDayUIElement DayUIElement { get { return this.dayUIElement; } }

			/// <summary>The day cell's bounds on the screen.</summary>
			public override Rectangle Bounds
			{
				get
				{
					UIElement element = this.dayUIElement.DayUIElement;
					Control control = element != null ? element.Control : null;
					return control != null && control.IsHandleCreated ? control.RectangleToScreen(element.Rect) : Rectangle.Empty;
				}
			}

			/// <summary>The accessible object of the control.</summary>
			public override AccessibleObject Parent
			{
				get
				{
					UIElement element = this.dayUIElement.DayUIElement;
					Control control = element != null ? element.Control : null;
					return control != null ? control.AccessibilityObject : null;
				}
			}

			/// <summary>Selected when the day is selected.</summary>
			public override AccessibleStates State
			{
				get
				{
					Day day = this.dayUIElement.Day;
					AccessibleStates state = AccessibleStates.Selectable | AccessibleStates.Focusable;
					if (day != null && day.Selected)
						state |= AccessibleStates.Selected;
					return state;
				}
			}

			/// <summary>The date of the day.</summary>
			public override string Name
			{
				get { return this.dayUIElement.Date.ToLongDateString(); }
				set { }
			}

			/// <summary>The role.</summary>
			public override AccessibleRole Role { get { return AccessibleRole.Cell; } }

			/// <summary>Navigates among the day's activities or to a sibling day.</summary>
			public override AccessibleObject Navigate(AccessibleNavigation navdir)
			{
				if (navdir == AccessibleNavigation.FirstChild || navdir == AccessibleNavigation.LastChild)
				{
					ArrayList list = this.dayUIElement.GetAccessibleActivityUIElements();
					if (list.Count == 0)
						return null;
					UIElement e = (UIElement)list[navdir == AccessibleNavigation.FirstChild ? 0 : list.Count - 1];
					return e.AccessibilityInstance;
				}
				return base.Navigate(navdir);
			}
		}

		/// <summary>The border style settings cache of the month and week views.</summary>
		internal class MonthViewSingleBaseBorderStyleCache
		{
			internal UIElementBorderStyle borderStyleDayHeader = UIElementBorderStyle.Default;
			internal DefaultableBoolean isBorderStyleDayHeaderSet = DefaultableBoolean.Default;
		}

		/// <summary>The border style settings cache of the month view.</summary>
		internal class MonthViewSingleBorderStyleCache : MonthViewSingleBaseBorderStyleCache
		{
			internal UIElementBorderStyle borderStyleDayOfWeekHeader = UIElementBorderStyle.Default;
			internal UIElementBorderStyle borderStyleWeekHeader = UIElementBorderStyle.Default;
		}

		/// <summary>The border style settings cache of the week view.</summary>
		internal class WeekViewBorderStyleCache : MonthViewSingleBaseBorderStyleCache
		{
		}

		#endregion Accessibility helpers

		#region Calendar info

		/// <summary>Hooks the calendar info's change notifications.</summary>
		protected override void OnCalendarInfoAttach(UltraCalendarInfo newInfo, UltraCalendarInfo oldInfo)
		{
			if (this.calendarInfoChangedHandler == null)
				this.calendarInfoChangedHandler = new CalendarInfoChangedEventHandler(this.OnCalendarInfoChangedHandler);
			if (this.hookedCalendarInfo != null)
				this.hookedCalendarInfo.CalendarInfoChanged -= this.calendarInfoChangedHandler;
			this.hookedCalendarInfo = newInfo;
			if (newInfo != null)
				newInfo.CalendarInfoChanged += this.calendarInfoChangedHandler;
			base.OnCalendarInfoAttach(newInfo, oldInfo);
			if (this.ControlUIElement != null)
				this.DirtyControlChildElements(true);
		}

		private void OnCalendarInfoChangedHandler(object sender, CalendarInfoChangedEventArgs e)
		{
			if (this.IsDisposed || this.isDisposing)
				return;
			this.OnCalendarInfoChanged(e);
			if (this.ControlUIElement == null || e.PropChangeInfo == null || !(e.PropChangeInfo.PropId is PropertyIds))
				return;
			// The elements of the activities whose selection changed are redrawn.
			switch ((PropertyIds)e.PropChangeInfo.PropId)
			{
				case PropertyIds.SelectedAppointments:
					this.OnSelectedActivitiesChanged(this.CalendarInfo.SelectedAppointments);
					break;
				case PropertyIds.SelectedNotes:
					this.OnSelectedActivitiesChanged(this.CalendarInfo.SelectedNotes);
					break;
				case PropertyIds.SelectedHolidays:
					this.OnSelectedActivitiesChanged(this.CalendarInfo.SelectedHolidays);
					break;
			}
		}

		/// <summary>Called when the calendar info changed: the elements are rebuilt.</summary>
		protected virtual void OnCalendarInfoChanged(CalendarInfoChangedEventArgs args)
		{
			this.DirtyControlChildElements(true);
		}

		/// <summary>Called when the selected activities changed.</summary>
		internal virtual void OnSelectedActivitiesChanged(SelectedActivitiesCollectionBase selectedActivities)
		{
			this.DirtyControlChildElements(true);
		}

		/// <summary>Unhooks the calendar info.</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.editDelayTimer != null)
			{
				this.editDelayTimer.Dispose();
				this.editDelayTimer = null;
			}
			if (disposing && this.hookedCalendarInfo != null && this.calendarInfoChangedHandler != null)
			{
				this.hookedCalendarInfo.CalendarInfoChanged -= this.calendarInfoChangedHandler;
				this.hookedCalendarInfo = null;
			}
			base.Dispose(disposing);
		}

		#endregion Calendar info

		#region Events

		private static readonly object EventBeforeAppointmentEdit = new object();
		private static readonly object EventAfterAppointmentEdit = new object();
		private static readonly object EventBeforeNoteEdit = new object();
		private static readonly object EventMoreActivityIndicatorClicked = new object();

		/// <summary>Raised before an appointment's subject is edited in place; cancelable.</summary>
		public event BeforeAppointmentEditEventHandler BeforeAppointmentEdit
		{
			add { this.Events.AddHandler(EventBeforeAppointmentEdit, value); }
			remove { this.Events.RemoveHandler(EventBeforeAppointmentEdit, value); }
		}

		/// <summary>Raised after an appointment's subject was edited in place.</summary>
		public event AfterAppointmentEditEventHandler AfterAppointmentEdit
		{
			add { this.Events.AddHandler(EventAfterAppointmentEdit, value); }
			remove { this.Events.RemoveHandler(EventAfterAppointmentEdit, value); }
		}

		/// <summary>Raised before a note is edited in place; cancelable.</summary>
		public event BeforeNoteEditEventHandler BeforeNoteEdit
		{
			add { this.Events.AddHandler(EventBeforeNoteEdit, value); }
			remove { this.Events.RemoveHandler(EventBeforeNoteEdit, value); }
		}

		/// <summary>Raised when the indicator of a day with more activities than fit is clicked.</summary>
		public event MoreActivityIndicatorClickedEventHandler MoreActivityIndicatorClicked
		{
			add { this.Events.AddHandler(EventMoreActivityIndicatorClicked, value); }
			remove { this.Events.RemoveHandler(EventMoreActivityIndicatorClicked, value); }
		}

		/// <summary>Raises MoreActivityIndicatorClicked for a day.</summary>
		internal void OnMoreActivityIndicatorClicked(DateTime date)
		{
			MoreActivityIndicatorClickedEventHandler handler = this.Events[EventMoreActivityIndicatorClicked] as MoreActivityIndicatorClickedEventHandler;
			if (handler != null)
				handler(this, new MoreActivityIndicatorClickedEventArgs(this.CalendarInfo.GetDay(date, true)));
		}

		#endregion Events

		#region Mouse: selection, double click and dragging

		/// <summary>True while an appointment is resized with the mouse.</summary>
		internal bool IsResizingActivity
		{
			get { return this.isResizingActivity; }
			set { this.isResizingActivity = value; }
		}

		/// <summary>True while an activity is resized or appointments are dragged.</summary>
		protected internal override bool IsDraggingOrResizingActivity
		{
			get { return this.isResizingActivity || this.isDraggingAppointments; }
		}

		/// <summary>Selects or unselects an appointment being resized as the resizing handlers asked.</summary>
		internal void SelectOnAppointmentResizingHelper(Appointment appointment, AppointmentResizeSelectionAction action)
		{
			switch (action)
			{
				case AppointmentResizeSelectionAction.SelectAppointment:
					((ISelectionManager)this).SelectItem(appointment, false);
					break;
				case AppointmentResizeSelectionAction.SelectOnlyAppointment:
					((ISelectionManager)this).SelectItem(appointment, true);
					break;
				case AppointmentResizeSelectionAction.UnselectAppointment:
					((ISelectionManager)this).UnselectItem(appointment, false);
					break;
			}
		}

		private static ISelectableItem ActivityAt(UIElement element)
		{
			for (UIElement e = element; e != null; e = e.Parent)
			{
				object context = e.PrimaryContext;
				if (context is Appointment || context is Note || context is Holiday)
					return (ISelectableItem)context;
			}
			return null;
		}

		/// <summary>Selects the activity or day under the mouse and prepares a drag of appointments.</summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (this.EditorInfoProvider != null && this.activityInEditMode != null)
				this.ExitEditMode(false, true);
			if (!this.Focused && this.CanFocus)
				this.Focus();

			base.OnMouseDown(e);

			if (this.isResizingActivity || this.ControlUIElement == null)
				return;

			UIElement element = this.ControlUIElement.ElementFromPoint(e.Location);
			if (element == null || element is MoreActivityIndicatorUIElement || element.GetAncestor(typeof(MoreActivityIndicatorUIElement)) != null)
				return;

			ISelectableItem activity = ActivityAt(element);
			bool control = (Control.ModifierKeys & Keys.Control) != 0;
			if (activity != null)
			{
				if (e.Button == MouseButtons.Left || !activity.IsSelected)
				{
					if (control && activity.IsSelected && e.Button == MouseButtons.Left)
						((ISelectionManager)this).UnselectItem(activity, false);
					else if (!activity.IsSelected || e.Button == MouseButtons.Left && !control && e.Clicks == 1 && false)
						((ISelectionManager)this).SelectItem(activity, !control);
				}
				this.pivotItem = activity;
				if (e.Button == MouseButtons.Left && activity is Appointment && e.Clicks == 1)
				{
					DateTime? date = this.DateTimeFromPoint(e.Location);
					if (date.HasValue)
					{
						this.dragCandidate = (Appointment)activity;
						this.dragStartPoint = e.Location;
						this.dragStartDate = date.Value.Date;
						this.dragLastDate = this.dragStartDate;
						this.Capture = true;
					}
				}
				return;
			}

			DateTime? day = this.DateTimeFromPoint(e.Location);
			if (day.HasValue)
			{
				this.CalendarInfo.SelectedAppointments.Clear();
				this.CalendarInfo.SelectedNotes.Clear();
				this.CalendarInfo.SelectedHolidays.Clear();
				bool shift = (Control.ModifierKeys & Keys.Shift) != 0;
				Day d = this.CalendarInfo.GetDay(day.Value, true);
				if (shift && this.CalendarInfo.ActiveDay != null)
				{
					DateTime a = this.CalendarInfo.ActiveDay.Date, b = day.Value.Date;
					this.CalendarInfo.SelectedDateRanges.Clear();
					this.CalendarInfo.SelectedDateRanges.Add(a < b ? a : b, a < b ? b : a);
				}
				else if (e.Button == MouseButtons.Left || !this.IsDateSelected(day.Value))
				{
					this.CalendarInfo.ActiveDay = d;
					this.CalendarInfo.SelectedDateRanges.Clear();
					this.CalendarInfo.SelectedDateRanges.Add(day.Value.Date);
				}
				this.pivotItem = d;
				this.DirtyControlChildElements(true);
			}
		}

		private static readonly object EventMouseEnterElement = new object();
		private static readonly object EventMouseLeaveElement = new object();
		private UIElement lastElementEntered;

		/// <summary>Raised when the mouse enters an element (the innermost element under the mouse).</summary>
		public event UIElementEventHandler MouseEnterElement
		{
			add { this.Events.AddHandler(EventMouseEnterElement, value); }
			remove { this.Events.RemoveHandler(EventMouseEnterElement, value); }
		}

		/// <summary>Raised when the mouse leaves the element it entered.</summary>
		public event UIElementEventHandler MouseLeaveElement
		{
			add { this.Events.AddHandler(EventMouseLeaveElement, value); }
			remove { this.Events.RemoveHandler(EventMouseLeaveElement, value); }
		}

		/// <summary>Raises MouseLeaveElement for the element last entered and MouseEnterElement for the element now under the mouse, when they differ.</summary>
		private void UpdateElementEntered(UIElement element)
		{
			if (element == this.lastElementEntered)
				return;
			UIElement old = this.lastElementEntered;
			this.lastElementEntered = element;
			if (old != null)
			{
				UIElementEventHandler leave = this.Events[EventMouseLeaveElement] as UIElementEventHandler;
				if (leave != null)
					leave(this, new UIElementEventArgs(old));
			}
			if (element != null)
			{
				UIElementEventHandler enter = this.Events[EventMouseEnterElement] as UIElementEventHandler;
				if (enter != null)
					enter(this, new UIElementEventArgs(element));
			}
		}

		/// <summary>The mouse left the control: MouseLeaveElement for the element last entered.</summary>
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			this.UpdateElementEntered(null);
		}

		/// <summary>Drags the appointment under the mouse to the day under the mouse.</summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (this.ControlUIElement != null && this.dragCandidate == null)
				this.UpdateElementEntered(this.ControlUIElement.ElementFromPoint(e.Location));
			if (this.dragCandidate == null || (e.Button & MouseButtons.Left) == 0)
				return;

			if (!this.isDraggingAppointments)
			{
				Size drag = SystemInformation.DragSize;
				if (Math.Abs(e.X - this.dragStartPoint.X) < drag.Width && Math.Abs(e.Y - this.dragStartPoint.Y) < drag.Height)
					return;
				List<Appointment> list = new List<Appointment>();
				foreach (Appointment a in this.CalendarInfo.SelectedAppointments)
					list.Add(a);
				if (!list.Contains(this.dragCandidate))
					list.Add(this.dragCandidate);
				this.draggedAppointments = list.ToArray();
				this.draggedStarts = new DateTime[this.draggedAppointments.Length];
				for (int i = 0; i < this.draggedAppointments.Length; i++)
					this.draggedStarts[i] = this.draggedAppointments[i].StartDateTime;
				AppointmentsDraggingEventArgs begin = new AppointmentsDraggingEventArgs(AppointmentDragPhase.Beginning,
					ReadOnlyAppointmentsCollection.FromList(this.draggedAppointments), this.dragStartDate, this.dragStartDate,
					this.dragCandidate.Owner, this.dragCandidate.Owner, Control.ModifierKeys);
				this.FireEvent(ControlWithActivityBaseEventIds.AppointmentsDragging, begin);
				if (begin.Cancel)
				{
					this.EndAppointmentDrag(true);
					return;
				}
				this.isDraggingAppointments = true;
			}

			DateTime? date = this.DateTimeFromPoint(e.Location);
			if (!date.HasValue || date.Value.Date == this.dragLastDate)
				return;
			AppointmentsDraggingEventArgs moving = new AppointmentsDraggingEventArgs(AppointmentDragPhase.Moving,
				ReadOnlyAppointmentsCollection.FromList(this.draggedAppointments), this.dragStartDate, date.Value.Date,
				this.dragCandidate.Owner, this.dragCandidate.Owner, Control.ModifierKeys);
			this.FireEvent(ControlWithActivityBaseEventIds.AppointmentsDragging, moving);
			if (moving.Cancel)
				return;
			this.dragLastDate = date.Value.Date;
			TimeSpan offset = this.dragLastDate - this.dragStartDate;
			for (int i = 0; i < this.draggedAppointments.Length; i++)
				this.MoveAppointment(this.draggedAppointments[i], this.draggedStarts[i] + offset);
			this.DirtyControlChildElements(true);
		}

		private void MoveAppointment(Appointment appointment, DateTime newStart)
		{
			TimeSpan duration = appointment.EndDateTime - appointment.StartDateTime;
			if (newStart > appointment.StartDateTime)
			{
				appointment.EndDateTime = newStart + duration;
				appointment.StartDateTime = newStart;
			}
			else
			{
				appointment.StartDateTime = newStart;
				appointment.EndDateTime = newStart + duration;
			}
		}

		/// <summary>Ends a drag of appointments (they are dropped on the day under the mouse); a click on an
		/// appointment that was already selected starts in-place editing once no double click follows.</summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			Appointment candidate = this.dragCandidate;
			bool dragged = this.isDraggingAppointments;
			if (candidate != null)
				this.EndAppointmentDrag(false);
			if (candidate != null && !dragged && e.Button == MouseButtons.Left && e.Clicks == 1
				&& this.LastSelectedActivityToReceiveMouseDown == candidate && (Control.ModifierKeys & (Keys.Control | Keys.Shift)) == 0)
			{
				this.pendingEditActivity = candidate;
				if (this.editDelayTimer == null)
				{
					this.editDelayTimer = new Timer();
					this.editDelayTimer.Tick += new EventHandler(this.OnEditDelayTimerTick);
				}
				this.editDelayTimer.Interval = Math.Max(1, SystemInformation.DoubleClickTime);
				this.editDelayTimer.Start();
			}
		}

		private Timer editDelayTimer;
		private IEditableActivity pendingEditActivity;

		private void OnEditDelayTimerTick(object sender, EventArgs e)
		{
			this.editDelayTimer.Stop();
			IEditableActivity activity = this.pendingEditActivity;
			this.pendingEditActivity = null;
			if (activity != null && !this.IsDisposed && ((ISelectableItem)activity).IsSelected)
				this.EnterEditModeOnActivity(activity, null);
		}

		private void CancelPendingEdit()
		{
			this.pendingEditActivity = null;
			if (this.editDelayTimer != null)
				this.editDelayTimer.Stop();
		}

		/// <summary>A lost capture cancels a drag of appointments.</summary>
		protected override void OnMouseCaptureChanged(EventArgs e)
		{
			base.OnMouseCaptureChanged(e);
			if (this.isDraggingAppointments && !this.Capture)
				this.EndAppointmentDrag(true);
		}

		private void EndAppointmentDrag(bool cancel)
		{
			Appointment[] appointments = this.draggedAppointments;
			bool wasDragging = this.isDraggingAppointments;
			Appointment candidate = this.dragCandidate;
			this.dragCandidate = null;
			this.isDraggingAppointments = false;
			this.draggedAppointments = null;
			if (this.Capture)
				this.Capture = false;
			if (!wasDragging || appointments == null)
				return;

			if (!cancel)
			{
				AppointmentsDraggingEventArgs ending = new AppointmentsDraggingEventArgs(AppointmentDragPhase.Ending,
					ReadOnlyAppointmentsCollection.FromList(appointments), this.dragStartDate, this.dragLastDate,
					candidate.Owner, candidate.Owner, Control.ModifierKeys);
				this.FireEvent(ControlWithActivityBaseEventIds.AppointmentsDragging, ending);
				cancel = ending.Cancel;
			}
			if (cancel)
			{
				for (int i = 0; i < appointments.Length; i++)
					this.MoveAppointment(appointments[i], this.draggedStarts[i]);
			}
			else if (this.dragLastDate != this.dragStartDate)
			{
				this.FireEvent(ControlWithActivityBaseEventIds.AppointmentsDragDrop, new AppointmentsDragDropEventArgs(
					ReadOnlyAppointmentsCollection.FromList(appointments), ReadOnlyAppointmentsCollection.FromList(new Appointment[0]),
					candidate.Owner, candidate.Owner, false));
			}
			this.draggedStarts = null;
			this.DirtyControlChildElements(true);
		}

		/// <summary>A double click on an activity edits it (the appointment dialog when AutoAppointmentDialog is on); on an empty day it adds an appointment.</summary>
		protected override void OnDoubleClick(EventArgs e)
		{
			this.CancelPendingEdit();
			base.OnDoubleClick(e);
			if (this.ControlUIElement == null || this.isResizingActivity)
				return;
			Point point = this.PointToClient(Control.MousePosition);
			UIElement element = this.ControlUIElement.ElementFromPoint(point);
			if (element == null || element.GetAncestor(typeof(MoreActivityIndicatorUIElement)) != null || element is MoreActivityIndicatorUIElement)
				return;
			ISelectableItem activity = ActivityAt(element);
			if (activity != null)
			{
				this.OnActivityDoubleClick(activity as IEditableActivity);
				return;
			}
			if (this.DateTimeFromPoint(point).HasValue && this.AutoAppointmentDialog)
				this.AddNewAppointmentForSelectedDays();
		}

		/// <summary>True if double clicks and the Enter key show the appointment dialog.</summary>
		[DefaultValue(true)]
		public bool AutoAppointmentDialog
		{
			get { return this.autoAppointmentDialog; }
			set { this.autoAppointmentDialog = value; }
		}

		/// <summary>Shows the appointment dialog for the selected days (a new appointment).</summary>
		internal void AddNewAppointmentForSelectedDays()
		{
			this.DisplayAppointmentDialog();
		}

		/// <summary>Shows the calendar info's appointment dialog for a new appointment on the active day.</summary>
		internal void DisplayAppointmentDialog()
		{
			if (!this.AutoAppointmentDialog)
				return;
			DateTime date = this.CalendarInfo.ActiveDay != null ? this.CalendarInfo.ActiveDay.Date : DateTime.Today;
			// The calendar info's new-appointment form: the dialog event tells it is a new appointment.
			this.CalendarInfo.DisplayAppointmentDialog(date, date.AddDays(1), true);
		}

		/// <summary>Edits an activity: in place when inPlace is true, else through the appointment dialog.</summary>
		internal void EditActivity(ISelectableItem item, bool inPlace)
		{
			Appointment appointment = item as Appointment;
			if (inPlace || appointment == null)
			{
				IEditableActivity editable = item as IEditableActivity;
				if (editable != null)
				{
					UIElement element = item is Appointment ? this.GetUIElementFromAppointment((Appointment)item)
						: item is Note ? this.GetUIElementFromNote((Note)item) : null;
					this.EnterEditModeOnActivity(editable, element as EmbeddableUIElementBase);
				}
				return;
			}
			if (this.AutoAppointmentDialog)
				this.CalendarInfo.DisplayAppointmentDialog(appointment);
		}

		/// <summary>Deletes the selected activities (appointments and notes) from the calendar info.</summary>
		internal void RemoveSelectedActivities()
		{
			List<Appointment> appointments = new List<Appointment>();
			foreach (Appointment a in this.CalendarInfo.SelectedAppointments)
				appointments.Add(a);
			List<Note> notes = new List<Note>();
			foreach (Note n in this.CalendarInfo.SelectedNotes)
				notes.Add(n);
			foreach (Appointment a in appointments)
			{
				if (a.LockedResolved)
					continue;
				// An occurrence is not in the collection: the calendar asks which to delete.
				if (a.RecurringAppointmentRoot != null)
					this.CalendarInfo.DeleteRecurringAppointment(a);
				else
					this.CalendarInfo.Appointments.Remove(a);
			}
			foreach (Note n in notes)
				this.CalendarInfo.Notes.Remove(n);
			this.DirtyControlChildElements(true);
		}

		/// <summary>Forgets the activity pivot of keyboard selection.</summary>
		internal void ResetSelectionStrategyActivity()
		{
			if (!(this.pivotItem is Day))
				this.pivotItem = null;
		}

		/// <summary>Forgets the day pivot of keyboard selection.</summary>
		internal void ResetSelectionStrategyDay()
		{
			if (this.pivotItem is Day)
				this.pivotItem = null;
		}

		/// <summary>The selection manager of the control (the control itself).</summary>
		internal ISelectionManager GetSelectionManager()
		{
			return this;
		}

		/// <summary>Called when the mouse hovers a day: shows the tool tip of the activity under the mouse (none here).</summary>
		internal void OnDayUIElementMouseHover(UIElement dayElement, Point point)
		{
		}

		/// <summary>Called when the mouse leaves a day.</summary>
		internal void OnDayUIElementMouseLeave(UIElement dayElement)
		{
			if (this.clickToAddAppointment != null && !this.clickToAddAppointmentModified)
				this.DirtyControlChildElements(true);
		}

		#endregion Mouse: selection, double click and dragging

		#region Keyboard

		/// <summary>True if the key is mapped to an action in the current state.</summary>
		protected internal virtual bool IsKeyMapped(Keys keyData)
		{
			return false;
		}

		/// <summary>Arrow keys and the other mapped keys are input keys of the control.</summary>
		protected override bool IsInputKey(Keys keyData)
		{
			if (this.IsKeyMapped(keyData))
				return true;
			return base.IsInputKey(keyData);
		}

		/// <summary>Performs the mapped action of a key (after the KeyDown handlers).</summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.Handled || this.activityInEditMode != null)
				return;
			if (e.KeyCode == Keys.Delete && (this.CalendarInfo.SelectedAppointments.Count > 0 || this.CalendarInfo.SelectedNotes.Count > 0))
			{
				this.RemoveSelectedActivities();
				e.Handled = true;
				return;
			}
			KeyActionMappingsBase mappings = this.GetKeyActionMappings();
			if (mappings == null)
				return;
			bool shift = (e.Modifiers & Keys.Shift) != 0;
			bool control = (e.Modifiers & Keys.Control) != 0;
			foreach (KeyActionMappingBase mapping in mappings.GetActionMappings(e.KeyCode, this.GetCurrentState(), KeyActionMappingsBase.GetSpecialKeys(e.KeyData)))
			{
				Enum action = mapping.ActionCode as Enum;
				if (action != null && this.PerformKeyActionOfView(action, shift, control))
				{
					e.Handled = true;
					break;
				}
			}
		}

		/// <summary>Performs a key action through the view's own PerformKeyAction; true if it was done.</summary>
		private bool PerformKeyActionOfView(Enum actionCode, bool shift, bool control)
		{
			UltraMonthViewSingle monthView = this as UltraMonthViewSingle;
			if (monthView != null)
				return monthView.PerformKeyAction(actionCode, shift, control);
			UltraWeekView weekView = this as UltraWeekView;
			if (weekView != null)
				return weekView.PerformKeyAction(actionCode, shift, control);
			return false;
		}

		#endregion Keyboard

		#region In-place editing (IEmbeddableEditorOwner)

		/// <summary>The editor owner the embeddable editors draw activity text through.</summary>
		internal EmbeddableEditorOwnerBase EmbeddableEditorOwner
		{
			get
			{
				if (this.editorOwner == null)
					this.editorOwner = new ActivityEditorOwner(this);
				return this.editorOwner;
			}
		}

		/// <summary>True if the edit elements (caret, text box) of the activity's editor are shown.</summary>
		internal bool ShouldIncludeEditElements(Appointment appointment)
		{
			return this.activityInEditMode == (IEditableActivity)appointment;
		}

		/// <summary>True if the activity is edited in place.</summary>
		internal bool IsActivityInEditMode(Appointment appointment)
		{
			return appointment != null && this.activityInEditMode == (IEditableActivity)appointment;
		}

		string IEmbeddableEditorOwner.GetActivityText(IEditableActivity activity)
		{
			return ActivityText(activity);
		}

		private static string ActivityText(object activity)
		{
			Appointment a = activity as Appointment;
			if (a != null)
				return a.Subject ?? string.Empty;
			Note n = activity as Note;
			if (n != null)
				return n.Description ?? string.Empty;
			Holiday h = activity as Holiday;
			if (h != null)
				return h.Name ?? string.Empty;
			return string.Empty;
		}

		void IEmbeddableEditorOwner.ResolveEditAppearance(IEditableActivity activity, bool isInEditMode, ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			if (isInEditMode && (requestedProps & AppearancePropFlags.BackColor) != 0)
			{
				appearance.BackColor = SystemColors.Window;
				requestedProps &= ~AppearancePropFlags.BackColor;
			}
		}

		/// <summary>Ends in-place editing; with applyChanges the text becomes the subject and AfterAppointmentEdit is raised.</summary>
		public bool ExitEditMode(bool forceExit, bool applyChanges)
		{
			IEditableActivity activity = this.activityInEditMode;
			TextBox box = this.editTextBox;
			if (activity == null)
				return true;
			this.activityInEditMode = null;
			this.editModeActivity = null;
			this.editTextBox = null;
			if (box != null)
			{
				string text = box.Text;
				box.LostFocus -= new EventHandler(this.OnEditTextBoxLostFocus);
				box.KeyDown -= new KeyEventHandler(this.OnEditTextBoxKeyDown);
				this.Controls.Remove(box);
				box.Dispose();
				if (applyChanges)
				{
					Appointment appointment = activity as Appointment;
					Note note = activity as Note;
					if (appointment != null && appointment.Subject != text)
					{
						string old = appointment.Subject;
						appointment.Subject = text;
						AfterAppointmentEditEventHandler handler = this.Events[EventAfterAppointmentEdit] as AfterAppointmentEditEventHandler;
						if (handler != null)
							handler(this, new AfterAppointmentEditEventArgs(appointment, old));
					}
					else if (note != null && note.Description != text)
						note.Description = text;
				}
			}
			this.DirtyControlChildElements(true);
			if (!this.Focused && this.CanFocus && this.Visible)
				this.Focus();
			return true;
		}

		/// <summary>Starts in-place editing of an activity over its element, after BeforeAppointmentEdit / BeforeNoteEdit.</summary>
		public void EnterEditModeOnActivity(IEditableActivity activity, EmbeddableUIElementBase embeddableElement)
		{
			if (activity == null || this.activityInEditMode == activity)
				return;
			this.ExitEditMode(false, true);

			Appointment appointment = activity as Appointment;
			Note note = activity as Note;
			if (appointment != null)
			{
				if (appointment.LockedResolved)
					return;
				BeforeAppointmentEditEventArgs args = new BeforeAppointmentEditEventArgs(appointment);
				BeforeAppointmentEditEventHandler handler = this.Events[EventBeforeAppointmentEdit] as BeforeAppointmentEditEventHandler;
				if (handler != null)
					handler(this, args);
				if (args.Cancel)
					return;
			}
			else if (note != null)
			{
				BeforeNoteEditEventArgs args = new BeforeNoteEditEventArgs(note);
				BeforeNoteEditEventHandler handler = this.Events[EventBeforeNoteEdit] as BeforeNoteEditEventHandler;
				if (handler != null)
					handler(this, args);
				if (args.Cancel)
					return;
			}
			else
				return;

			UIElement element = embeddableElement;
			if (element == null)
				element = appointment != null ? this.GetUIElementFromAppointment(appointment) : this.GetUIElementFromNote(note);
			if (element == null || element.Rect.IsEmpty)
				return;
			UIElement host = element.GetAncestor(typeof(AppointmentUIElement)) ?? element.GetAncestor(typeof(NoteUIElement)) ?? element;

			this.activityInEditMode = activity;
			this.editModeActivity = activity;
			TextBox box = new TextBox();
			box.BorderStyle = System.Windows.Forms.BorderStyle.None;
			box.Font = this.Font;
			box.Text = ActivityText(activity);
			Rectangle r = host.RectInsideBorders;
			box.Bounds = r;
			box.KeyDown += new KeyEventHandler(this.OnEditTextBoxKeyDown);
			box.LostFocus += new EventHandler(this.OnEditTextBoxLostFocus);
			this.editTextBox = box;
			this.Controls.Add(box);
			box.BringToFront();
			box.Focus();
			box.SelectAll();
		}

		private void OnEditTextBoxKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				e.Handled = true;
				this.ExitEditMode(false, true);
			}
			else if (e.KeyCode == Keys.Escape)
			{
				e.Handled = true;
				this.ExitEditMode(true, false);
			}
		}

		private void OnEditTextBoxLostFocus(object sender, EventArgs e)
		{
			if (sender == this.editTextBox)
				this.ExitEditMode(false, true);
		}

		bool IEmbeddableEditorOwner.IsActivityMultiline(IEditableActivity activity) { return false; }

		/// <summary>The editor that draws activity text.</summary>
		public EmbeddableEditorBase GetEditor(IEditableActivity activity)
		{
			if (this.editor == null)
				this.editor = new EditorWithText(this.EmbeddableEditorOwner);
			return this.editor;
		}

		/// <summary>True while an activity is edited in place.</summary>
		public bool IsInEditMode { get { return this.activityInEditMode != null; } }

		bool IEmbeddableEditorOwner.IsKeyMapped(Keys keyData) { return this.IsKeyMapped(keyData); }

		/// <summary>True if the activity is edited in place.</summary>
		public bool IsActivityInEditMode(IEditableActivity activity)
		{
			return activity != null && this.activityInEditMode == activity;
		}

		bool IEmbeddableEditorOwner.OnEditorBeforeEnterEditMode(EmbeddableEditorBase editor, IEditableActivity activity) { return true; }

		/// <summary>A double click on an activity: a note or appointment is edited (dialog for appointments when AutoAppointmentDialog is on, else in place).</summary>
		public void OnActivityDoubleClick(IEditableActivity activity)
		{
			Appointment appointment = activity as Appointment;
			if (appointment != null && this.AutoAppointmentDialog)
			{
				this.CalendarInfo.DisplayAppointmentDialog(appointment);
				return;
			}
			if (activity != null)
				this.EnterEditModeOnActivity(activity, null);
		}

		bool IEmbeddableEditorOwner.WrapActivityText(IEditableActivity activity) { return false; }

		Infragistics.Win.UltraWinSpellChecker.IUltraSpellChecker IEmbeddableEditorOwner.GetSpellChecker(IEditableActivity activity) { return null; }

		/// <summary>The activity edited in place, or null.</summary>
		public IEditableActivity ActivityInEditMode { get { return this.activityInEditMode; } }

		/// <summary>Supplies the text of activities to the editor that draws them.</summary>
		private class ActivityEditorOwner : EmbeddableEditorOwnerBase
		{
			private readonly UltraMonthViewSingleBase control;

			internal ActivityEditorOwner(UltraMonthViewSingleBase control)
			{
				this.control = control;
			}

			public override object GetValue(object ownerContext)
			{
				return ActivityText(ownerContext);
			}

			public override Control GetControl(object ownerContext)
			{
				return this.control;
			}

			public override bool IsReadOnly(object ownerContext)
			{
				return true;
			}
		}

		#endregion In-place editing (IEmbeddableEditorOwner)

		#region ISelectionManager

		Control ISelectionManager.GetControl() { return this; }

		bool ISelectionManager.ActivateItem(ISelectableItem item)
		{
			Day day = item as Day;
			if (day != null)
				this.CalendarInfo.ActiveDay = day;
			return true;
		}

		bool ISelectionManager.SelectItem(ISelectableItem item, bool clearExistingSelection)
		{
			UltraCalendarInfo info = this.CalendarInfo;
			if (clearExistingSelection)
			{
				if (!(item is Appointment)) info.SelectedAppointments.Clear();
				if (!(item is Note)) info.SelectedNotes.Clear();
				if (!(item is Holiday)) info.SelectedHolidays.Clear();
			}
			Appointment appointment = item as Appointment;
			if (appointment != null)
			{
				if (clearExistingSelection)
				{
					info.SelectedAppointments.Clear();
					info.SelectedAppointments.Add(appointment);
				}
				else if (!appointment.Selected)
					info.SelectedAppointments.Add(appointment);
			}
			else if (item is Note)
			{
				if (clearExistingSelection) info.SelectedNotes.Clear();
				info.SelectedNotes.Add((Note)item);
			}
			else if (item is Holiday)
			{
				if (clearExistingSelection) info.SelectedHolidays.Clear();
				info.SelectedHolidays.Add((Holiday)item);
			}
			else if (item is Day)
			{
				Day day = (Day)item;
				if (clearExistingSelection)
					info.SelectedDateRanges.Clear();
				info.SelectedDateRanges.Add(day.Date);
				info.ActiveDay = day;
			}
			this.DirtyControlChildElements(true);
			return true;
		}

		bool ISelectionManager.SelectRange(ISelectableItem item, bool clearExistingSelection)
		{
			return ((ISelectionManager)this).SelectItem(item, clearExistingSelection);
		}

		bool ISelectionManager.UnselectItem(ISelectableItem item, bool clearExistingSelection)
		{
			UltraCalendarInfo info = this.CalendarInfo;
			if (item is Appointment)
				info.SelectedAppointments.Remove((Appointment)item);
			else if (item is Note)
				info.SelectedNotes.Remove((Note)item);
			else if (item is Holiday)
				info.SelectedHolidays.Remove((Holiday)item);
			this.DirtyControlChildElements(true);
			return true;
		}

		bool ISelectionManager.UnselectRange(ISelectableItem item, bool clearExistingSelection)
		{
			return ((ISelectionManager)this).UnselectItem(item, clearExistingSelection);
		}

		void ISelectionManager.SetInitialSelection(ISelectableItem item) { }

		void ISelectionManager.ClearInitialSelection() { }

		ISelectableItem ISelectionManager.GetPivotItem(ISelectableItem item) { return this.pivotItem; }

		void ISelectionManager.SetPivotItem(ISelectableItem item, bool isRangeSelect) { this.pivotItem = item; }

		ISelectionStrategy ISelectionManager.GetSelectionStrategy(ISelectableItem item)
		{
			return new SelectionStrategySingle(this);
		}

		bool ISelectionManager.IsItemSelectableWithCurrentSelection(ISelectableItem item) { return true; }

		bool ISelectionManager.IsMaxSelectedItemsExceeded(ISelectableItem item) { return false; }

		ISelectableItem ISelectionManager.ItemNearestPoint(Point point, ISelectableItem lastItem)
		{
			DateTime? date = this.DateTimeFromPoint(point);
			return date.HasValue ? this.CalendarInfo.GetDay(date.Value, true) : lastItem;
		}

		void ISelectionManager.TranslateItem(ref ISelectableItem item) { }

		void ISelectionManager.EnterSnakingMode(ISelectableItem item) { }

		bool ISelectionManager.OnDragStart(ISelectableItem item, Point mousePosition) { return false; }

		void ISelectionManager.OnDragMove(ref MouseMessageInfo msginfo) { }

		void ISelectionManager.OnDragEnd(bool cancelled) { }

		void ISelectionManager.OnMouseUp(ref MouseMessageInfo msginfo) { }

		bool ISelectionManager.DoesDragNeedScrollHorizontal(Point mouseLocation, ref int timerInterval) { return false; }

		bool ISelectionManager.DoesDragNeedScrollVertical(Point mouseLocation, ref int timerInterval) { return false; }

		void ISelectionManager.DoDragScrollHorizontal(int timerInterval) { }

		void ISelectionManager.DoDragScrollVertical(int timerInterval) { }

		#endregion ISelectionManager
	}
}
