// Stand-in for the missing rest of the control library: the area of the week view that holds the day cells of the visible week.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Infragistics.Win.UltraWinSchedule.WeekView
{
	/// <summary>
	/// The area of the week view holding the day cells of the visible week in two columns, earlier days on the left;
	/// with seven visible days the last two share the last cell (top and bottom half), as the weekend does in Outlook.
	/// </summary>
	public class WeekAreaUIElement : UIElement
	{
		private int rows = 1;
		private int columns = 2;
		private short compressedDayOfWeek = -1;

		/// <summary>Creates the area.</summary>
		public WeekAreaUIElement(UIElement parent) : base(parent)
		{
		}

		/// <summary>The number of day rows per column.</summary>
		internal int GetNumberOfRows() { return this.rows; }

		/// <summary>The number of day columns.</summary>
		internal int GetNumberOfColumns() { return this.columns; }

		/// <summary>The day of the week shown in the bottom half of the last cell (sharing it with the day before), or -1.</summary>
		internal short GetCompressedDayOfWeek() { return this.compressedDayOfWeek; }

		/// <summary>True if the day cells' borders may be merged with their neighbours'.</summary>
		internal bool CanMergeAdjacentBorders()
		{
			UltraWeekView control = this.Control as UltraWeekView;
			if (control == null)
				return false;
			UIElementBorderStyle style = control.BorderStyleDayResolved;
			return style == UIElementBorderStyle.Solid || style == UIElementBorderStyle.Dashed || style == UIElementBorderStyle.Dotted;
		}

		/// <summary>Lays out the day cells of the visible week.</summary>
		protected override void PositionChildElements()
		{
			UltraWeekView control = this.Control as UltraWeekView;
			UIElementsCollection old = this.childElementsCollection;
			this.childElementsCollection = null;
			if (control == null)
				return;

			// The visible days of the week, from the first visible day on.
			List<DateTime> dates = new List<DateTime>();
			DateTime date = control.GetFirstVisibleDayAsDateTime().Date;
			int visible = Math.Max(1, control.GetVisibleDayOfWeekCount());
			for (int i = 0; i < visible; i++)
			{
				dates.Add(date);
				date = control.GetNextVisibleDay(date);
			}

			bool compress = dates.Count == 7;
			int cells = compress ? 6 : dates.Count;
			this.columns = cells > 1 ? 2 : 1;
			this.rows = (cells + this.columns - 1) / this.columns;
			this.compressedDayOfWeek = compress ? (short)dates[6].DayOfWeek : (short)-1;

			Rectangle rect = this.RectInsideBorders;
			int index = 0;
			for (int cell = 0; cell < cells; cell++)
			{
				int col = cell / this.rows;
				int row = cell % this.rows;
				int left = rect.X + (int)((long)rect.Width * col / this.columns);
				int right = rect.X + (int)((long)rect.Width * (col + 1) / this.columns);
				int top = rect.Y + (int)((long)rect.Height * row / this.rows);
				int bottom = rect.Y + (int)((long)rect.Height * (row + 1) / this.rows);
				Rectangle cellRect = new Rectangle(left, top, right - left, bottom - top);

				if (compress && cell == cells - 1)
				{
					int middle = cellRect.Y + cellRect.Height / 2;
					this.AddDay(old, dates[index++], row, col, DaySizeAndPositionInfo.TopHalfOfRow,
						new Rectangle(cellRect.X, cellRect.Y, cellRect.Width, middle - cellRect.Y));
					this.AddDay(old, dates[index++], row, col, DaySizeAndPositionInfo.BottomHalfOfRow,
						new Rectangle(cellRect.X, middle, cellRect.Width, cellRect.Bottom - middle));
				}
				else
					this.AddDay(old, dates[index++], row, col, DaySizeAndPositionInfo.FullRow, cellRect);
			}
		}

		private void AddDay(UIElementsCollection old, DateTime date, int row, int col, DaySizeAndPositionInfo position, Rectangle rect)
		{
			DayUIElement day = ExtractExistingElement(old, typeof(DayUIElement), true) as DayUIElement;
			if (day == null)
				day = new DayUIElement(this, date, row, col, position);
			else
			{
				day.ReInitializeElement(date, row, col, position);
				Infragistics.Win.UltraWinSchedule.MonthViewSingle.MonthAreaUIElement.DirtyTree(day);
			}
			day.Rect = rect;
			this.ChildElements.Add(day);
		}
	}
}
