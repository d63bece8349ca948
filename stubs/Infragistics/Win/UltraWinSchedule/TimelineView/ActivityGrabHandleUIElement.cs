// Stand-in for the missing rest of the control library: the grab handle drawn at the start or end of a selected timeline activity.
using System;
using System.Drawing;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	/// <summary>The grab handle drawn at the start or end of a selected timeline activity: a small filled box beside the activity.</summary>
	public class ActivityGrabHandleUIElement : UIElement
	{
		private ActivityUIElementBase activityElement;

		/// <summary>Creates the grab handle of an activity element.</summary>
		public ActivityGrabHandleUIElement( UIElement parent, ActivityUIElementBase activityElement ) : base( parent )
		{
			this.Initialize( activityElement );
		}

		/// <summary>Sets the activity element again when the handle is reused.</summary>
		public void Initialize( ActivityUIElementBase activityElement )
		{
			this.activityElement = activityElement;
		}

		/// <summary>The activity element the handle belongs to.</summary>
		public ActivityUIElementBase ActivityElement { get { return this.activityElement; } }

		/// <summary>The rectangle of the handle left (start) or right (end) of an activity element.</summary>
		public static Rectangle GetBounds( ActivityUIElementBase activityElement, bool start, int width )
		{
			if ( activityElement == null || width <= 0 )
				return Rectangle.Empty;
			Rectangle rect = activityElement.Rect;
			return new Rectangle( start ? rect.Left - width : rect.Right, rect.Top, width, rect.Height );
		}

		/// <summary>Draws the handle.</summary>
		protected override void DrawForeground( ref UIElementDrawParams drawParams )
		{
			Rectangle rect = this.Rect;
			if ( rect.Width <= 0 || rect.Height <= 0 )
				return;
			drawParams.Graphics.FillRectangle( SystemBrushes.ControlDark, rect );
		}
	}
}
