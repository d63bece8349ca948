using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	/// <summary>
	/// A <see cref="UIElement"/> that represents an selected <see cref="Appointment"/> within an Ultra Month View Single control.
	/// </summary>
	/// <remarks>
	/// <para class="note"><span class="note">Note:</span> This element is only created for appointments when <see cref="UltraMonthViewSingleBase.ViewStyleResolved"/> equals <see cref="ViewStyle.Office2007"/>.</para>
	/// 
	/// <seealso cref="UltraMonthViewSingleBase.ViewStyleResolved"/>
	/// </remarks>
	public class AppointmentSelectedUIElement : UIElement
	{
		#region Member Variables

		private Appointment		appointment;
		private UltraMonthViewSingleBase scheduleControl;

		#endregion // Member Variables

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="AppointmentSelectedUIElement"/> class.
		/// </summary>
		/// <param name="parent">The parent element for the new element.</param>
		/// <param name="appointment">The <see cref="Appointment"/> represented by the new element.</param>
		public AppointmentSelectedUIElement(UIElement parent, Appointment appointment)
			: base(parent)
		{
			this.Initialize(appointment);
		}

		#endregion // Constructor

		#region Initialize

		/// <summary>
		/// Initializes the object.
		/// </summary>
		/// <param name="appointment">The appointment isntance this element represents.</param>
		public void Initialize(Appointment appointment)
		{
			this.appointment = appointment;
		}

		#endregion // Initialize

		#region Base class overrides

		#region DrawImageBackground

		/// <summary>
		/// Called after DrawBackColor to allow potential custom drawing.
		/// </summary>
		/// <param name="drawParams">The UIElementDrawParams describing the current drawing state.</param>
		protected override void DrawImageBackground(ref UIElementDrawParams drawParams)
		{
		}
		#endregion //DrawImageBackground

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

		#region InitAppearance

		/// <summary>
		/// Allows customizing of the UIElements appearance. This is called once by the <see cref="UIElement.DrawAppearance"/> if the element is dirty or by the DrawParam's IntializeAppearance if the appearance is invalid.
		/// </summary>
		/// <param name="appearance"></param>
		/// <param name="requestedProps"></param>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			appearance.BackColor = Color.White;
			// The back colour is fixed at white, and its flag is cleared so later resolution
			// cannot override it.
			requestedProps &= ~AppearancePropFlags.BackColor;

			// From here on, only the border colours are resolved from the appointment's
			// appearance.
			requestedProps &= (AppearancePropFlags.BorderColor | AppearancePropFlags.BorderColor2);

			UltraMonthViewSingleBase scheduleControl = this.ScheduleControl;
			scheduleControl.ResolveAppointmentAppearance(this.appointment, ref appearance, ref requestedProps);

			// A border colour that the appointment's appearance left unset falls back to the
			// window-frame colour.
			if ((requestedProps & AppearancePropFlags.BorderColor) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.BorderColor))
			{
				appearance.BorderColor = SystemColors.WindowFrame;
				requestedProps &= (~AppearancePropFlags.BorderColor);
			}

			base.InitAppearance(ref appearance, ref requestedProps);
		}
		#endregion // InitAppearance

		#region Contains

		/// <summary>
		/// Determines if this element contains the specifies pt starting from this element's parent's origin.
		/// </summary>
		/// <param name="point">The point in client coordinates to check.</param>
		/// <param name="ignoreClipping">Indicates if any clipping of this element or its elements should be ignored when determining whether the point falls within this element.</param>
		/// <returns>true if the point is contained within this element; false otherwise.</returns>
		/// <remarks>
		/// Default uses element's rect to check.
		/// </remarks>
		/// <seealso cref="UIElement.Region"/>
		/// <seealso cref="UIElement.PointToElementCoords"/>
		public override bool Contains(Point point, bool ignoreClipping)
		{
			// Never hit-tested, so mouse input passes through the highlight to the appointment
			// element under it.
			return false;
		}
		#endregion // Contains

		#endregion // Base class overrides

		#region Methods
		#region Public Methods
		#region GetRect
		/// <summary>
		/// Returns the rect for one of the elements grab handles
		/// </summary>
		/// <param name="appointmentElement"></param>
		/// <param name="leftSide"></param>
		/// <returns></returns>
		internal static Rectangle GetRect(AppointmentUIElement appointmentElement, bool leftSide)
		{
			int size = ScheduleDrawUtility.OFFICE2007_APPOINTMENT_GRAB_HANDLE_SIZE;
			int halfSize = size / 2;
			Rectangle rectOuter = appointmentElement.Rect;
			return new Rectangle(Point.Empty, new Size(size, size))
			{
				X = leftSide ? rectOuter.Left - halfSize : rectOuter.Right - halfSize - 1,
				Y = rectOuter.Top + (rectOuter.Height / 2) - halfSize
			};
		}
		#endregion //GetRect
		#endregion //Public Methods

		#region ScheduleControl

		/// <summary>
		/// Returns the owning control (UltraMonthViewSingle) or null if not found.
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

		#endregion
	}
}
