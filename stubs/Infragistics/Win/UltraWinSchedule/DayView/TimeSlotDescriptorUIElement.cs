// Stand-in for the missing rest of the control library: the label of an hour (or time slot) at the left of the day view.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;

namespace Infragistics.Win.UltraWinSchedule.DayView
{
	/// <summary>The label of an hour (or group of time slots) at the left of the day view: the hour large, the minutes small.</summary>
	public class TimeSlotDescriptorUIElement : UIElement
	{
		/// <summary>Font name of the hour digits.</summary>
		internal const string LARGE_FONT_NAME = "Tahoma";
		/// <summary>Font size of the hour digits.</summary>
		internal const float LARGE_FONT_SIZE = 16f;
		/// <summary>Whether the hour digits are bold.</summary>
		internal const DefaultableBoolean LARGE_FONT_BOLD = DefaultableBoolean.False;
		/// <summary>Whether the hour digits are italic.</summary>
		internal const DefaultableBoolean LARGE_FONT_ITALIC = DefaultableBoolean.False;
		/// <summary>Whether the hour digits are struck out.</summary>
		internal const DefaultableBoolean LARGE_FONT_STRIKEOUT = DefaultableBoolean.False;
		/// <summary>Whether the hour digits are underlined.</summary>
		internal const DefaultableBoolean LARGE_FONT_UNDERLINE = DefaultableBoolean.False;
		/// <summary>Font name of the minutes.</summary>
		internal const string SMALL_FONT_NAME = "Tahoma";
		/// <summary>Font size of the minutes.</summary>
		internal const float SMALL_FONT_SIZE = 8f;
		/// <summary>Whether the minutes are bold.</summary>
		internal const DefaultableBoolean SMALL_FONT_BOLD = DefaultableBoolean.False;
		/// <summary>Whether the minutes are italic.</summary>
		internal const DefaultableBoolean SMALL_FONT_ITALIC = DefaultableBoolean.False;
		/// <summary>Whether the minutes are struck out.</summary>
		internal const DefaultableBoolean SMALL_FONT_STRIKEOUT = DefaultableBoolean.False;
		/// <summary>Whether the minutes are underlined.</summary>
		internal const DefaultableBoolean SMALL_FONT_UNDERLINE = DefaultableBoolean.False;

		/// <summary>Index of the first time slot the label covers.</summary>
		internal int FirstTimeSlotIndex;

		/// <summary>Index of the first visible time slot of the view.</summary>
		internal int FirstVisibleTimeSlotIndex;

		/// <summary>Number of time slots the label covers.</summary>
		internal int TimeSlotCount;

		/// <summary>Whether this is the first label.</summary>
		internal bool IsFirstDescriptor;

		/// <summary>Whether this is the last label.</summary>
		internal bool IsLastDescriptor;

		/// <summary>Whether this is the first label shown whole.</summary>
		internal bool IsFirstCompletelyVisibleDescriptor;

		/// <summary>Creates the element.</summary>
		public TimeSlotDescriptorUIElement( UIElement parent ) : base( parent )
		{
		}

		private bool CurrentTimeSlotRange( out double fraction )
		{
			fraction = 0;
			UltraDayView dayView = this.Control as UltraDayView;
			if ( dayView == null || this.TimeSlotCount <= 0 || this.FirstTimeSlotIndex < 0 || this.FirstTimeSlotIndex >= dayView.TimeSlots.Count )
				return false;
			double start = dayView.TimeSlots[ this.FirstTimeSlotIndex ].StartTime.TimeOfDay.TotalMinutes;
			double length = this.TimeSlotCount * (double)(int)dayView.TimeSlotInterval;
			double now = DateTime.Now.TimeOfDay.TotalMinutes;
			if ( now < start || now >= start + length )
				return false;
			fraction = ( now - start ) / length;
			return true;
		}

		/// <summary>Whether the current time falls in the slots the label covers.</summary>
		internal bool ShouldDrawCurrentTimeIndicator
		{
			get { double f; return this.CurrentTimeSlotRange( out f ); }
		}

		/// <summary>A thin band across the label at the current time.</summary>
		internal Rectangle CurrentTimeIndicatorRect
		{
			get
			{
				double f;
				if ( !this.CurrentTimeSlotRange( out f ) )
					return Rectangle.Empty;
				Rectangle rect = this.Rect;
				int y = rect.Y + (int)( rect.Height * f );
				return new Rectangle( rect.X, Math.Max( rect.Y, y - 1 ), rect.Width, 3 );
			}
		}

		/// <summary>A line along the bottom.</summary>
		public override Border3DSide BorderSides
		{
			get { return Border3DSide.Bottom; }
		}

		/// <summary>A solid border.</summary>
		public override UIElementBorderStyle BorderStyle
		{
			get { return UIElementBorderStyle.Solid; }
		}

		/// <summary>Draws the hour and the minutes of the first time slot the label covers.</summary>
		protected override void DrawForeground( ref UIElementDrawParams drawParams )
		{
			UltraDayView dayView = this.Control as UltraDayView;
			if ( dayView == null || this.FirstTimeSlotIndex < 0 || this.FirstTimeSlotIndex >= dayView.TimeSlots.Count )
				return;
			DateTime time = dayView.TimeSlots[ this.FirstTimeSlotIndex ].StartTime;
			Color color = drawParams.AppearanceData.ForeColor.IsEmpty ? SystemColors.ControlText : drawParams.AppearanceData.ForeColor;
			Rectangle rect = this.RectInsideBorders;
			string text = time.Minute == 0 ? time.ToString( "HH" ) + " 00" : time.ToString( "HH:mm" );
			TextRenderer.DrawText( drawParams.Graphics, text, dayView.Font, rect, color, TextFormatFlags.Right | TextFormatFlags.Top | TextFormatFlags.NoPadding );
		}
	}
}
