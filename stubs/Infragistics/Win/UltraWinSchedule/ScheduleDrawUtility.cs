// Stand-in for the missing rest of the control library: drawing sizes and default colours shared by the schedule views.
using System.Drawing;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Drawing sizes and default colours shared by the schedule views.</summary>
	internal static class ScheduleDrawUtility
	{
		/// <summary>The size of the grab handles of a selected appointment in the Office 2007 style.</summary>
		internal const int OFFICE2007_APPOINTMENT_GRAB_HANDLE_SIZE = 5;

		/// <summary>Space left beside appointments in a day view column in the Office 2007 style.</summary>
		internal const int OFFICE2007_DAYVIEW_APPOINTMENT_WIDTH_PADDING = 6;

		/// <summary>Space added to the height of appointments in the day view in the Office 2007 style.</summary>
		internal const int OFFICE2007_DAYVIEW_APPOINTMENT_HEIGHT_PADDING = 4;

		/// <summary>Space added to the height of all-day events in the day view in the Office 2007 style.</summary>
		internal const int OFFICE2007_DAYVIEW_ALLDAYEVENT_HEIGHT_PADDING = 4;

		/// <summary>Lays out the text of a day header in the Office 2007 style: the day's own text, else its date, centred.</summary>
		internal static void PositionChildElementsOffice2007DayHeader(UIElement header, UIElementsCollection oldElements, System.DateTime date, Owner owner, string dayText)
		{
			if (string.IsNullOrEmpty(dayText))
				dayText = header.Rect.Width >= 120 ? date.ToString("dddd, d MMMM") : date.ToString("ddd d");
			TextUIElement text = UIElement.ExtractExistingElement(oldElements, typeof(TextUIElement), true) as TextUIElement;
			if (text == null)
				text = new TextUIElement(header, dayText);
			else
				text.Text = dayText;
			text.Rect = header.RectInsideBorders;
			text.TextHAlign = HAlign.Center;
			header.ChildElements.Add(text);
		}

		/// <summary>Sets the default colours of a day header in the Office 2007 style: the scheme's header colours, today's in orange.</summary>
		internal static void SetDayHeaderAppearancePropertyDefaultValuesOffice2007(Outlook2007ColorScheme scheme, bool isToday, bool isHotTracking, ref AppearanceData defaultValues)
		{
			if (isToday)
			{
				defaultValues.BackColor = Color.FromArgb(248, 216, 126);
				defaultValues.BackColor2 = Color.FromArgb(242, 180, 60);
				defaultValues.BorderColor = scheme.CurrentDayBorderColor;
			}
			else
			{
				defaultValues.BackColor = isHotTracking ? scheme.HotTrackingHeaderBackColor : scheme.HeaderBackColor;
				defaultValues.BackColor2 = isHotTracking ? scheme.HotTrackingHeaderBackColor2 : scheme.HeaderBackColor2;
				defaultValues.BorderColor = scheme.DayBorderColor;
			}
			defaultValues.BackGradientStyle = GradientStyle.Vertical;
			defaultValues.ForeColor = Color.Black;
		}
	}
}
