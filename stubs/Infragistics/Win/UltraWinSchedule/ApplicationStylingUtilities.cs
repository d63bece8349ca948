// Stand-in for the missing rest of the control library: the schedule controls' helper that merges an application-style role's appearance.
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Merges the appearance of an application-style role into resolved appearance data.</summary>
	internal static class ApplicationStylingUtilities
	{
		/// <summary>Merges the role's appearance for the state into the data (nothing when there is no role).</summary>
		internal static void ResolveAppearance(UIRole role, RoleState state, ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			if (role != null)
				role.ResolveAppearance(ref appearance, ref requestedProps, state);
		}

		/// <summary>Whether the role has an appearance of its own for the state (roles carry none here).</summary>
		internal static bool HasAppearance(UIRole role, RoleState state)
		{
			return false;
		}
	}
}
