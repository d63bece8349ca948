// Stand-in for the missing rest of the control library: the reminder or recurrence icon of a timeline appointment, drawn as a small symbol.
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	/// <summary>The reminder or recurrence icon of a timeline appointment, drawn as a small symbol; it answers its hit test area.</summary>
	public class AppointmentIndicatorUIElement : AppointmentIndicatorUIElementBase
	{
		private AppointmentHitTestArea hitTestArea;

		/// <summary>Creates the icon (hit area Reminder or Recurrence).</summary>
		public AppointmentIndicatorUIElement( AppointmentUIElement parent, AppointmentHitTestArea hitTestArea ) : base( parent )
		{
			this.hitTestArea = hitTestArea;
		}

		/// <summary>Sets the area again when the element is reused.</summary>
		internal void Initialize( AppointmentHitTestArea hitTestArea )
		{
			this.hitTestArea = hitTestArea;
		}

		/// <summary>The part of the appointment the icon stands for.</summary>
		public AppointmentHitTestArea HitTestArea { get { return this.hitTestArea; } }

		/// <summary>Answers the hit test area; other requests go to the parents.</summary>
		public override object GetContext( Type type, bool checkParentElementContexts )
		{
			if ( type == typeof( AppointmentHitTestArea ) )
				return this.hitTestArea;
			return base.GetContext( type, checkParentElementContexts );
		}

		/// <summary>Draws the symbol: a bell-like dot for a reminder, a circular arrow for a recurrence.</summary>
		protected override void DrawForeground( ref UIElementDrawParams drawParams )
		{
			Rectangle rect = this.Rect;
			rect.Inflate( -2, -2 );
			if ( rect.Width <= 0 || rect.Height <= 0 )
				return;
			Color color = drawParams.AppearanceData.ForeColor.IsEmpty ? SystemColors.ControlText : drawParams.AppearanceData.ForeColor;
			using ( Pen pen = new Pen( color ) )
			{
				if ( this.hitTestArea == AppointmentHitTestArea.Recurrence )
					drawParams.Graphics.DrawArc( pen, rect, 30, 300 );
				else
					drawParams.Graphics.DrawEllipse( pen, rect );
			}
		}
	}
}
