// Stand-in for the missing rest of the control library: the marker of an activity that continues before or after the visible range.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The marker of an activity that continues before (an arrow and its start date) or after (its end date and an arrow) what is shown.</summary>
	public class DateContinuationUIElement : UIElement
	{
		private bool isBefore;
		private DateTime date;
		private bool textOmitted;

		/// <summary>Creates the marker.</summary>
		public DateContinuationUIElement( UIElement parent, bool isBefore, DateTime date, bool textOmitted ) : base( parent )
		{
			this.Initialize( isBefore, date, textOmitted );
		}

		/// <summary>Sets the marker's side, date and whether only the arrow shows.</summary>
		internal void Initialize( bool isBefore, DateTime date, bool textOmitted )
		{
			this.isBefore = isBefore;
			this.date = date;
			this.textOmitted = textOmitted;
		}

		/// <summary>True for the marker before the start (pointing back to the start date).</summary>
		internal bool From { get { return this.isBefore; } }

		/// <summary>True for the marker after the end (pointing on to the end date).</summary>
		internal bool To { get { return !this.isBefore; } }

		private string Text
		{
			get
			{
				string arrow = this.isBefore ? "\u25C4" : "\u25BA";
				if ( this.textOmitted )
					return arrow;
				string dateText = this.date.ToString( "d MMM" );
				return this.isBefore ? arrow + " " + dateText : dateText + " " + arrow;
			}
		}

		/// <summary>Width of a marker within an available width; rectTooNarrow tells whether only the arrow fits.</summary>
		internal static int GetWidth( Control control, int availableWidth, ref AppearanceData appearance, bool isBefore, bool isAfter, out bool rectTooNarrow )
		{
			Font font = control != null ? control.Font : Control.DefaultFont;
			int full = TextRenderer.MeasureText( "\u25C4 30 Sep", font ).Width;
			int arrow = TextRenderer.MeasureText( "\u25C4", font ).Width;
			rectTooNarrow = full > availableWidth / 2;
			return Math.Min( availableWidth, rectTooNarrow ? arrow : full );
		}

		/// <summary>Draws the marker.</summary>
		protected override void DrawForeground( ref UIElementDrawParams drawParams )
		{
			Control control = this.Control;
			TextRenderer.DrawText( drawParams.Graphics, this.Text, control != null ? control.Font : Control.DefaultFont, this.Rect, drawParams.AppearanceData.ForeColor.IsEmpty ? Color.Black : drawParams.AppearanceData.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding | ( this.isBefore ? TextFormatFlags.Left : TextFormatFlags.Right ) );
		}
	}
}
