// Stand-in for the missing rest of the control library: the column left of the week rows of the month view that holds the week headers.
using System;
using System.Drawing;

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	/// <summary>The column left of the week rows holding one <see cref="WeekNumberUIElement"/> per visible week.</summary>
	public class PreWeekAreaUIElement : UIElement
	{
		/// <summary>Creates the area.</summary>
		public PreWeekAreaUIElement(UIElement parent) : base(parent)
		{
		}

		/// <summary>True if the headers' borders may be merged with their neighbours'.</summary>
		internal bool CanMergeAdjacentBorders()
		{
			UltraMonthViewSingle control = this.Control as UltraMonthViewSingle;
			if (control == null)
				return false;
			UIElementBorderStyle style = control.BorderStyleWeekNumberResolved;
			return style == UIElementBorderStyle.Solid || style == UIElementBorderStyle.Dashed || style == UIElementBorderStyle.Dotted;
		}

		/// <summary>Lays out one week header beside each week row.</summary>
		protected override void PositionChildElements()
		{
			UltraMonthViewSingle control = this.Control as UltraMonthViewSingle;
			UIElementsCollection old = this.childElementsCollection;
			this.childElementsCollection = null;
			if (control == null)
				return;

			UIElement main = this.Parent;
			MonthAreaUIElement monthArea = main != null ? main.GetDescendant(typeof(MonthAreaUIElement)) as MonthAreaUIElement : null;
			if (monthArea == null)
				return;
			monthArea.VerifyChildElements(false);
			foreach (UIElement child in monthArea.ChildElements)
			{
				WeekUIElement week = child as WeekUIElement;
				if (week == null || week.Week == null)
					continue;
				WeekNumberUIElement header = new WeekNumberUIElement(this, week.Week.WeekNumber, week.FirstVisibleDayInWeek, week.VisiblePosition);
				header.Rect = new Rectangle(this.Rect.X, week.Rect.Y, this.Rect.Width, week.Rect.Height);
				this.ChildElements.Add(header);
			}
		}
	}
}
