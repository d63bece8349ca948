// Stand-in for the missing rest of the control library: the text element showing an appointment's start or end time in a month or week view.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The text element showing an appointment's start (or, for multi-day appointments, end) time before its subject.</summary>
	public class AppointmentTimeTextUIElement : TextUIElement
	{
		/// <summary>Creates the element with the time text.</summary>
		public AppointmentTimeTextUIElement(UIElement parent, string text) : base(parent, text)
		{
			this.TextVAlign = VAlign.Middle;
		}

		/// <summary>Sets the time text of a reused element.</summary>
		internal void Initialize(string text)
		{
			this.Text = text;
			this.DirtyChildElements();
		}

		/// <summary>The time is drawn by a child text element, so a creation filter that leaves out the children hides it.</summary>
		protected override void PositionChildElements()
		{
			this.ChildElements.Clear();
			this.ChildElements.Add(new TextUIElement(this, this.Text) { Rect = this.Rect, TextVAlign = VAlign.Middle });
		}

		/// <summary>The child text element draws the time.</summary>
		protected override void DrawForeground(ref UIElementDrawParams drawParams)
		{
		}

		/// <summary>
		/// The width the start (isEnd false) or end time text needs within the available width, 0 when it is not shown:
		/// the end time only for multi-day appointments (or when the view's AppointmentEndTimeVisible is on), and neither when it would take more than half the width.
		/// displayAsTime is always false (times are shown as text, not as clock images).
		/// </summary>
		internal static int GetWidth(Control control, Appointment appointment, int availableWidth, ref AppearanceData appearance, bool isEnd, out string text, out bool displayAsTime)
		{
			displayAsTime = false;
			text = string.Empty;
			UltraMonthViewSingleBase view = control as UltraMonthViewSingleBase;
			bool endTimeShown = appointment != null && (appointment.IsMultiDay || (view != null && view.AppointmentEndTimeVisible));
			if (appointment == null || appointment.AllDayEvent || (isEnd && !endTimeShown))
				return 0;
			DateTime time = isEnd ? appointment.EndDateTime : appointment.StartDateTime;
			text = time.ToShortTimeString();
			Font font = control != null ? control.Font : Control.DefaultFont;
			int width = TextRenderer.MeasureText(text, font).Width + 2;
			if (width > availableWidth / 2)
			{
				text = string.Empty;
				return 0;
			}
			return width;
		}
	}
}
