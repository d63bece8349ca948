// Stand-in for the missing rest of the control library: the row of column headers of a timeline view, one header per visible column of each visible interval.
using System;
using System.Collections.Generic;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule.Timeline;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	/// <summary>
	/// The row of column headers of a timeline view: it asks the scroll manager where each visible
	/// column of each visible interval lies and puts a column header there.
	/// </summary>
	public class ColumnHeaderAreaUIElement : UIElement
	{
		/// <summary>Creates the column header area.</summary>
		public ColumnHeaderAreaUIElement( UIElement parent ) : base( parent ) { }

		/// <summary>Puts one column header at each column position of each visible interval.</summary>
		protected override void PositionChildElements()
		{
			UIElementsCollection oldElements = this.ChildElements;
			this.childElementsCollection = null;

			ITimelineControl timelineControl = this.Control as ITimelineControl;
			if ( timelineControl == null )
				return;

			Dictionary<DateTimeInterval, List<TimelineScrollManagerBase.ColumnPositioningHelper>> helpers =
				timelineControl.ScrollManager.GetColumnPositioningHelpers( this.RectInsideBorders );
			if ( helpers == null )
				return;

			foreach ( DateTimeInterval interval in timelineControl.VisibleIntervals )
			{
				List<TimelineScrollManagerBase.ColumnPositioningHelper> list;
				if ( !helpers.TryGetValue( interval, out list ) || list == null )
					continue;

				for ( int i = 0; i < list.Count; i++ )
				{
					TimelineScrollManagerBase.ColumnPositioningHelper helper = list[ i ];
					if ( helper.Rect.Width <= 0 || helper.Rect.Height <= 0 )
						continue;

					ColumnHeaderUIElement header = UIElement.ExtractExistingElement( oldElements, typeof( ColumnHeaderUIElement ), true ) as ColumnHeaderUIElement;
					if ( header == null )
						header = new ColumnHeaderUIElement( this );

					header.Initialize( interval, helper.Start, helper.End, i );
					header.Rect = helper.Rect;
					helper.Element = header;
					this.ChildElements.Add( header );
				}
			}
		}
	}
}
