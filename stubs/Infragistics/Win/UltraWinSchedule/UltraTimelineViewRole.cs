// Stand-in for the missing rest of the control library: the application styling role of a timeline view.
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The application styling role of a timeline view.</summary>
	public class UltraTimelineViewRole : UltraScheduleControlRoleBase
	{
		/// <summary>Creates the role of a timeline view.</summary>
		public UltraTimelineViewRole( UltraTimelineView timelineView ) : base( timelineView ) { }

		/// <summary>The role of a timeline view element kind.</summary>
		public UIRole GetRole( TimelineViewApplicationStylingRole role )
		{
			return this.GetRole( role.ToString() );
		}
	}
}
