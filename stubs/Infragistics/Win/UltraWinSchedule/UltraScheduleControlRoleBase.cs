// Stand-in for the missing rest of the control library: the application-style role of a schedule control, handing out the roles of its element kinds.
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The application-style role of a schedule control.</summary>
	public class UltraScheduleControlRoleBase : ComponentRole
	{
		private bool enabled = true;

		/// <summary>Creates the role of a schedule control.</summary>
		public UltraScheduleControlRoleBase(object component) : base(component)
		{
		}

		/// <summary>Whether the role's control is enabled.</summary>
		public bool Enabled
		{
			get { return this.enabled; }
			set { this.enabled = value; }
		}

		/// <summary>The role of a schedule element kind.</summary>
		public UIRole GetRole(ScheduleControlBaseApplicationStylingRole role)
		{
			return this.GetRole(role.ToString());
		}
	}
}
