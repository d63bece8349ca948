// Stand-in for the missing rest of the control library: the application styling role of the week view.
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The application styling role of the week view, handing out the roles of its areas.</summary>
	public class UltraWeekViewRole : UltraScheduleControlRoleBase
	{
		/// <summary>Creates the role of a week view.</summary>
		public UltraWeekViewRole( UltraWeekView weekView ) : base( weekView ) { }

		/// <summary>The role of an area of the week view.</summary>
		public UIRole GetRole( WeekViewApplicationStylingRole role )
		{
			return this.GetRole( role.ToString() );
		}
	}
}
