// Stand-in for the missing rest of the control library: resolves the appearance of the navigation bar's elements.
using System.Drawing;

namespace Infragistics.Win.Misc.UltraWinNavigationBar
{
	/// <summary>Resolves the appearance of the navigation bar's elements from the control's colors.</summary>
	public class NavigationBarAppearanceManager
	{
		private readonly UltraNavigationBar owner;

		/// <summary>Creates the appearance manager of a navigation bar.</summary>
		public NavigationBarAppearanceManager(UltraNavigationBar owner) { this.owner = owner; }

		/// <summary>Fills the requested colors of a bordered area (back and fore color of the control, a dark border).</summary>
		public void ResolveBorderedAreaElementAppearance(UltraNavigationBarApplicationStylingRole roleId, ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			if ((requestedProps & AppearancePropFlags.BackColor) != 0)
			{
				appearance.BackColor = this.owner.BackColor;
				requestedProps &= ~AppearancePropFlags.BackColor;
			}
			if ((requestedProps & AppearancePropFlags.ForeColor) != 0)
			{
				appearance.ForeColor = this.owner.ForeColor;
				requestedProps &= ~AppearancePropFlags.ForeColor;
			}
			if ((requestedProps & AppearancePropFlags.BorderColor) != 0)
			{
				appearance.BorderColor = SystemColors.ControlDark;
				requestedProps &= ~AppearancePropFlags.BorderColor;
			}
		}
	}
}
