// Stand-in for the missing rest of the control library: the main element of the month view (day of week headers, week headers, weeks).
using System;
using System.Drawing;

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	/// <summary>
	/// The main element of <see cref="UltraMonthViewSingle"/>: the day of week header row on top, the week header column on
	/// the left and the month area with one row per visible week; the scroll bar's strip on the right is left free.
	/// </summary>
	public class UltraMonthViewSingleUIElement : ControlUIElementBase
	{
		/// <summary>Creates the main element of a month view.</summary>
		public UltraMonthViewSingleUIElement(UltraMonthViewSingle control) : base(control)
		{
		}

		/// <summary>The month view.</summary>
		public UltraMonthViewSingle MonthViewSingle { get { return (UltraMonthViewSingle)this.Control; } }

		/// <summary>Lays out the header row, the week header column and the month area.</summary>
		protected override void PositionChildElements()
		{
			UltraMonthViewSingle control = this.MonthViewSingle;
			UIElementsCollection old = this.childElementsCollection;
			this.childElementsCollection = null;

			Rectangle rect = this.RectInsideBorders;
			if (control.VerticalScrollBar.Visible)
				rect.Width -= control.VerticalScrollBar.Width;

			int preWeekWidth = control.WeekHeadersVisibleResolved ? control.GetPreWeekAreaWidth() : 0;
			int headerHeight = control.DayOfWeekHeadersVisible ? control.GetRequiredDayOfWeekHeaderHeight() : 0;

			if (headerHeight > 0)
			{
				DayOfWeekHeaderAreaUIElement header = ExtractExistingElement(old, typeof(DayOfWeekHeaderAreaUIElement), true) as DayOfWeekHeaderAreaUIElement;
				if (header == null)
					header = new DayOfWeekHeaderAreaUIElement(this);
				// the header area spans the week header column too: its first header is widened by it
				header.Rect = new Rectangle(rect.X, rect.Y, rect.Width, headerHeight);
				this.ChildElements.Add(header);
				header.DirtyChildElements(false);
			}

			Rectangle monthRect = new Rectangle(rect.X + preWeekWidth, rect.Y + headerHeight, Math.Max(0, rect.Width - preWeekWidth), Math.Max(0, rect.Height - headerHeight));

			MonthAreaUIElement monthArea = ExtractExistingElement(old, typeof(MonthAreaUIElement), true) as MonthAreaUIElement;
			if (monthArea == null)
				monthArea = new MonthAreaUIElement(this);
			monthArea.Rect = monthRect;
			this.ChildElements.Add(monthArea);
			monthArea.DirtyChildElements(false);

			if (preWeekWidth > 0)
			{
				PreWeekAreaUIElement preWeek = ExtractExistingElement(old, typeof(PreWeekAreaUIElement), true) as PreWeekAreaUIElement;
				if (preWeek == null)
					preWeek = new PreWeekAreaUIElement(this);
				preWeek.Rect = new Rectangle(rect.X, monthRect.Y, preWeekWidth, monthRect.Height);
				this.ChildElements.Add(preWeek);
				preWeek.DirtyChildElements(false);
			}
		}

		/// <summary>The control's Appearance, then its back colour.</summary>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			UltraMonthViewSingleBase view = this.Control as UltraMonthViewSingleBase;
			if (view != null && view.Appearance != null)
				view.Appearance.MergeData(ref appearance, ref requestedProps);
			if ((requestedProps & AppearancePropFlags.BackColor) != 0)
			{
				appearance.BackColor = this.Control.BackColor;
				requestedProps &= ~AppearancePropFlags.BackColor;
			}
		}
	}
}
