// Stand-in for the missing rest of the control library: the application style roles of the explorer bar's parts.
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>The application style roles of the explorer bar's parts.</summary>
	internal static class StyleUtils
	{
		/// <summary>The parts of the bar a style may dress.</summary>
		internal enum Role
		{
			/// <summary>The area of the groups.</summary>
			ControlArea,
			/// <summary>The inner part of a group's item area.</summary>
			GroupItemAreaInner
		}

		/// <summary>The role of a part of a bar, or null when no style is loaded.</summary>
		internal static UIRole GetRole(UltraExplorerBar bar, Role role)
		{
			ComponentRole componentRole = bar == null ? null : bar.ComponentRole;
			return componentRole == null ? null : componentRole.GetRole("UltraExplorerBar" + role);
		}
	}
}
