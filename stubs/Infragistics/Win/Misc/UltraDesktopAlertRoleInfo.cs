// Stand-in for the missing rest of the control library: maps the desktop alert's styling roles to role indexes.
namespace Infragistics.Win.Misc
{
	/// <summary>Maps the desktop alert's styling roles to the indexes its component role uses.</summary>
	internal static class UltraDesktopAlertRoleInfo
	{
		/// <summary>The index of a role.</summary>
		public static int ToInteger(UltraDesktopAlertApplicationStylingRole role)
		{
			return (int)role;
		}
	}
}
