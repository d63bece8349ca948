// Stand-in for the missing rest of the control library: a project that tasks belong to.
using System;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>A project: a key, a name and a start date; its tasks are the calendar info's tasks with its key.</summary>
	[Serializable]
	public class Project : KeyedSubObjectBase
	{
		private UltraCalendarInfo calendarInfo;
		private string name = string.Empty;
		private DateTime startDate = DateTime.Today;
		private ReadOnlyTasksCollection tasks;

		/// <summary>Creates a project.</summary>
		public Project( string key, string name, DateTime startDate ) : base( key )
		{
			this.name = name == null ? string.Empty : name;
			this.startDate = startDate;
		}

		/// <summary>The calendar info.</summary>
		public UltraCalendarInfo CalendarInfo
		{
			get { return this.calendarInfo; }
		}

		/// <summary>Name of the project.</summary>
		public string Name
		{
			get { return this.name; }
			set { this.name = value == null ? string.Empty : value; this.NotifyPropChange( PropertyIds.Name ); }
		}

		/// <summary>The start of the project.</summary>
		public DateTime StartDate
		{
			get { return this.startDate; }
			set { this.startDate = value; this.NotifyPropChange( PropertyIds.StartDate ); }
		}

		/// <summary>The tasks of the project.</summary>
		public ReadOnlyTasksCollection Tasks
		{
			get
			{
				if ( this.tasks == null )
					this.tasks = new ReadOnlyTasksCollection( this );
				return this.tasks;
			}
		}

		internal void InitCalendarInfo( UltraCalendarInfo calendarInfo )
		{
			this.calendarInfo = calendarInfo;
		}

		internal void OnTasksCollectionChanged( Task task, TasksCollectionChangeType changeType )
		{
			this.NotifyPropChange( PropertyIds.Tasks );
		}

		/// <summary>Returns the name.</summary>
		public override string ToString()
		{
			return this.name;
		}
	}
}
