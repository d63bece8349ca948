// Stand-in for the missing rest of the control library: the application-style role of a navigation bar component.
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.Misc
{
	/// <summary>The application-style role of a navigation bar: it hands out the roles of the bar's parts.</summary>
	public class UltraNavigationBarRole : ComponentRole
	{
		/// <summary>Creates the role of a navigation bar.</summary>
		public UltraNavigationBarRole(UltraNavigationBar navigationBar) : base(navigationBar, "UltraNavigationBar") { }

		/// <summary>The role of a bar part.</summary>
		public UIRole FromRoleId(UltraNavigationBarApplicationStylingRole roleId)
		{
			return this.GetRole(roleId.ToString());
		}
	}
}
