// Stand-in for the missing rest of the control library: the label of one interval of a timeline view, shown left of the interval's header row.
using System;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule.Timeline;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	/// <summary>The label of one interval of a timeline view: the interval's label text.</summary>
	public class DateTimeIntervalLabelUIElement : UIElement
	{
		private DateTimeInterval interval;

		/// <summary>Creates the label of an interval.</summary>
		public DateTimeIntervalLabelUIElement( UIElement parent, DateTimeInterval interval ) : base( parent )
		{
			this.Initialize( interval );
		}

		/// <summary>Sets the interval again when the element is reused.</summary>
		internal void Initialize( DateTimeInterval interval )
		{
			this.interval = interval;
			this.PrimaryContext = interval;
		}

		/// <summary>The interval labelled.</summary>
		public DateTimeInterval DateTimeInterval { get { return this.interval; } }

		/// <summary>The interval label appearance of the control.</summary>
		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			ITimelineControl timelineControl = this.Control as ITimelineControl;
			if ( timelineControl != null && this.interval != null )
				timelineControl.AppearanceManager.ResolveDateTimeIntervalLabelAppearance( this.interval, ref appearance, ref requestedProps );
		}

		/// <summary>Lays out the label text.</summary>
		protected override void PositionChildElements()
		{
			UIElementsCollection oldElements = this.ChildElements;
			this.childElementsCollection = null;

			string text = this.interval != null ? this.interval.LabelText : string.Empty;
			if ( string.IsNullOrEmpty( text ) )
				return;

			TextUIElement textElement = UIElement.ExtractExistingElement( oldElements, typeof( TextUIElement ), true ) as TextUIElement;
			if ( textElement == null )
				textElement = new TextUIElement( this, text );
			else
				textElement.Text = text;
			textElement.Rect = this.RectInsideBorders;
			this.ChildElements.Add( textElement );
		}
	}
}
