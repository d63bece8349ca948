using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	/// <summary>
	/// A <see cref="UIElement"/> that represents an activity within an Ultra Month View Single control.
	/// </summary>
	/// <remarks>
	/// <para class="body">This class is extended by <see cref="AppointmentUIElement"/>, and <see cref="HolidayUIElement"/>.</para>
	/// 
	/// <seealso cref="AppointmentUIElement"/>
	/// <seealso cref="HolidayUIElement"/>
	/// </remarks>
	public abstract class ActivityUIElement : UIElement
	{
		#region Member Variables

		private UltraMonthViewSingleBase scheduleControl;

		#endregion // Member Variables

		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="ActivityUIElement"/> class.
		/// </summary>
		/// <param name="parent">The parent element for the new element.</param>
		public ActivityUIElement(UIElement parent)
			: base(parent)
		{
		}
		#endregion // Constructor

		#region Base class overrides

		#region RoundedCorners

		internal Corners RoundedCorners
		{
			get
			{
				// A side with no border gets square corners at both of its ends.
				return RoundedCornersFromBorderSides(this.BorderSides);
			}
		}
		#endregion //RoundedCorners

		#region BorderSides

		/// <summary>
		/// The border sides to draw.
		/// </summary>
		/// <value>A value from the Border3DSide indicating the sides to draw (if BorderStyle indicates sides to be drawn) </value>
		/// <seealso cref="UIElement.BorderStyle"/>
		public override Border3DSide BorderSides
		{
			get { return Border3DSide.All; }
		}
		#endregion // BorderSides	

		#region Region

		/// <summary>
		/// The region of the element to clip drawing to when <see cref="UIElement.ClipSelf"/> is true or the combined region of the <see cref="UIElement.ParentRegionToConstrainTo"/> and the
		/// element's region to constrain child element drawing to.
		/// </summary>
		/// <remarks>
		/// <para class="note"><span class="note">Note:</span> Using a <see cref="Region"/> (or one with complex scaline) for an element with child 
		/// elements could cause an adverse effect on performance. The complexity grows when multiple layers of elements participate in nested regions.</para>
		/// </remarks>
		/// <seealso cref="UIElement.ClipSelf"/>
		/// <seealso cref="UIElement.ClipChildren"/>
		public override Region Region
		{
			get
			{
				return base.Region;
			}
		}
		#endregion // Region

		#region ClipSelf

		/// <summary>
		/// Indicates whether to clip element drawing to its bounds and child element drawing to this element's RectInsideBorders (for an element with borders).
		/// </summary>
		protected override bool ClipSelf
		{
			get
			{
				UltraMonthViewSingleBase scheduleControl = this.ScheduleControl;

				if (scheduleControl.ViewStyleResolved == ViewStyle.Office2007)
					return true;

				return false;
			}
		}
		#endregion //ClipSelf

		#region ScheduleControl

		/// <summary>
		/// Returns the owning control (UltramMnthViewSingle) or null if not found.
		/// </summary>
		protected UltraMonthViewSingleBase ScheduleControl
		{
			get
			{
				if (null == this.scheduleControl)
					this.scheduleControl = this.Control as UltraMonthViewSingleBase;

				return this.scheduleControl;
			}
		}

		#endregion // ScheduleControl	

		#region BorderStyle

		/// <summary>
		/// Specifies how the borders are drawn.
		/// </summary>
		/// <seealso cref="UIElementBorderStyle"/>
		public override UIElementBorderStyle BorderStyle
		{
			get
			{
				return UIElementBorderStyle.Custom;
			}
		}
		#endregion //BorderStyle

		#region RectInsideBorders

		/// <summary>
		/// The element's RectInsideBorders. By default, this is the Rect of the element adjusted to remove borders based on the Borders specified on the DrawParams.
		/// </summary>
		/// <remarks>
		/// When overriding, the the rectangle can be adjusted further based on other UI and appearance requirements.
		/// </remarks>
		/// <seealso cref="UIElement.Rect"/>
		public override Rectangle RectInsideBorders
		{
			get
			{
				return base.RectInsideBorders;
			}
		}

		#endregion // RectInsideBorders

		#endregion // Base class overrides

		#region Properties

		#region Internal Properties

		#region Selected

		/// <summary>
		/// Returns true if the associated Activity is selected. Must be overridden by derived classes.
		/// </summary>
		internal protected abstract bool Selected { get; }
		#endregion // Selected

		#endregion // Internal Properties

		#endregion // Properties

		#region Methods

		#region Static Methods
		#region RoundedCornersFromBorderSides

		/// <summary>
		/// Returns the corners to round from the specified border sides.
		/// </summary>
		/// <param name="borderSides"></param>
		/// <returns></returns>
		internal static Corners RoundedCornersFromBorderSides(Border3DSide borderSides)
		{
			// Starts with every corner rounded and removes the two corners of each side that has
			// no border.
			Corners corners = Corners.All;

			// Each side check removes corners on its own. With only Left and Right present, all
			// four corners are removed by the Top and Bottom checks.
			if ((borderSides & Border3DSide.Left) != Border3DSide.Left)
				corners &= ~(Corners.UpperLeft | Corners.LowerLeft);

			if ((borderSides & Border3DSide.Right) != Border3DSide.Right)
				corners &= ~(Corners.UpperRight | Corners.LowerRight);

			if ((borderSides & Border3DSide.Top) != Border3DSide.Top)
				corners &= ~(Corners.UpperLeft | Corners.UpperRight);

			if ((borderSides & Border3DSide.Bottom) != Border3DSide.Bottom)
				corners &= ~(Corners.LowerLeft | Corners.LowerRight);

			return corners;
		}
		#endregion // RoundedCornersFromBorderSides
		#endregion // Static Methods

		#region Base class overrides

		#region OnMouseDown

		/// <summary>
		/// Overridden. Called when a MouseDown occurs within the rect of this UIElement.
		/// </summary>
		/// <param name="args">A <see cref="MouseEventArgs"/>that contains the event data.</param>
		/// <param name="adjustableArea">True if the mouse is currently over an adjustable area of this element.</param>
		/// <param name="captureMouseForElement">A reference to the <see cref="UIElement"/> object that is capturing the mouse for the current operation.</param>
		/// <returns>If this method captures the Mouse it should return true so that no other element processes the event.</returns>
		protected override bool OnMouseDown(MouseEventArgs args, bool adjustableArea, ref UIElement captureMouseForElement)
		{
			// Stores the activity itself on a selected press, and clears the field otherwise, so a
			// stale value never remains.
			if (this.Selected)
				this.ScheduleControl.LastSelectedActivityToReceiveMouseDown = this.PrimaryContext;
			else
				this.ScheduleControl.LastSelectedActivityToReceiveMouseDown = null;

			return base.OnMouseDown(args, adjustableArea, ref captureMouseForElement);
		}

		#endregion // OnMouseDown

		#region OnMouseHover

		/// <summary>
		/// Overridden. Notifies that the mouse has remained stationary over the element for the duration of the current hover time.
		/// </summary>
		/// <seealso cref="WantsMouseHoverNotification"/>
		protected override void OnMouseHover()
		{
			base.OnMouseHover();

			UltraMonthViewSingleBase monthView = this.ScheduleControl;

			object primaryContext = this.PrimaryContext;
			TipStyleActivity tipStyleActivity = monthView.TipStyleActivity;

			// Each kind of activity has its own flag in TipStyleActivity. An activity of any other
			// type never shows a tooltip.
			bool showToolTip = (primaryContext is Note && (tipStyleActivity & TipStyleActivity.Notes) == TipStyleActivity.Notes)
				|| (primaryContext is Appointment && (tipStyleActivity & TipStyleActivity.Appointments) == TipStyleActivity.Appointments)
				|| (primaryContext is Holiday && (tipStyleActivity & TipStyleActivity.Holidays) == TipStyleActivity.Holidays);

			if (showToolTip &&
				monthView.ViewStyleResolved == ViewStyle.Office2007)
			{
				// Control.MousePosition is in screen coordinates, so it is converted to the
				// control's client space before anchoring the tooltip.
				Rectangle rectToAlignAgainst = new Rectangle(monthView.PointToClient(Control.MousePosition), Size.Empty);
				rectToAlignAgainst.Offset(0, SystemInformation.CursorSize.Height);

				// determine the appearance for the tooltip
				AppearanceData appearance = new AppearanceData();
				AppearancePropFlags requestedProps = (AppearancePropFlags.FontData |
													AppearancePropFlags.TextHAlign);

				monthView.ResolveControlAppearanceHelper(ref appearance, ref requestedProps, monthView.ScheduleControlRole);

				// determine the text to use
				string tipText = monthView.GetActivityToolTipTextOffice2007(this.PrimaryContext, ref appearance, ref rectToAlignAgainst);

				monthView.ShowToolTip(tipText, rectToAlignAgainst);
			}
		}
		#endregion //OnMouseHover

		#region WantsMouseHoverNotification

		/// <summary>
		/// Indicates whether the element is interested in receiving mouse hover notifications.
		/// </summary>
		/// <seealso cref="OnMouseHover"/>
		/// <seealso cref="UIElement.MouseCaptureState"/>
		protected override bool WantsMouseHoverNotification
		{
			get
			{
				UltraMonthViewSingleBase scheduleControl = this.ScheduleControl;

				// we don't want to show tooltips for the legacy styles.
				return scheduleControl.ViewStyleResolved == ViewStyle.Office2007;
			}
		}
		#endregion // WantsMouseHoverNotification

		#region OnMouseEnter, OnMouseLeave

		/// <summary>
		/// Called when the cursor enters the Element's rect.
		/// </summary>
		/// <remarks>
		/// <para class="note"><span class="note">Note:</span> This method will only be called when the element is hit (point over the Rect) or the WantsAllEnterLeaveNotifications property returns true.</para>
		/// </remarks>
		/// <seealso cref="UIElement.WantsAllEnterLeaveNotifications"/>
		/// <seealso cref="OnMouseLeave"/>
		/// <seealso cref="OnMouseMove"/>
		/// <seealso cref="OnMouseDown"/>
		/// <seealso cref="OnMouseUp"/>
		protected override void OnMouseLeave()
		{
			base.OnMouseLeave();

			UltraMonthViewSingleBase scheduleControl = this.ScheduleControl;

			// The tooltip is hidden on every leave, even when none was shown.
			scheduleControl.toolTip.Hide();
		}
		#endregion // OnMouseEnter, OnMouseLeave
		#endregion // Base class overrides

		#endregion // Methods
	}

}
