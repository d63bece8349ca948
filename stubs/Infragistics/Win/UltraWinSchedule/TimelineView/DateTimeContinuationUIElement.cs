// Stand-in for the missing rest of the control library: the arrow of a timeline activity that runs past the visible range; points left (From) or right (To).
using System;
using System.Drawing;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	/// <summary>The arrow of a timeline activity that runs past the visible range: left (From) for an earlier start, right (To) for a later end.</summary>
	public class DateTimeContinuationUIElement : UIElement
	{
		private bool from;

		/// <summary>Creates the arrow.</summary>
		public DateTimeContinuationUIElement( UIElement parent, bool from ) : base( parent )
		{
			this.from = from;
		}

		/// <summary>Sets the direction again when the element is reused.</summary>
		internal void Initialize( bool from )
		{
			this.from = from;
		}

		/// <summary>Whether the arrow stands for an earlier start (rather than a later end).</summary>
		public bool IsFrom { get { return this.from; } }

		/// <summary>The text of the arrow's tooltip: the start (from) or end of the activity.</summary>
		public static string ToString( ActivityBase activity, bool from )
		{
			if ( activity == null )
				return string.Empty;
			DateTime date = from ? activity.StartDateTime : activity.EndDateTime;
			return date.ToString( "g" );
		}

		/// <summary>Answers the hit test area of an appointment or holiday; other requests go to the parents.</summary>
		public override object GetContext( Type type, bool checkParentElementContexts )
		{
			if ( type == typeof( AppointmentHitTestArea ) )
				return this.from ? AppointmentHitTestArea.DateTimeContinuationIndicatorFrom : AppointmentHitTestArea.DateTimeContinuationIndicatorTo;
			if ( type == typeof( HolidayHitTestArea ) )
				return this.from ? HolidayHitTestArea.DateTimeContinuationIndicatorFrom : HolidayHitTestArea.DateTimeContinuationIndicatorTo;
			return base.GetContext( type, checkParentElementContexts );
		}

		/// <summary>Draws the arrow.</summary>
		protected override void DrawForeground( ref UIElementDrawParams drawParams )
		{
			Rectangle rect = this.Rect;
			rect.Inflate( -1, -1 );
			if ( rect.Width <= 1 || rect.Height <= 1 )
				return;
			int midY = rect.Top + rect.Height / 2;
			Point[] points = this.from
				? new Point[] { new Point( rect.Right - 1, rect.Top ), new Point( rect.Left, midY ), new Point( rect.Right - 1, rect.Bottom - 1 ) }
				: new Point[] { new Point( rect.Left, rect.Top ), new Point( rect.Right - 1, midY ), new Point( rect.Left, rect.Bottom - 1 ) };
			Color color = drawParams.AppearanceData.ForeColor.IsEmpty ? SystemColors.ControlText : drawParams.AppearanceData.ForeColor;
			using ( Brush brush = new SolidBrush( color ) )
				drawParams.Graphics.FillPolygon( brush, points );
		}
	}
}
