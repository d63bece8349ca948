// Stand-in for the missing rest of the control library: the colours the schedule controls use in the Office 2003 view style.
using System.Drawing;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The colours of the Office 2003 view style of the schedule controls.</summary>
	internal static class Outlook2003Colors
	{
		/// <summary>The border colour of today.</summary>
		internal static Color GetTodayBorderColor(bool themed)
		{
			return Color.FromArgb(187, 85, 3);
		}

		/// <summary>The back colour of today's header.</summary>
		internal static Color GetTodayHeaderBackColor(bool themed)
		{
			return Color.FromArgb(251, 230, 148);
		}

		/// <summary>The second (gradient) back colour of today's header, from its first back colour.</summary>
		internal static Color GetTodayHeaderBackColor2(Color backColor)
		{
			return Color.FromArgb(Dark(backColor.R), Dark(backColor.G), Dark(backColor.B));
		}

		private static int Dark(int value)
		{
			return value * 85 / 100;
		}

		/// <summary>The back colour of working-hour time slots.</summary>
		internal static Color WorkingHourTimeSlotBackColor { get { return Color.FromArgb(255, 255, 213); } }

		/// <summary>The border colour of working-hour time slots.</summary>
		internal static Color WorkingHourTimeSlotBorderColor { get { return Color.FromArgb(246, 219, 162); } }

		/// <summary>The back colour of non-working-hour time slots.</summary>
		internal static Color NonWorkingHourTimeSlotBackColor { get { return Color.FromArgb(255, 244, 188); } }

		/// <summary>The border colour of non-working-hour time slots.</summary>
		internal static Color NonWorkingHourTimeSlotBorderColor { get { return Color.FromArgb(243, 228, 177); } }
	}
}
