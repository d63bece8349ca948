// Stand-in for the missing rest of the control library: the projects of a calendar info.
using System;
using System.Collections;
using System.Collections.Generic;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The projects of a calendar info, by key; UnassignedProject holds the tasks of no project.</summary>
	[Serializable]
	public class ProjectsCollection : KeyedSubObjectsCollectionBase, IEnumerable<Project>
	{
		private UltraCalendarInfo calendarInfo;
		private Project unassignedProject;

		internal ProjectsCollection( UltraCalendarInfo calendarInfo )
		{
			this.calendarInfo = calendarInfo;
		}

		/// <summary>The project of the tasks that belong to no project.</summary>
		public Project UnassignedProject
		{
			get
			{
				if ( this.unassignedProject == null )
				{
					this.unassignedProject = new Project( string.Empty, "(Unassigned)", DateTime.Today );
					this.unassignedProject.InitCalendarInfo( this.calendarInfo );
				}
				return this.unassignedProject;
			}
		}

		/// <summary>The project at the index.</summary>
		public Project this[ int index ]
		{
			get { return (Project)this.GetItem( index ); }
		}

		/// <summary>The project with the key.</summary>
		public Project this[ string key ]
		{
			get { return (Project)this.GetItem( key ); }
		}

		/// <summary>Adds a project.</summary>
		public Project Add( string key, string name, DateTime startDate )
		{
			Project project = new Project( key, name, startDate );
			this.InternalAdd( project );
			project.InitCalendarInfo( this.calendarInfo );
			this.NotifyPropChange( PropertyIds.Projects );
			return project;
		}

		/// <summary>Removes a project.</summary>
		public void Remove( Project project )
		{
			this.InternalRemove( project );
			this.NotifyPropChange( PropertyIds.Projects );
		}

		/// <summary>Removes all projects.</summary>
		internal void Reset( bool notify, bool isDisposing )
		{
			this.InternalClear();
			if ( notify && !isDisposing )
				this.NotifyPropChange( PropertyIds.Projects );
		}

		IEnumerator<Project> IEnumerable<Project>.GetEnumerator()
		{
			foreach ( Project p in this.List.ToArray() )
				yield return p;
		}
	}
}
