// Stand-in for the missing rest of the control library: the data source binding of the tasks of a calendar info.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The data source binding of the tasks of a calendar info (unbound by default).</summary>
	public class TasksDataBinding : DataBindingsBase
	{
		internal TasksDataBinding( UltraCalendarInfo calendarInfo ) : base( calendarInfo )
		{
		}

		private string[] memberNames = new string[ 32 ];

		/// <summary>The member bound to a task property.</summary>
		public void SetMember( TasksDataBindingPropertyIds propId, string memberName )
		{
			this.memberNames[ (int)propId ] = memberName;
		}

		/// <summary>The names of the members bound, by TasksDataBindingPropertyIds.</summary>
		protected override string[] MemberNames
		{
			get { return this.memberNames; }
		}

		/// <summary>The task's data as bytes, for the all-properties member.</summary>
		internal byte[] SaveTask( Task task )
		{
			string text = task.Id + "|" + task.Name + "|" + task.StartDateTime.Ticks + "|" + task.Duration.Ticks;
			return System.Text.Encoding.UTF8.GetBytes( text );
		}
	}
}
