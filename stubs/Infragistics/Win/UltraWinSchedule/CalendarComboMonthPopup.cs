// Stand-in for the missing rest of the control library: the drop-down of a calendar combo, holding its month calendar.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The drop-down part of an <see cref="UltraCalendarCombo"/>: a month calendar in a panel.
	/// </summary>
	public class CalendarComboMonthPopup : Panel
	{
		private readonly UltraMonthViewMulti monthViewMulti = new UltraMonthViewMulti();

		/// <summary>Creates the drop-down with its month calendar.</summary>
		public CalendarComboMonthPopup()
		{
			this.monthViewMulti.Dock = DockStyle.Fill;
			this.Controls.Add(this.monthViewMulti);
			this.monthViewMulti.MouseLeave += (sender, e) => this.OnMouseLeaveElement(new UIElementEventArgs(null));
		}

		/// <summary>Gets the month calendar shown in the drop-down.</summary>
		public UltraMonthViewMulti MonthViewMulti
		{
			get { return this.monthViewMulti; }
		}

		/// <summary>Raised when the mouse leaves an element of the drop-down.</summary>
		public event UIElementEventHandler MouseLeaveElement;

		/// <summary>Raises <see cref="MouseLeaveElement"/>.</summary>
		protected virtual void OnMouseLeaveElement(UIElementEventArgs e)
		{
			if (this.MouseLeaveElement != null)
				this.MouseLeaveElement(this, e);
		}
	}
}
