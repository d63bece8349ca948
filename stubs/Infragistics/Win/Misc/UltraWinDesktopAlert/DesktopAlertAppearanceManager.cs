// Stand-in for the missing rest of the control library: resolves the appearance of desktop alert windows.
namespace Infragistics.Win.Misc.UltraWinDesktopAlert
{
	/// <summary>Resolves the appearance of desktop alert windows from the component's appearance.</summary>
	internal class DesktopAlertAppearanceManager
	{
		/// <summary>The part of a window whose appearance is resolved.</summary>
		internal enum ResolveWindowAppearanceContext
		{
			ClientArea,
			ControlBorders,
			Caption,
			Text,
			Footer,
		}

		private readonly UltraDesktopAlert owner;

		public DesktopAlertAppearanceManager(UltraDesktopAlert owner) { this.owner = owner; }

		/// <summary>Fills the requested properties from the component's appearance.</summary>
		public void ResolveWindowAppearance(ResolveWindowAppearanceContext context, ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			AppearanceBase source = this.owner.Appearance;
			if (source == null)
				return;
			if ((requestedProps & AppearancePropFlags.Image) != 0 && source.Image != null)
			{
				appearance.Image = source.Image;
				requestedProps &= ~AppearancePropFlags.Image;
			}
			if ((requestedProps & AppearancePropFlags.BackColor) != 0 && !source.BackColor.IsEmpty)
			{
				appearance.BackColor = source.BackColor;
				requestedProps &= ~AppearancePropFlags.BackColor;
			}
			if ((requestedProps & AppearancePropFlags.ForeColor) != 0 && !source.ForeColor.IsEmpty)
			{
				appearance.ForeColor = source.ForeColor;
				requestedProps &= ~AppearancePropFlags.ForeColor;
			}
		}
	}
}
