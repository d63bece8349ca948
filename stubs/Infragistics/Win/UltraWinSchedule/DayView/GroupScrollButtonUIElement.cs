// Stand-in for the missing rest of the control library: the button in a group header of the day view that scrolls to the previous or next group.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;

namespace Infragistics.Win.UltraWinSchedule.DayView
{
	/// <summary>The button in a group header of the day view that scrolls the columns to the previous or next group.</summary>
	public class GroupScrollButtonUIElement : UIElement
	{
		private const int BUTTON_WIDTH = 16;
		private bool back;

		/// <summary>Creates the button.</summary>
		public GroupScrollButtonUIElement( UIElement parent, bool back ) : base( parent )
		{
			this.back = back;
		}

		/// <summary>Adds a scroll button at the left (back) or right end of a header rectangle; returns the width it takes.</summary>
		internal static int AddScrollButton( UIElement parent, UIElementsCollection oldElements, Rectangle rect, bool back )
		{
			UltraDayView dayView = parent.Control as UltraDayView;
			if ( dayView == null || !dayView.NeedGroupScrollButtons || rect.Width < 2 * BUTTON_WIDTH )
				return 0;
			GroupScrollButtonUIElement button = null;
			for ( int i = 0; oldElements != null && i < oldElements.Count; i++ )
			{
				GroupScrollButtonUIElement old = oldElements[ i ] as GroupScrollButtonUIElement;
				if ( old != null && old.back == back )
				{
					button = old;
					oldElements.RemoveAt( i );
					break;
				}
			}
			if ( button == null )
				button = new GroupScrollButtonUIElement( parent, back );
			button.Rect = back
				? new Rectangle( rect.X, rect.Y, BUTTON_WIDTH, rect.Height )
				: new Rectangle( rect.Right - BUTTON_WIDTH, rect.Y, BUTTON_WIDTH, rect.Height );
			parent.ChildElements.Add( button );
			return BUTTON_WIDTH;
		}

		/// <summary>Draws an arrow button.</summary>
		protected override void DrawForeground( ref UIElementDrawParams drawParams )
		{
			ControlPaint.DrawScrollButton( drawParams.Graphics, this.Rect, this.back ? ScrollButton.Left : ScrollButton.Right, ButtonState.Flat );
		}

		/// <summary>Scrolls the columns by a group.</summary>
		protected override void OnClick()
		{
			UltraDayView dayView = this.Control as UltraDayView;
			if ( dayView == null )
				return;
			int groups = Math.Max( 1, dayView.LogicalGroupCount );
			int step = Math.Max( 1, dayView.LogicalColumnCount / groups );
			dayView.ColumnScrollPosition = Math.Max( 0, dayView.ColumnScrollPosition + ( this.back ? -step : step ) );
		}
	}
}
