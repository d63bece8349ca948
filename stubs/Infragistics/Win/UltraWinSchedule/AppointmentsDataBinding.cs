// Stand-in for the missing rest of the control library: the data source binding of the appointments of a calendar info.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The data source binding of the appointments of a calendar info (unbound by default).</summary>
	public class AppointmentsDataBinding : DataBindingsBase
	{
		internal AppointmentsDataBinding( UltraCalendarInfo calendarInfo ) : base( calendarInfo )
		{
		}

		private string[] memberNames = new string[ 32 ];

		/// <summary>The member bound to an appointment property.</summary>
		public void SetMember( AppointmentPropIds propId, string memberName )
		{
			this.memberNames[ (int)propId ] = memberName;
		}

		/// <summary>The names of the members bound, by AppointmentPropIds.</summary>
		protected override string[] MemberNames
		{
			get { return this.memberNames; }
		}
	}
}
