// Stand-in for the missing rest of the control library: the application-style role of a desktop alert component.
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.Misc
{
	/// <summary>The application-style role of a desktop alert: it hands out the roles of the window parts by index.</summary>
	public class UltraDesktopAlertRole : ComponentRole
	{
		/// <summary>Creates the role of a desktop alert.</summary>
		public UltraDesktopAlertRole(UltraDesktopAlert desktopAlert) : base(desktopAlert, "UltraDesktopAlert") { }

		/// <summary>The role of a window part, by index.</summary>
		public UIRole GetRole(int index)
		{
			return this.GetRole(((UltraDesktopAlertApplicationStylingRole)index).ToString());
		}
	}
}
