// Stand-in for the missing rest of the control library: the application styling role of the day view.
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The application styling role of the day view; it hands out the roles of its element kinds.</summary>
	public class UltraDayViewRole : UltraScheduleControlRoleBase
	{
		/// <summary>Creates the role of a day view.</summary>
		public UltraDayViewRole( UltraDayView dayView ) : base( dayView ) { }

		/// <summary>The role of a day view element kind.</summary>
		public UIRole GetRole( DayViewApplicationStylingRole role )
		{
			return this.GetRole( role.ToString() );
		}
	}
}
