using System;
using System.Collections;
using System.Text;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
using System.Globalization;
using System.Text.RegularExpressions;

using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinSchedule
{
	#region TaskDependenciesCollection Class
	/// <summary>
	/// Represents a collection of TaskDependency objects.
	/// This collection cannot be shared between Task objects.
	/// i.e. If two tasks both have a dependency on the same task they cannot use one collection.  They must each
	/// have their own collection.
	/// </summary>
	[Serializable()]
	public class TaskDependenciesCollection : SubObjectsCollectionBase, ISerializable, IEnumerable<TaskDependency>
	{
		/// <summary>
		/// Read once when the type is first used, so the separator for both parsing and display
		/// follows the culture current at that moment, not the culture current at each call.
		/// </summary>
		internal static readonly string ListSeparator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;

		/// <summary>
		/// Flags so a caller can ask for constraint checks, project start checks, or both; All is
		/// exactly Constraints | ProjectStartDate.
		/// </summary>
		[Flags]
		internal enum Verify
		{
			None					= 0, 
			Constraints				= 1, 
			ProjectStartDate		= 2,
			
			All						= 3,
		}

		#region Private/Internal Members

		private Task  owningTask;

		#endregion //Private/Internal Members

		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="TaskDependenciesCollection"/> class.
		/// </summary>
		/// <param name="owningTask">The task for which to create the collection.</param>
		internal TaskDependenciesCollection(Task owningTask) 
		{
			this.owningTask = owningTask;
        }
		#endregion //Constructor

		/// <summary>
		/// Copy the members of the specified collection.
		/// </summary>
		/// <param name="owningTask">The task for which to create the collection.</param>
		/// <param name="source">Collection to copy from.</param>
		internal void InitializeFrom(Task owningTask, TaskDependenciesCollection source)
		{
			// The owning task is replaced before copying; the dependents fix-up below
			// compares against the source collection's owner.
			this.owningTask	= owningTask;
			this.tagValue	= source.tagValue;

			ArrayList list = source.List;
			
			//Populate the new collection.
			//
			this.List.Clear();
			// The same TaskDependency instances are shared with the source, not cloned; both
			// collections then refer to one object per link.
			for (int i=0; i<list.Count; i++)
				this.List.Add(source.List[i]);

			// Swap out the source task with the owningTask in the predecessors DependentTaskInfo collection.
			//
			for (int i=0; i<list.Count; i++)
			{
				TaskDependency td = list[i] as TaskDependency;
				Task predecessorTask = td.Predecessor;

				// Be sure that the predecessor is still set. This could get cleared because the
				// referenced task in the original collection was deleted.
				//
				if ( null != td.Predecessor )
				{
					foreach (TaskDependency.DependentTaskInfo info in predecessorTask.Dependents)
					{
						Task task = info.Dependent;
						// Dependents entries equal to the source's owning task are re-pointed at this
						// owningTask instance, so the predecessor links back to the copy.
						if (task != null && task.Equals(source.OwningTask))
							info.SetDependent(owningTask);
					}
				}
			}
		}	//InitializeFrom

        #region OwningTask

        /// <summary>
		/// Returns the task whose dependency list is managed by this collection.
		/// </summary>
		public Task OwningTask
		{
			get { return this.owningTask; }
		}

		internal void InitOwningTask(Task value)
		{
			this.owningTask = value;
		}
		#endregion //OwningTask

		#region Add
		/// <summary>
		/// Adds a task dependency for the specified task (the predecessor) and type.
		/// This method won't allow to add a predecessor if there is already an existing one for the same task.
		/// </summary>
		public TaskDependency Add(Task predecessor, TaskDependencyType dependencyType)
		{
			if ( null == predecessor )
				throw new System.ArgumentNullException("predecessor");

			return this.AddHelper( predecessor, dependencyType, true );
		}	//Add

		internal TaskDependency AddHelper(Task predecessor, TaskDependencyType dependencyType, bool notify)
		{
			// Public adds run every check: the circular-link check, the constraint prompt and the
			// project start check.
			return this.AddHelper(predecessor, dependencyType, notify, Verify.All );
        }	//AddHelper

		internal TaskDependency AddHelper(Task predecessor, TaskDependencyType dependencyType, bool notify, Verify verify )
		{
			TaskDependency taskDependency = new TaskDependency(this, predecessor, dependencyType);

			bool added = this.AddHelper(taskDependency, notify, verify, true);

			// Returns null when a constraint prompt or the project start check turned the link
			// down; the collection is then unchanged.
			return added ? taskDependency : null;
		}	//AddHelper

		private bool AddHelper(TaskDependency taskDependency, bool notify, Verify verify, bool setDependents)
		{
			// The predecessor task and its dependency type are required
			//
			if (taskDependency == null)
				throw new System.ArgumentNullException("taskDependency");

			// Duplicate predecessors are not allowed.
			// 
			Task predecessor = taskDependency.Predecessor;
			Task owningTask = this.OwningTask;
			// Duplicate predecessors only throw when there is an owning task; without one, a
			// second link to the same predecessor is accepted.
			if ( this.Contains(predecessor) && null != owningTask )
				throw new TaskException(owningTask, SR.GetString( "TaskDependenciesCollection_Exception_Duplicate", predecessor.Name ));

			// Circular Dependency
			// Check for this before the constraints and project start date constraints so
			// user doesn't get warnings like 'task's predecessor moved it past the project end date'
			// and what not when it's not going to be allowed to link anyways.
			// 
			this.VerifyCanLinkTasks(new List<TaskDependency>(new TaskDependency[]{taskDependency}));

			if ( verify != Verify.None )
			{
				UltraCalendarInfo calendarInfo = null != owningTask ? owningTask.CalendarInfo : null;

				// We have to verify that the task's constraint and start/end project constraints are not
				// conflicting with the new dependency constraint.  Create a temp collection of dependencies
				// that includes the new taskDependency.
				//
				if ( ( verify & Verify.Constraints ) == Verify.Constraints &&
					null != calendarInfo )
				{
					TaskConstraint constraint = owningTask.Constraint;

					DateTime constraintDateTime = owningTask.ConstraintDateTime;

					DateTime adjustedConstraintDateTime = constraintDateTime;
					TaskConstraintViolationReason conflictReason = TaskConstraintViolationReason.None;

					// The verified constraint is the owner's current one; a DependencyConflict
					// reason means the dependencies disagree with it.
					owningTask.VerifyConstraint( constraint, constraintDateTime, 
						true, out adjustedConstraintDateTime, out conflictReason );

					if ( conflictReason == TaskConstraintViolationReason.DependencyConflict )
					{
						string constraintStr = SR.GetString( string.Format( "TaskConstraint_{0}_DisplayText", constraint ) );
						string messageBoxText = SR.GetString( "TaskConstraintViolation_DependencyConflict_Dependency",
							owningTask, constraintStr );

						TaskConstraintViolationEventArgs taskConstraintViolationEventArgs = 
							new TaskConstraintViolationEventArgs( owningTask, constraint, 
							TaskConstraintViolationReason.DependencyConflict,
							TaskConstraintViolationAction.Override,
							messageBoxText );

						// The prompt is shown only for constraints that anchor a time; otherwise
						// the default Override applies quietly.
						taskConstraintViolationEventArgs.PromptUser = TaskRuleManager.ConstraintAnchorsTime( constraint );

						TaskConstraintViolationAction action = TaskRuleManager.FireTaskConstraintViolationHelper(
							calendarInfo, taskConstraintViolationEventArgs, TaskConstraintViolationAction.Override );

						// DoNothing from the handler cancels the add before anything is stored;
						// other actions let the link through.
						if ( action == TaskConstraintViolationAction.DoNothing )
							return false;
					}
				}

				if ( ( verify & Verify.ProjectStartDate ) == Verify.ProjectStartDate &&
					null != calendarInfo )
				{
					// The project start is checked against the existing links plus the new one,
					// because resolving the start needs the complete set.
					List<TaskDependency> tempDependencies = new List<TaskDependency>( );

					for ( int i = 0; i < this.List.Count; i++ )
					{
						TaskDependency td = this.List[i] as TaskDependency;

						if ( null != td )
							tempDependencies.Add(td);
					}

					tempDependencies.Add(taskDependency);

					if ( !this.VerifyProjectStart( tempDependencies ) )
						return false;
				}
			}

			// The link is stored only after every check has passed, so a rejected or throwing add
			// leaves the list and the predecessor's Dependents untouched.
			this.List.Add(taskDependency);

			// Add the owning task to the predecessor's Dependents collection.
			// 
			if ( setDependents )
				taskDependency.Predecessor.Dependents.Add(new TaskDependency.DependentTaskInfo(OwningTask, taskDependency.DependencyType));

			if ( notify )
				this.NotifyPropChange(TaskPropertyIds.Dependencies);

			return true;
		}	//AddHelper

		private bool VerifyProjectStart( List<TaskDependency> dependencies )
		{
			// Check the start date of this task, resolved with respect to the dependencies,
			// against the project range.
			Task owningTask = this.OwningTask;
			if ( null == owningTask )
				return true;

			DateTime origStart = owningTask.StartDateTime;
			DateTime origEnd = owningTask.EndDateTime;

			DateTime dummy;
			DateTime projStart, projEnd;
			// The first out value holds the project start that ResolveTaskStart takes as a bound;
			// projStart itself goes unused here.
			TaskRuleManager.GetProjectRange( owningTask, out dummy, out projStart, out projEnd );

			// Check in terms of the new start date.
			DateTime resolvedStartDate = TaskRuleManager.ResolveTaskStart( owningTask.Constraint,
				owningTask.ConstraintDateTime, 
				origStart, origEnd, 
				dependencies, 
				owningTask.HasDependents ? owningTask.Dependents : null,
				dummy, projEnd );

			// The start is resolved as if the given dependencies were in place, then compared with
			// the current start before being accepted.
			bool rejected = !owningTask.VerifyProjectStartDate( resolvedStartDate, origStart );

			return !rejected;
		}	//VerifyProjectStart

		private void VerifyCanLinkTasks( List<TaskDependency> dependencies )
		{
			if ( null == dependencies || dependencies.Count <= 0 )
				return;

			Task owningTask = this.OwningTask;
			if ( null == owningTask )
				return;

			foreach ( TaskDependency dependency in dependencies )
			{
				// A link with no predecessor ends the whole check, so links after it in the list
				// are not checked.
				if ( null == dependency.Predecessor )
					return;

				// Throws on a circular or otherwise disallowed link; nothing is caught here, so
				// the exception reaches the caller.
				TaskRuleManager.VerifyCanLinkTasks( owningTask, dependency.Predecessor, dependency.DependencyType, true );
			}
		}	//VerifyCanLinkTasks
		#endregion //Add

		#region Remove
		/// <summary>
		/// Removes a dependency from the collection.
		/// </summary>
		/// <param name="predecessor">The task whose dependency is to be removed.</param> 

		public void Remove(Task predecessor)
		{
			this.RemoveHelper( predecessor, true );
		}	//Remove

		internal void RemoveHelper(Task predecessor, bool notify)
		{
			// A predecessor not in the list is ignored without error.
			int index = this.IndexOf(predecessor);

			if (index < 0)
				return;

			this.List.RemoveAt(index);

			// Remove from Dependents too
			//
			TaskDependency.DependentTaskInfo.Remove( predecessor.Dependents, this.OwningTask );

			if ( notify )
				this.NotifyPropChange(TaskPropertyIds.Dependencies);
		}

		/// <summary>
		/// Clears all the dependencies in the collection.
		/// </summary>
		public void Clear()
		{
			this.Clear( true );
		}

		internal void Clear( bool notify )
		{
			// Walks backwards so that RemoveAt does not shift entries that have not been visited
			// yet.
			for ( int i = this.Count - 1; i >= 0; i-- )
			{
				TaskDependency dependency = this[i];

				RemoveHelper( dependency.Predecessor, false );
			}

			if ( notify )
				this.NotifyPropChange( TaskPropertyIds.Dependencies );
		}
		#endregion //Remove

		#region Contains

		/// <summary>
		/// Returns true if the collection contains the specified dependency.
		/// </summary>
		/// <param name="predecessor">The task whose dependency is to be checked.</param> 
		public bool Contains(Task predecessor)
		{
			return this.IndexOf(predecessor) >= 0;
        }
		#endregion //Contains

		#region IndexOf

		/// <summary>
		/// Returns the index on the specified dependency.
		/// </summary>
		/// <param name="predecessor">The task whose dependency is to be looked up for.</param> 
		public int IndexOf(Task predecessor)
		{
			ArrayList list = this.List;

			int count = list.Count;
			for (int i = 0; i < count; i++)
			{
				TaskDependency dependency = list[i] as TaskDependency;
				if ( null != dependency.Predecessor && null != dependency && dependency.Predecessor.Equals(predecessor) )
					return i;
			}
			
            return -1;
		}
		#endregion //IndexOf

		#region ShouldSerialize Methods
		internal bool ShouldSerialize()
		{
			return this.Count > 0 || base.ShouldSerializeTag();
		}
		#endregion //ShouldSerialize Methods

		#region Reset
		internal void Reset()
		{
			this.Clear( false );
			base.ResetTag( );

			this.NotifyPropChange( TaskPropertyIds.Dependencies );
		}	//Reset
		#endregion //Reset

		#region InitPredecessors
		/// <summary>
		/// Called after loading: predecessors are stored by Guid and are only resolved to Task
		/// objects through the flat table.
		/// </summary>
		internal void InitPredecessors( Dictionary<Guid, Task> flatTaskTable )
		{
			List<TaskDependency> dependenciesToRemove = null;
			ArrayList list = this.List;
			int len = list.Count;

			for ( int i = 0; i < len; i++ )
			{
				TaskDependency td = list[i] as TaskDependency;

				if ( null != td && td.InitPredecessor( flatTaskTable ) )
					continue;

				if ( null == dependenciesToRemove )
					dependenciesToRemove = new List<TaskDependency>( );

				// Links whose Guid is missing from the table are collected and removed afterwards,
				// so the list is not changed while it is being walked.
				dependenciesToRemove.Add( td );
			}

			if ( null != dependenciesToRemove )
			{
				// Remove all the Dependencies that did not get inited.  The predecessor GUIDs were 
				// placeholders for the serialization and now will have to be removed.
				//
				for ( int i = 0, count = dependenciesToRemove.Count; i < count; i++ )
				{
					base.InternalRemove( dependenciesToRemove[i] );
				}
			}

			// add this task to the predecessor's Dependents collection
			//
			Task owningTask = this.OwningTask;
			if ( null != owningTask )
			{
				int count = this.Count;
				for ( int i = 0; i < count; i++ )
				{
					TaskDependency dep = this[i];
					// Every link that remains has a resolved Predecessor, so the reverse
					// Dependents entries can now be added.
					dep.Predecessor.Dependents.Add( new TaskDependency.DependentTaskInfo(
						owningTask, dep.DependencyType ));
				}
			}
		}	//InitPredecessors
		#endregion //InitPredecessors	
  
		#region Clone
		internal TaskDependenciesCollection Clone( Task owningTask )
		{
			TaskDependenciesCollection newCol = new TaskDependenciesCollection(owningTask);
			
			ArrayList list = this.List;

			int count = list.Count;
			for (int i = 0; i < count; i++)
			{
				TaskDependency dependency = list[i] as TaskDependency;
				// Each clone is made with newCol as its argument, the collection it is added to.
				TaskDependency clone = null != dependency ? dependency.Clone(newCol) : null;

				if ( null != clone )
					newCol.AddHelper( clone, false, Verify.None, false );
			}

			newCol.tagValue = tagValue;
			return newCol;
		}
		#endregion //Clone

		#region ToString

        /// <summary>
        /// Returns a string representation of the dependency.
        /// </summary>
        public override string ToString()
		{
			return ToString(true, false);
		}

		internal string ToString( bool useTaskName, bool includeDependencyType )
		{
			ArrayList list			= this.List; 
			int		  count			= list.Count;

			if (count == 0)
				return String.Empty;

			// The culture's list separator followed by a space, for example "1, 2FS" when the
			// separator is ",".
			string separator = String.Format(CultureInfo.CurrentCulture, "{0} ", ListSeparator);
			StringBuilder sb = new StringBuilder();

			for (int i=0; i<count; i++)
			{
				TaskDependency dependency	= list[i] as TaskDependency;

				Task predecessor			= null != dependency ? dependency.Predecessor : null;

				if ( null != predecessor )
				{
					string taskNameOrRowNum		= useTaskName ? predecessor.Name	: predecessor.RowNumber.ToString();
					string depTypeThreeLetters	= includeDependencyType ? TaskDependency.GetDisplayString( dependency.DependencyType ) : String.Empty;
					string sep					= i < count - 1 ? separator : String.Empty;

					sb.AppendFormat( "{0}{1}{2}", taskNameOrRowNum, depTypeThreeLetters, sep );
				}
			}

			return sb.ToString();         
		}
		#endregion //ToString

		#region Parse

		internal bool Parse( string value, bool notify )
		{
			Task owningTask						= this.OwningTask;
			UltraCalendarInfo calendarInfo		= null != owningTask ? owningTask.CalendarInfo : null;
			// An owning task is required here; a null OwningTask throws before the null check on
			// the next line is reached.
			if ( owningTask.Project == null )
				return false;
			List<Task> taskList					= null != calendarInfo ? calendarInfo.Tasks.ProjectTasksTable[owningTask.Project] : null;

			// If the table is null, then we can return.
			//
			if ( null == taskList )
				return false;

			return this.Parse( taskList, value, notify );
		}	//Parse
		
		internal bool Parse( List<Task> taskList, string value, bool notify )
		{
			// Null or empty input removes every link.
			if ( String.IsNullOrEmpty( value ) )
			{
				this.Clear( false );
			}
			else
			{
				string[] dependencies	= value.Split( ListSeparator.ToCharArray(), StringSplitOptions.RemoveEmptyEntries );
				int dependencyCount		= dependencies.Length;

				if ( dependencyCount > 0 )
				{
					List<TaskDependency> newTaskDependencies = new List<TaskDependency>( dependencyCount );

					bool foundNoMatches		= true;
					int taskCount			= taskList.Count;

					for ( int i = 0; i < dependencyCount; i++ )
					{
						string stringDependency = dependencies[i].Trim( );

						// Remove all non digits from the value.
						//
						string stringTaskNum	= Regex.Replace(stringDependency, @"\D", String.Empty );

						// Try parsing the index out of the string
						//
						int taskIndex = -1;

						if ( int.TryParse(stringTaskNum, out taskIndex ) )
						{
							// Convert the 1 based index to a 0 based index.
							//
							taskIndex -= 1;

							// Check that the task index is within range of the task indexes.
							//
							if ( taskIndex >= 0 && taskIndex < taskCount )
							{
								foundNoMatches				= false;

								// Find the task for the associated task index.
								//
								Task task					= taskList[taskIndex];

								string dependencyTypeString = stringDependency.Substring( stringTaskNum.Length );

								TaskDependencyType? dependencyType = 
									! String.IsNullOrEmpty( dependencyTypeString ) ? TaskDependency.Parse( dependencyTypeString ) : null;

								int existingDependencyIndex = IndexOf( task );

								if ( existingDependencyIndex >= 0 )
								{
									TaskDependency existingTaskDependency	= this[existingDependencyIndex];

									// A link with no type text becomes FinishStart, even when the
									// existing link had some other type.
									existingTaskDependency.DependencyType	= dependencyType != null ? (TaskDependencyType)dependencyType : TaskDependencyType.FinishStart;

									// Add the dependency to our list for processing below.
									//
									newTaskDependencies.Add( existingTaskDependency );
								}
								else
								{
									// Create a new dependency for this task
									//
									TaskDependency newTaskDependency		= new TaskDependency(this, task, (TaskDependencyType)(dependencyType != null ? (TaskDependencyType)dependencyType : TaskDependencyType.FinishStart));

									// Add the dependency to our list for processing below.
									//
									newTaskDependencies.Add( newTaskDependency );
								}
							}
						}
					}

					// Circular Dependency
					// 
					this.VerifyCanLinkTasks(newTaskDependencies);

					// When the project start check fails the old links stay, yet true is returned
					// because the text was still parsed.
					if ( !this.VerifyProjectStart( newTaskDependencies ) )
						return true; // return true because the input is parsed.

					// The old links are removed only after the checks pass, and each new one is
					// then added again with only the constraint check.
					this.Clear( false );

					if ( newTaskDependencies.Count > 0 )
					{
						// Now setup all the predecessors
						//
						foreach ( TaskDependency td in newTaskDependencies )
						{
							this.AddHelper( td, false, Verify.Constraints, true );
						}
					}
					else if ( foundNoMatches && null != this.OwningTask )
					{
                        // An exception is raised only when no entry matched any row; for input
                        // such as "99", where every entry is out of range, the links have already
                        // been cleared.
                        throw new TaskException(
                            this.OwningTask,
                            SR.GetString("TaskDependenciesCollection_Exception_ParseFailed", value));
					}
				}
			}

			if ( notify )
				this.NotifyPropChange( TaskPropertyIds.Dependencies );

			return true;
		}	//Parse
		#endregion //Parse

		#region Indexer
		/// <summary>
		/// Returns the TaskDependency by index.
		/// </summary>
		public TaskDependency this[int index] 
		{
			get { return this.List[index] as TaskDependency; }
		}

		/// <summary>
		/// Returns the TaskDependency by predecessor.
		/// </summary>
		public TaskDependency this[Task predecessor]
		{
			get
			{
				// The predecessor task is required.
				//
				if ( null == predecessor )
					throw new System.ArgumentNullException("predecessor");

				int index = this.IndexOf(predecessor);

				return index < 0 ? null : this[index];
			}
		}
		#endregion //Indexer

		#region InitialCapacity abstract method Override
		/// <summary>
		/// Gets the initial capacity of the collection.
		/// </summary>
		protected override int InitialCapacity
		{
			// Tasks usually have few predecessors.
			get  {return 2;}
		}
		#endregion //InitialCapacity abstract method Override

		#region IsReadOnly Overrides
		/// <summary>
		/// Returns false.
		/// </summary>
		public override bool IsReadOnly
		{
			get { return false; }
		}
		#endregion

		#region Implementation of IEnumerable<TaskDependency>
		IEnumerator<TaskDependency> IEnumerable<TaskDependency>.GetEnumerator()
		{
			ArrayList list = this.List;

			for (int i = 0, count = list.Count; i < count; i++)
				yield return list[i] as TaskDependency;
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return ( this as IEnumerable<TaskDependency> ).GetEnumerator( );
		}
		#endregion //Implementation of IEnumerable<TaskDependency>

		#region Serialization/Deserialization
		#region Constructor
		/// <summary>
		/// ISerializable constructor
		/// </summary>
		/// <param name="info">SerializationInfo</param>
		/// <param name="context">StreamingContext</param>
		protected TaskDependenciesCollection(SerializationInfo info, StreamingContext context)
		{
			SerializationInfoEnumerator enumerator = info.GetEnumerator();

			while( enumerator.MoveNext() )
			{
				SerializationEntry entry = enumerator.Current;

				if ( entry.ObjectType == typeof(TaskDependency) || entry.ObjectType.IsSubclassOf( typeof(TaskDependency)) )
				{
					// Don't cast deserialized property because it can be a Sentinel
					//
					TaskDependency td = Utils.DeserializeProperty( entry, typeof(TaskDependency), null ) as TaskDependency;

					//Add the predecessor to the collection.
					//
					if ( null != td )
					{
						td.InitCollection( this );

                        // Deserialized links skip every check and the Dependents update;
                        // InitPredecessors does that later.
                        AddHelper(td, false, Verify.None, false);
					}
				}
				else
				{
					string name = entry.Name;

                    if (string.Equals(name, "Tag", StringComparison.Ordinal))
						this.DeserializeTag(entry);
				}
			}

		}	//TaskDependenciesCollection
		#endregion //Constructor

		#region GetObjectData


		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			this.GetObjectData(info, context);
		}

		private void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			int count = this.Count;
					
			for (int i = 0; i < count; i++)
			{
				// Each link is stored under its index as name; the constructor finds links by
				// type, not by name.
				Utils.SerializeProperty( info, i.ToString(), this[i] );
			}

			this.SerializeTag(info);
		}
		#endregion //GetObjectData
		#endregion //Serialization/Deserialization
				
	}	//TaskDependenciesCollection
	#endregion //TaskDependenciesCollection Class
}
