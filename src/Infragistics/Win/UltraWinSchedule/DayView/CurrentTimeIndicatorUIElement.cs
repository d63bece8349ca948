using System;
using Infragistics.Win;
using System.Windows.Forms;
using System.Drawing;

namespace Infragistics.Win.UltraWinSchedule.DayView
{
	/// <summary>
	/// UI element that indicates the current time
	/// </summary>
	public class CurrentTimeIndicatorUIElement : UIElement
	{
		/// <summary>
		/// CurrentTimeIndicatorUIElement constructor.
		/// </summary>
		public CurrentTimeIndicatorUIElement( UIElement parent ) : base( parent )
		{
		}

		#region InitAppearance

		/// <summary>
		/// Initializes the appearance.
		/// </summary>
		/// <param name="appearance">Appearance that needs to be initialized</param>
		/// <param name="requestedProps">Flags specifying the property or properties that needs to be resolved in the appearance object</param>
		/// <remarks>
		/// <p class="body">This method is called by the UltraGrid when elements need to evaluate the property of the appearance
		/// object that apply to them. The UltraGrid will set up the resolution order by setting the ColorResolutionOrder property
		/// which should be used when resolving the color properties.<p>
		/// <p class="body">The property bits for the appearance properies that need to be resolved are passed in via 
		/// the requestedProps parameter as flags. The instance of the appearance passes in is always initialized to the default 
		/// values.<p>
		/// <p class="body">Some appearance properties are declared as nullable (for example, the font object). If the requestedProps parameter
		/// contains the bit for the font, the UIElement can check whether appearance.FontData.Name is null or not to determine if
		/// the appearance object has the font object set or not. You should clear the flags for the properites that the element
		/// does not resolve.</p>
		/// <p class="body">Please see AppearanceData.ResolveAppearance for more information on resolving the appearance.</p>
		/// </remarks>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			UltraDayView dayView = this.DayView;

			UltraCalendarLook calLook = dayView.CalendarLook;

			ViewStyle viewStyle = dayView.ViewStyleResolved;
			// isOffice2003 is computed but not used in this method.
			bool isOffice2003 = viewStyle == ViewStyle.Office2003 && dayView.ThemesActive;
			bool isVS2005 = viewStyle == ViewStyle.VisualStudio2005 && dayView.ThemesActive;
			bool isOffice2007 = viewStyle == ViewStyle.Office2007;
			bool isStandard = viewStyle == ViewStyle.Standard;

			Outlook2007ColorSchemeCollection scheme = isOffice2007 ? calLook.Outlook2007ColorSchemes : null;

			// Standard style takes the base appearance. DrawBackColor also skips the fill, so only
			// the line is drawn.
			if ( isStandard )
			{
				base.InitAppearance( ref appearance, ref requestedProps );
				return;
			}

			// Every flag this method sets is cleared from requestedProps, so later resolution does
			// not overwrite it.
			if ( 0 != ( (long)AppearancePropFlags.BackColorAlpha & (long)requestedProps ) )
			{
				// tranparent
				appearance.BackColorAlpha = Alpha.Transparent;

				requestedProps &= ~AppearancePropFlags.BackColorAlpha;
			}

			if ( 0 != ( (long)AppearancePropFlags.BackGradientStyle & (long)requestedProps ) )
			{
				appearance.BackGradientStyle = GradientStyle.Vertical;
				requestedProps &= ~AppearancePropFlags.BackGradientStyle;
			}

			dayView.ResolveTimeSlotDescriptorAppearance( ref appearance, ref requestedProps );

			// required to be the same as time slot area
			if ( 0 != ( (long)AppearancePropFlags.BackColor & (long)requestedProps ) )
			{
				// Office2007 keeps BackColor transparent so the time slot area shows through.
				// Other styles keep the resolved descriptor color.
				if ( isOffice2007 )
				{
					appearance.BackColor		= Color.Transparent;
					requestedProps &= ~AppearancePropFlags.BackColor;
				}
			}

			// gradient color
			if ( 0 != ( (long)AppearancePropFlags.BackColor2 & (long)requestedProps ) )
			{
				// The Office2003 gradient end color is derived from the BackColor resolved above,
				// so that resolution must come first.
				if ( isVS2005 )
					appearance.BackColor2 = VisualStudio2005ColorTable.Colors.HighlightNotPressedGradientLight;
				else if ( isOffice2007 )
					appearance.BackColor2 = scheme.DefaultScheme.CurrentTimeIndicatorBackColor;
				else
					appearance.BackColor2 = Outlook2003Colors.GetTodayHeaderBackColor2( appearance.BackColor );

				requestedProps &= ~AppearancePropFlags.BackColor2;
			}
		}

		#endregion // InitAppearance

		#region DrawForeground

		/// <summary>
		/// Draws the foreground of this ui element.
		/// </summary>
		protected override void DrawForeground( ref UIElementDrawParams drawParams )
		{
			// draw a single horizontal line
			Rectangle rect = this.RectInsideBorders;

			UltraDayView dayView = this.DayView;

			UltraCalendarLook calLook = dayView.CalendarLook;

			ViewStyle viewStyle = dayView.ViewStyleResolved;
			bool isOffice2003 = viewStyle == ViewStyle.Office2003 && dayView.ThemesActive;
			bool isVS2005 = viewStyle == ViewStyle.VisualStudio2005 && dayView.ThemesActive;
			bool isOffice2007 = viewStyle == ViewStyle.Office2007;

			Outlook2007ColorSchemeCollection scheme = isOffice2007 ? calLook.Outlook2007ColorSchemes : null;

			// The border color depends on the style: Office2003, then Office2007, with the VS2005
			// tool border used for every other style, Standard included.
			Pen pen = isOffice2003 ? Utilities.CreatePen( Outlook2003Colors.GetTodayBorderColor( isOffice2003 ) ) : ( isOffice2007 ? Utilities.CreatePen( scheme.DefaultScheme.CurrentTimeIndicatorBorderColor ) : Utilities.CreatePen( VisualStudio2005ColorTable.Colors.ToolBorder ) );

			// With themes the line is on the bottom pixel row, because the rect's last row is
			// Bottom - 1. Without themes it is on the top row.
			int y = dayView.ThemesActive ? ( rect.Bottom - 1 ) : rect.Top;

			drawParams.Graphics.DrawLine( pen, new Point( rect.Left, y ), new Point( rect.Right - 1, y ) );

			// The pen is created for this paint only, so it is disposed here.
			pen.Dispose( );
		}

		#endregion // DrawForeground

		#region DrawBackColor

		/// <summary>
		/// Property: DrawBackColor
		/// </summary>
		protected override void DrawBackColor(ref UIElementDrawParams drawParams)
		{
			UltraDayView dayView = this.DayView;

			ViewStyle viewStyle = dayView.ViewStyleResolved;

			bool isStandard = viewStyle == ViewStyle.Standard;

			// don't draw background color for standard style
			if ( !isStandard )
				base.DrawBackColor(ref drawParams);
		}

		#endregion // DrawBackColor

		#region BorderStyle

		/// <summary>
		/// Property: BorderStyle
		/// </summary>
		public override UIElementBorderStyle BorderStyle
		{
			get
			{
				// Return a UIElementBorderStyle of None so that no border is drawn
				// over the line painted in our DrawForeground override.
				//
				return UIElementBorderStyle.None;
			}
		}

		#endregion // BorderStyle

		#region DayView

		internal UltraDayView DayView
		{
			get
			{
				return (UltraDayView)this.Control;
			}
		}

		#endregion // DayView

		#region IsViewStyleOffice2003

		internal bool IsViewStyleOffice2003
		{
			get
			{
				UltraDayView dayView = this.DayView;
				return dayView.ViewStyleResolved == ViewStyle.Office2003 && dayView.ThemesActive;
			}
		}

		#endregion // IsViewStyleOffice2003

		#region IsViewStyleVisualStudio2005

		internal bool IsViewStyleVisualStudio2005
		{
			get
			{
				UltraDayView dayView = this.DayView;
				return dayView.ViewStyleResolved == ViewStyle.VisualStudio2005 && dayView.ThemesActive;
			}
		}

		#endregion // IsViewStyleVisualStudio2005

		#region IsViewStyleOffice2007

		internal bool IsViewStyleOffice2007
		{
			get
			{
				UltraDayView dayView = this.DayView;
				return dayView.ViewStyleResolved == ViewStyle.Office2007;
			}
		}

		#endregion // IsViewStyleOffice2007
	}
}
