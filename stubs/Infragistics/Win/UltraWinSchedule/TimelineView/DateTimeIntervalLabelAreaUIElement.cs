// Stand-in for the missing rest of the control library: the area left of the column headers of a timeline view that holds one label per visible interval, level with that interval's header row.
using System;
using System.Collections.Generic;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule.Timeline;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	/// <summary>
	/// The area left of the column headers of a timeline view: one label per visible interval
	/// that has label text, level with that interval's row of column headers.
	/// </summary>
	public class DateTimeIntervalLabelAreaUIElement : UIElement
	{
		/// <summary>Creates the label area.</summary>
		public DateTimeIntervalLabelAreaUIElement( UIElement parent ) : base( parent ) { }

		/// <summary>Puts a label beside each visible interval's header row.</summary>
		protected override void PositionChildElements()
		{
			UIElementsCollection oldElements = this.ChildElements;
			this.childElementsCollection = null;

			ITimelineControl timelineControl = this.Control as ITimelineControl;
			if ( timelineControl == null || !timelineControl.SupportsDateTimeIntervalLabels )
				return;

			Rectangle rect = this.RectInsideBorders;
			int top = rect.Top;
			foreach ( DateTimeInterval interval in timelineControl.VisibleIntervals )
			{
				int height = timelineControl.Metrics.ColumnMetrics[ interval ].HeaderHeight;
				if ( height <= 0 )
					continue;

				DateTimeIntervalLabelUIElement label = UIElement.ExtractExistingElement( oldElements, typeof( DateTimeIntervalLabelUIElement ), true ) as DateTimeIntervalLabelUIElement;
				if ( label == null )
					label = new DateTimeIntervalLabelUIElement( this, interval );
				else
					label.Initialize( interval );

				label.Rect = new Rectangle( rect.Left, top, rect.Width, Math.Min( height, rect.Bottom - top ) );
				this.ChildElements.Add( label );
				top += height;
				if ( top >= rect.Bottom )
					break;
			}
		}
	}
}
