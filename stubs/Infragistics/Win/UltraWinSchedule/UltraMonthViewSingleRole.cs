// Stand-in for the missing rest of the control library: the application styling role of the month view.
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The application styling role of the month view, handing out the roles of its areas.</summary>
	public class UltraMonthViewSingleRole : UltraScheduleControlRoleBase
	{
		/// <summary>Creates the role of a month view.</summary>
		public UltraMonthViewSingleRole( UltraMonthViewSingle monthView ) : base( monthView ) { }

		/// <summary>The role of an area of the month view.</summary>
		public UIRole GetRole( MonthViewSingleApplicationStylingRole role )
		{
			return this.GetRole( role.ToString() );
		}
	}
}
