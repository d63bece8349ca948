// Stand-in for the missing rest of the control library: places desktop alert windows on the screen.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc.UltraWinDesktopAlert
{
	/// <summary>Places desktop alert windows on the screen.</summary>
	internal static class DesktopAlertWindowLocationManager
	{
		/// <summary>Keeps a location inside the working area.</summary>
		public static void VerifyScreenLocation(ref Point location, Size size)
		{
			VerifyScreenLocation(ref location, size, false);
		}

		/// <summary>Keeps a location inside the working area of its screen.</summary>
		public static void VerifyScreenLocation(ref Point location, Size size, bool allScreens)
		{
			Rectangle area = Screen.FromPoint(location).WorkingArea;
			location.X = System.Math.Max(area.Left, System.Math.Min(location.X, area.Right - size.Width));
			location.Y = System.Math.Max(area.Top, System.Math.Min(location.Y, area.Bottom - size.Height));
		}

		/// <summary>The location of a window at a corner of a screen, above the windows already shown there.</summary>
		public static Point GetScreenLocation(UltraDesktopAlertWindowInfo info, ScreenPosition position, Size size, Screen screen)
		{
			Rectangle area = (screen ?? Screen.PrimaryScreen).WorkingArea;
			bool right = position != ScreenPosition.BottomLeft && position != ScreenPosition.TopLeft;
			bool bottom = position != ScreenPosition.TopLeft && position != ScreenPosition.TopRight;
			Point p = new Point(right ? area.Right - size.Width - 4 : area.Left + 4, bottom ? area.Bottom - size.Height - 4 : area.Top + 4);
			if (info.DesktopAlert != null)
				VerifyNoOverlap(ref p, size, info, info.DesktopAlert.WindowInfoManager.WindowInfoList, bottom);
			return p;
		}

		/// <summary>Moves a location past the windows it would overlap; false when it had to move.</summary>
		public static bool VerifyNoOverlap(ref Point location, Size size, UltraDesktopAlertWindowInfo info, List<UltraDesktopAlertWindowInfo> others, bool upwards)
		{
			bool moved = false;
			for (int pass = 0; pass < others.Count; pass++)
			{
				bool overlap = false;
				foreach (UltraDesktopAlertWindowInfo other in others)
				{
					if (other == info || other.Bounds.IsEmpty)
						continue;
					if (other.Bounds.IntersectsWith(new Rectangle(location, size)))
					{
						location.Y = upwards ? other.Bounds.Top - size.Height - 4 : other.Bounds.Bottom + 4;
						overlap = moved = true;
					}
				}
				if (!overlap)
					break;
			}
			return !moved;
		}
	}
}
