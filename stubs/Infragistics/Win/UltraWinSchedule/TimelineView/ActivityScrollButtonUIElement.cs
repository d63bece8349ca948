// Stand-in for the missing rest of the control library: the button of a timeline owner row that scrolls its activities up or down by one row.
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	/// <summary>
	/// The button of a timeline owner row that scrolls its activities up or down by one row: it
	/// draws an arrow and, when clicked, has the view scroll the row's activities.
	/// </summary>
	public class ActivityScrollButtonUIElement : ButtonUIElement
	{
		/// <summary>The size of the button.</summary>
		public static readonly Size ElementSize = new Size( 12, 8 );

		/// <summary>The space around the button.</summary>
		public static readonly Size ElementPadding = new Size( 2, 2 );

		private ScrollButton direction;

		/// <summary>Creates a scroll button.</summary>
		public ActivityScrollButtonUIElement( UIElement parent, ScrollButton direction ) : base( parent )
		{
			this.Initialize( direction );
		}

		/// <summary>Sets the direction again when the element is reused.</summary>
		public void Initialize( ScrollButton direction )
		{
			this.direction = direction;
			this.PrimaryContext = direction;
		}

		/// <summary>The direction the button scrolls.</summary>
		public ScrollButton Direction { get { return this.direction; } }

		/// <summary>The owner of the row.</summary>
		public Owner Owner { get { return this.GetContext( typeof( Owner ) ) as Owner; } }

		/// <summary>Scrolls the row's activities.</summary>
		protected override void OnClick()
		{
			UltraTimelineView view = this.Control as UltraTimelineView;
			Owner owner = this.Owner;
			if ( view != null && owner != null )
				view.ActivityScrollButtonClickHelper( owner, this.direction, Infragistics.Win.UIActionNotification.UIAction.WidgetClick );
			base.OnClick();
		}

		/// <summary>Draws the arrow.</summary>
		protected override void DrawForeground( ref UIElementDrawParams drawParams )
		{
			Rectangle rect = this.RectInsideBorders;
			if ( rect.Width <= 2 || rect.Height <= 2 )
				return;
			rect.Inflate( -1, -1 );
			Point[] points = this.direction == ScrollButton.Up
				? new Point[] { new Point( rect.Left, rect.Bottom - 1 ), new Point( rect.Left + rect.Width / 2, rect.Top ), new Point( rect.Right - 1, rect.Bottom - 1 ) }
				: new Point[] { new Point( rect.Left, rect.Top ), new Point( rect.Left + rect.Width / 2, rect.Bottom - 1 ), new Point( rect.Right - 1, rect.Top ) };
			Color color = drawParams.AppearanceData.ForeColor.IsEmpty ? SystemColors.ControlText : drawParams.AppearanceData.ForeColor;
			using ( Brush brush = new SolidBrush( color ) )
				drawParams.Graphics.FillPolygon( brush, points );
		}
	}
}
