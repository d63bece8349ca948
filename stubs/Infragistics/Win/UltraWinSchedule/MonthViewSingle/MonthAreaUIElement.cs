// Stand-in for the missing rest of the control library: the area of a month or week view that holds the week rows.
using System;
using System.Drawing;

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	/// <summary>The area of the month view holding one <see cref="WeekUIElement"/> row per visible week, equally tall.</summary>
	public class MonthAreaUIElement : UIElement
	{
		/// <summary>Creates the area.</summary>
		public MonthAreaUIElement(UIElement parent) : base(parent)
		{
		}

		/// <summary>
		/// Marks an element and all its descendants to be laid out again: a reused week row keeps its
		/// day elements, whose activities must follow the calendar info's changes too.
		/// </summary>
		internal static void DirtyTree(UIElement element)
		{
			element.DirtyChildElements(false);
			if (!element.HasChildElements)
				return;
			foreach (UIElement child in element.ChildElements)
				if (child != null)
					DirtyTree(child);
		}

		/// <summary>Lays out the week rows from the first visible day on.</summary>
		protected override void PositionChildElements()
		{
			UltraMonthViewSingle control = this.Control as UltraMonthViewSingle;
			UIElementsCollection old = this.childElementsCollection;
			this.childElementsCollection = null;
			if (control == null)
				return;

			int weeks = Math.Max(1, control.VisibleWeeks);
			Rectangle rect = this.RectInsideBorders;
			DateTime first = control.GetFirstVisibleDayAsDateTime();
			int top = rect.Y;
			for (int i = 0; i < weeks; i++)
			{
				int bottom = rect.Y + (int)((long)rect.Height * (i + 1) / weeks);
				DateTime firstInWeek = first.AddDays(7 * i);
				WeekUIElement week = ExtractExistingElement(old, typeof(WeekUIElement), true) as WeekUIElement;
				if (week == null)
					week = new WeekUIElement(this, i, firstInWeek);
				else
				{
					week.InitElement(i, firstInWeek);
					DirtyTree(week);
				}
				week.Rect = new Rectangle(rect.X, top, rect.Width, bottom - top);
				this.ChildElements.Add(week);
				top = bottom;
			}
		}
	}
}
