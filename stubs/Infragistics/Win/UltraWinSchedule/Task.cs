// Stand-in for the missing rest of the control library: a task of the calendar info (name, start, duration, constraint, subtasks, dependencies).
using System;
using System.Collections.Generic;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// A task: name, start, duration, percent complete, deadline, constraint, project; it holds its
	/// subtasks (Tasks), the tasks it depends on (Dependencies) and knows the tasks that depend on it.
	/// </summary>
	[Serializable]
	public class Task : SubObjectBase, ITask, IDataBoundItem
	{
		#region Nested types

		/// <summary>How much a new start is checked.</summary>
		internal enum StartDateTimeVerification
		{
			None,
			Constraint,
			All,
		}

		#endregion // Nested types

		#region Members

		private Guid id = Guid.NewGuid();
		private TasksCollection parentCollection;
		private TasksCollection tasks;
		private TaskDependenciesCollection dependencies;
		private List<TaskDependency.DependentTaskInfo> dependents;
		private string name = string.Empty;
		private DateTime startDateTime = DateTime.MinValue;
		private TimeSpan duration;
		private float percentComplete;
		private DateTime deadline = DateTime.MaxValue;
		private TaskConstraint constraint = TaskConstraint.AsSoonAsPossible;
		private DateTime constraintDateTime = DateTime.MinValue;
		private bool milestone;
		private bool expanded = true;
		private string projectKey = string.Empty;
		private Project project;
		private int rowNumber;
		private object bindingListObject;
		private ResourcesCollection resources;
		private int bindingListIndex = -1;

		#endregion // Members

		#region Constructors

		internal Task( TasksCollection parentCollection, DateTime startDateTime, TimeSpan duration, string name, string projectKey )
		{
			this.parentCollection = parentCollection;
			this.startDateTime = startDateTime;
			this.duration = duration < TimeSpan.Zero ? TimeSpan.Zero : duration;
			this.name = name == null ? string.Empty : name;
			this.projectKey = projectKey == null ? string.Empty : projectKey;
		}

		#endregion // Constructors

		#region Properties

		/// <summary>Identifier of the task.</summary>
		public Guid Id
		{
			get { return this.id; }
			set { this.id = value; }
		}

		/// <summary>Name of the task.</summary>
		public string Name
		{
			get { return this.name; }
			set { this.name = value == null ? string.Empty : value; this.NotifyPropChange( TaskPropertyIds.Name ); }
		}

		/// <summary>The start (for a summary task, the earliest start of its subtasks).</summary>
		public DateTime StartDateTime
		{
			get
			{
				if ( this.HasTasks )
				{
					DateTime min = DateTime.MaxValue;
					foreach ( Task t in this.tasks )
						if ( t.StartDateTime < min )
							min = t.StartDateTime;
					return min;
				}
				if ( this.startDateTime == DateTime.MinValue && this.Project != null )
					return this.Project.StartDate;
				return this.startDateTime;
			}
			set { this.SetStartDateTime( value, StartDateTimeVerification.All ); }
		}

		internal DateTime StartDateTimeUnresolved
		{
			get { return this.startDateTime; }
		}

		/// <summary>The end: start plus duration (for a summary task, the latest end of its subtasks).</summary>
		public DateTime EndDateTime
		{
			get
			{
				if ( this.HasTasks )
				{
					DateTime max = DateTime.MinValue;
					foreach ( Task t in this.tasks )
						if ( t.EndDateTime > max )
							max = t.EndDateTime;
					return max;
				}
				return this.StartDateTime + this.duration;
			}
			set { this.Duration = value - this.StartDateTime; }
		}

		internal DateTime EndDateTimeResolved
		{
			get { return this.EndDateTime; }
		}

		/// <summary>How long the task lasts.</summary>
		public TimeSpan Duration
		{
			get { return this.HasTasks ? this.EndDateTime - this.StartDateTime : this.duration; }
			set
			{
				this.duration = value < TimeSpan.Zero ? TimeSpan.Zero : value;
				this.NotifyPropChange( TaskPropertyIds.Duration );
			}
		}

		/// <summary>How much of the task is done (0 to 100).</summary>
		public float PercentComplete
		{
			get { return this.percentComplete; }
			set { this.percentComplete = Math.Max( 0, Math.Min( 100, value ) ); this.NotifyPropChange( "PercentComplete" ); }
		}

		/// <summary>The deadline (DateTime.MaxValue: none).</summary>
		public DateTime Deadline
		{
			get { return this.deadline; }
			set { this.deadline = value; this.NotifyPropChange( "Deadline" ); }
		}

		/// <summary>The scheduling constraint.</summary>
		public TaskConstraint Constraint
		{
			get { return this.constraint; }
			set { this.constraint = value; this.NotifyPropChange( TaskPropertyIds.Constraint ); }
		}

		/// <summary>The date of the scheduling constraint.</summary>
		public DateTime ConstraintDateTime
		{
			get { return this.constraintDateTime; }
			set { this.constraintDateTime = value; this.NotifyPropChange( TaskPropertyIds.Constraint ); }
		}

		/// <summary>Whether the task is a milestone.</summary>
		public bool Milestone
		{
			get { return this.milestone; }
			set { this.milestone = value; this.NotifyPropChange( "Milestone" ); }
		}

		internal bool MilestoneResolved
		{
			get { return this.milestone || ( this.duration == TimeSpan.Zero && !this.HasTasks ); }
		}

		/// <summary>Whether the subtasks are shown.</summary>
		public bool Expanded
		{
			get { return this.expanded; }
			set { this.expanded = value; this.NotifyPropChange( TaskPropertyIds.Expanded ); }
		}

		/// <summary>The collection holding this task.</summary>
		public TasksCollection ParentCollection
		{
			get { return this.parentCollection; }
			internal set { this.parentCollection = value; }
		}

		/// <summary>The task holding this task, or null.</summary>
		public Task Parent
		{
			get { return this.parentCollection != null ? this.parentCollection.OwningTask : null; }
		}

		internal Guid ParentTaskId
		{
			get { Task parent = this.Parent; return parent != null ? parent.Id : Guid.Empty; }
		}

		/// <summary>How deep the task is (0: a root task).</summary>
		public int Level
		{
			get { int level = 0; for ( Task p = this.Parent; p != null; p = p.Parent ) level++; return level; }
		}

		/// <summary>Row number of the task in the flat list of all tasks.</summary>
		public int RowNumber
		{
			get { return this.rowNumber; }
			internal set { this.rowNumber = value; }
		}

		/// <summary>The subtasks.</summary>
		public TasksCollection Tasks
		{
			get
			{
				if ( this.tasks == null )
				{
					this.tasks = new TasksCollection( this );
					this.tasks.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				return this.tasks;
			}
		}

		/// <summary>Whether the task has subtasks (is a summary task).</summary>
		public bool HasTasks
		{
			get { return this.tasks != null && this.tasks.Count > 0; }
		}

		/// <summary>Whether the task is a summary task.</summary>
		public bool IsSummary
		{
			get { return this.HasTasks; }
		}

		/// <summary>The tasks this task depends on.</summary>
		public TaskDependenciesCollection Dependencies
		{
			get
			{
				if ( this.dependencies == null )
					this.dependencies = new TaskDependenciesCollection( this );
				return this.dependencies;
			}
		}

		/// <summary>Whether the task depends on other tasks.</summary>
		public bool HasDependencies
		{
			get { return this.dependencies != null && this.dependencies.Count > 0; }
		}

		internal List<TaskDependency.DependentTaskInfo> Dependents
		{
			get
			{
				if ( this.dependents == null )
					this.dependents = new List<TaskDependency.DependentTaskInfo>();
				return this.dependents;
			}
		}

		internal bool HasDependents
		{
			get { return this.dependents != null && this.dependents.Count > 0; }
		}

		/// <summary>The resources (owners) assigned to the task.</summary>
		public ResourcesCollection Resources
		{
			get
			{
				if ( this.resources == null )
					this.resources = new ResourcesCollection( this.CalendarInfo != null ? this.CalendarInfo.Owners : null );
				return this.resources;
			}
		}

		/// <summary>Key of the project of the task.</summary>
		public string ProjectKey
		{
			get { return this.project != null ? this.project.Key : this.projectKey; }
			set { this.projectKey = value == null ? string.Empty : value; this.project = null; }
		}

		/// <summary>The project of the task (its parent's for a subtask).</summary>
		public Project Project
		{
			get
			{
				Task parent = this.Parent;
				if ( parent != null )
					return parent.Project;
				if ( this.project == null && this.projectKey.Length > 0 )
				{
					UltraCalendarInfo info = this.CalendarInfo;
					if ( info != null && info.Projects.Exists( this.projectKey ) )
						this.project = info.Projects[ this.projectKey ];
				}
				return this.project;
			}
			set { this.project = value; this.projectKey = value != null ? value.Key : string.Empty; }
		}

		/// <summary>The calendar info of the task.</summary>
		public UltraCalendarInfo CalendarInfo
		{
			get { return this.parentCollection != null ? this.parentCollection.CalendarInfo : null; }
		}

		internal int BindingListIndex
		{
			get { return this.bindingListIndex; }
			set { this.bindingListIndex = value; }
		}

		object IDataBoundItem.ListObject
		{
			get { return this.bindingListObject; }
			set { this.bindingListObject = value; }
		}

		int IDataBoundItem.ListIndex
		{
			get { return this.bindingListIndex; }
			set { this.bindingListIndex = value; }
		}

		void IDataBoundItem.DirtyItem( UltraCalendarInfo calendarInfo, bool notify )
		{
		}

		internal object BindingListObject
		{
			get { return this.bindingListObject; }
			set { this.bindingListObject = value; }
		}

		#endregion // Properties

		#region Methods

		internal void SetStartDateTime( DateTime value, StartDateTimeVerification verification )
		{
			this.startDateTime = value;
			this.NotifyPropChange( "StartDateTime" );
		}

		internal static void AdjustConstraintForNewTask( Task task, DateTime startDateTime )
		{
			if ( task.constraint == TaskConstraint.AsSoonAsPossible && startDateTime != DateTime.MinValue )
			{
				Project project = task.Project;
				if ( project != null && startDateTime > project.StartDate )
				{
					task.constraint = TaskConstraint.StartNoEarlierThan;
					task.constraintDateTime = startDateTime;
				}
			}
		}

		internal static void ClearCachedTimeProperties( Task task )
		{
		}

		internal static void ClearCachedTimeProperties( Task task, object context, bool notify )
		{
		}

		internal void VerifyConstraint( TaskConstraint constraint, DateTime constraintDateTime, bool considerDependencies,
			out DateTime adjustedConstraintDateTime, out TaskConstraintViolationReason reason )
		{
			adjustedConstraintDateTime = constraintDateTime;
			reason = TaskConstraintViolationReason.None;
		}

		internal bool VerifyProjectStartDate( DateTime newStart, DateTime originalStart )
		{
			Project project = this.Project;
			return project == null || newStart >= project.StartDate;
		}

		internal bool VerifyDependenciesForSummary()
		{
			return true;
		}

		internal void SetExpandedStateHelper( bool expanded )
		{
			this.expanded = expanded;
			if ( this.tasks != null )
				foreach ( Task t in this.tasks )
					t.SetExpandedStateHelper( expanded );
		}

		internal void OnIsSummaryChanged( bool isSummary )
		{
			this.NotifyPropChange( TaskPropertyIds.Tasks );
		}

		internal void OnRemovedFromCollection( Project project, bool isRepositioning )
		{
		}

		internal void ClearProjectReference( Project project, bool notify )
		{
			this.project = null;
		}

		internal void DirtyBoundPropertyValue( TaskBoundPropertyIds id )
		{
		}

		internal void CleanBoundPropertyValue( TaskBoundPropertyIds id )
		{
		}

		internal static Infragistics.Win.ValueList GetValueList( TaskPropertyIds propId )
		{
			return GetValueList( propId, false );
		}

		internal static Infragistics.Win.ValueList GetValueList( TaskPropertyIds propId, bool summary )
		{
			Infragistics.Win.ValueList list = new Infragistics.Win.ValueList();
			if ( propId == TaskPropertyIds.Constraint )
			{
				foreach ( TaskConstraint c in Enum.GetValues( typeof( TaskConstraint ) ) )
					list.ValueListItems.Add( c, c.ToString() );
			}
			else if ( propId == TaskPropertyIds.DependencyType )
			{
				foreach ( TaskDependencyType t in new TaskDependencyType[] { TaskDependencyType.FinishToStart, TaskDependencyType.StartToStart, TaskDependencyType.FinishToFinish, TaskDependencyType.StartToFinish } )
					list.ValueListItems.Add( t, t.ToString() );
			}
			return list;
		}

		/// <summary>Relays a change of a subtask.</summary>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			this.NotifyPropChange( TaskPropertyIds.Tasks, propChange );
		}

		/// <summary>Returns the name.</summary>
		public override string ToString()
		{
			return this.name;
		}

		#endregion // Methods
	}
}
