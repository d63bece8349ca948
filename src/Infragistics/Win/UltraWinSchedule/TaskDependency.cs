using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Security.Permissions;
using System.Runtime.Serialization;
using Infragistics.Shared.Serialization;
using Infragistics.Win.UltraWinSchedule;
using System.Collections.Generic;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	#region TaskDependency Class

    /// <summary>
    /// A task dependency stores information about another <see cref="Task"/> and how it affects the current <see cref="Task"/>.
    /// </summary>
    /// <seealso cref="TaskDependenciesCollection"/>
    /// <seealso cref="Task.Dependencies"/>
    /// <seealso cref="TaskDependencyType"/>
    [Serializable()]
	public class TaskDependency : SubObjectBase, ISerializable
	{
		#region Constants

        internal const TaskDependencyType defaultDependencyType = TaskDependencyType.FinishToStart;

		#endregion //Constants

        #region Member Variables

        /// <summary>
        /// The predecessor is resolved lazily from predecessorId, which is what gets persisted; a
        /// deserialized dependency has only the id until Predecessor or InitPredecessor resolves
        /// it.
        /// </summary>
        private Task predecessor;
        private Nullable<Guid> predecessorId;
        private TaskDependencyType dependencyType;

        private TaskDependenciesCollection collection;

        #endregion Member Variables	
    
		#region Constructors

        internal TaskDependency()
        {
        }

        internal TaskDependency( TaskDependenciesCollection collection, Task predecessor, TaskDependencyType dependencyType )
		{
			if ( null == predecessor )
				throw new ArgumentNullException( "predecessor" );

			if ( null == collection )
				throw new ArgumentNullException( "collection" );

			this.collection = collection;
			this.predecessor = predecessor;
            // Keeps the id in step with the task so the dependency can be saved and resolved again
            // later.
            this.predecessorId = this.predecessor.Id;

			this.dependencyType = dependencyType;
		}
		#endregion //Constructors

        /// <summary>
        /// Must be called on deserialized instances before Predecessor is read, since the lookup
        /// goes through the collection's owning task.
        /// </summary>
        internal void InitCollection(TaskDependenciesCollection collection)
        {
            this.collection = collection;
        }

		#region Properties


		#region Public

		#region Predecessor

		/// <summary>
		/// Returns the other task in this dependency.
		/// </summary>
        public Task Predecessor
        {
            get
            {
                // Looks the id up in the calendar's task table once it can be reached; if the
                // lookup fails the field stays null and the lookup is retried on the next read.
                if (null == this.predecessor && this.predecessorId.HasValue)
                {
                    Task owningTask = this.collection.OwningTask;
                    UltraCalendarInfo calendarInfo = owningTask != null ? owningTask.CalendarInfo : null;
                    RootTasksCollection tasks = calendarInfo != null ? calendarInfo.Tasks : null;
                    if (null != tasks)
                        tasks.TaskIdTable.TryGetValue(this.predecessorId.Value, out this.predecessor);
                }

                return this.predecessor;
            }
        }

        internal Guid PredecessorId
        {
            get
            {
                // A missing id is reported as Guid.Empty.
                if (!this.predecessorId.HasValue)
                    return Guid.Empty;

                return this.predecessorId.Value;
            }
        }

        /// <summary>
        /// Resolves the predecessor from a table built by the caller; returns false and leaves the
        /// predecessor unset when there is no id or the id is not in the table.
        /// </summary>
        internal bool InitPredecessor(Dictionary<Guid, Task> flatTaskTable)
        {
            if (!this.predecessorId.HasValue)
                return false;

            return flatTaskTable.TryGetValue(this.predecessorId.Value, out this.predecessor);
        }
        #endregion //Predecessor

        #region DependencyType

        /// <summary>
		/// Returns the dependency type of the current <see cref="Task"/> relative to the other <see cref="Task"/> / <see cref="Predecessor"/> in this dependency.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// This property is used to specify how the current <see cref="Task"/> depends on (is affected by) the other <see cref="Task"/> / <see cref="Predecessor"/>.
		/// </para>
		/// </remarks>
		/// <seealso cref="Task.Dependencies"/>
		/// <seealso cref="TaskDependencyType"/>
		/// <seealso cref="Predecessor"/>
		public TaskDependencyType DependencyType
		{
			get
			{
				return this.dependencyType;
			}
            internal set
            {
                this.dependencyType = value;
            }
		}

        #region ShouldSerialize

        /// <summary>
        /// Determines if the property value should be serialized.
        /// </summary>
        /// <returns>True if the propert value should be serialized; otherwise false</returns>
        protected internal bool ShouldSerializeDependencyType()
        {
            // FinishToStart is the default and is left out of the saved data; deserialization
            // falls back to the same default.
            return TaskDependency.defaultDependencyType != this.dependencyType;
        }

        #endregion // ShouldSerialize

        #endregion //DependencyType
        #endregion //Public

        #endregion //Properties

        #region Methods

        internal TaskDependency Clone(TaskDependenciesCollection collection)
        {
            return new TaskDependency()
            {
                collection = collection,
                predecessorId = this.predecessor != null ? this.predecessor.Id : this.predecessorId,
                predecessor = this.predecessor,
                dependencyType = this.dependencyType,
                tagValue = this.tagValue
            };
        }

        internal static string GetDisplayString(TaskDependencyType dependencyType)
        {
            return GetDisplayString(dependencyType, false);
        }

        /// <summary>
        /// Resource names follow "TaskDependencyType_{type}_DisplayText_Short/Long"; the full form
        /// is "long (short)".
        /// </summary>
        internal static string GetDisplayString(TaskDependencyType dependencyType, bool full)
        {
            string shortText = SR.GetString(string.Format("TaskDependencyType_{0}_DisplayText_Short", dependencyType));

            if (full)
            {
                string longText = SR.GetString(string.Format("TaskDependencyType_{0}_DisplayText_Long", dependencyType));
                return string.Format("{0} ({1})", longText, shortText);
            }

            return shortText;
        }

        /// <summary>
        /// Matches only the short display text, ignoring case; returns null when no type matches.
        /// </summary>
        internal static TaskDependencyType? Parse(string value)
        {
            Array types = Enum.GetValues(typeof(TaskDependencyType));

            for (int i = 0; i < types.Length; i++)
            {
                TaskDependencyType dependencyType = (TaskDependencyType)types.GetValue(i);
                if (string.Equals(SR.GetString(string.Format("TaskDependencyType_{0}_DisplayText_Short", dependencyType)), value, StringComparison.InvariantCultureIgnoreCase))
                    return dependencyType;
            }

            return null;
        }

        /// <summary>
        /// Displays a string describing this dependency.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            Task task = this.Predecessor;
            if (null != task)
                return string.Format("'{0}' - {1}", task.Name, this.dependencyType);

            return base.ToString();
        }

        #endregion // Methods	
    
		#region ISerializable

        /// <summary>
        /// Deserialization constructor.
        /// </summary>
        protected TaskDependency(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			SerializationInfoEnumerator e = info.GetEnumerator();

			while ( e.MoveNext() )
			{
				SerializationEntry entry = e.Current;

				switch ( entry.Name )
				{
                    case "PredecessorId":
                        // A missing or unreadable id comes back as Guid.Empty, which still counts
                        // as having a value.
                        this.predecessorId = (Guid)Utils.DeserializeProperty(entry, typeof(Guid), Guid.Empty);
                        break;
                    case "DependencyType":
					    this.dependencyType = (TaskDependencyType)Utils.DeserializeProperty(entry, typeof(TaskDependencyType), TaskDependency.defaultDependencyType);
					    break;
                    case "Tag":
                    	this.DeserializeTag(entry);
                    	break;
                }
			}
		}

        void ISerializable.GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            this.GetObjectData(info, context);
        }

		/// <summary>
		/// Used to overrides serialization of the object.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// If overriden, allows the derived object to serialize additional information.
		/// </para>
		/// </remarks>
		/// <param name="info">Serialization information where additional value may be added</param>
		/// <param name="context">Context for serialization</param>
		protected virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
            // The id of the predecessor is persisted rather than the predecessor itself.
            Utils.SerializeProperty(info, "PredecessorId", this.predecessorId);

			if ( this.ShouldSerializeDependencyType() )
				Utils.SerializeProperty( info, "DependencyType", this.dependencyType );

			if ( this.ShouldSerializeTag() )
				this.SerializeTag( info, "Tag" );
		}

        #endregion //ISerializable

        #region DependentList

        /// <summary>
        /// Reverse link from a predecessor to one task that depends on it, with the kind of
        /// dependency.
        /// </summary>
        internal class DependentTaskInfo
        {
            private Task dependent;
            private TaskDependencyType dependencyType;

            internal DependentTaskInfo(Task dependent, TaskDependencyType dependencyType)
            {
                this.dependent = dependent;
                this.dependencyType = dependencyType;
            }

            internal Task Dependent
            {
                get { return this.dependent; }
            }

            internal TaskDependencyType DependencyType
            {
                get { return this.dependencyType; }
            }

            internal void SetDependent(Task dependent)
            {
                this.dependent = dependent;
            }

            /// <summary>
            /// Displays a string describing this dependency.
            /// </summary>
            /// <returns></returns>
            public override string ToString()
            {
                Task task = this.dependent;
                if (null != task)
                    return string.Format("'{0}' - {1}", task.Name, this.dependencyType);

                return base.ToString();
            }

            /// <summary>
            /// Removes every entry for the dependent, walking backward so removals do not shift
            /// indexes still to be checked.
            /// </summary>
            internal static void Remove(List<DependentTaskInfo> list, Task dependent)
            {
                if(null == list || null == dependent)
                    return;

                for (int i = list.Count - 1; i >= 0; i--)
                {
                    if ( list[i].Dependent.Equals(dependent) )
                        list.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// All dependents of one predecessor; the list keeps Earliest and Latest up to date through
        /// its Add, Remove and Clear.
        /// </summary>
        internal class DependentList : List<DependentTaskInfo>
        {
            private Task predecessor;
            private TimeSpan earliest = TimeSpan.Zero;
            private TimeSpan latest = TimeSpan.Zero;

            internal DependentList(Task predecessor)
            {
                this.predecessor = predecessor;
            }

            /// <summary>
            /// Determines the earliest and latest dependents based on type.
            /// </summary>
            internal void UpdateRange()
            {
                this.earliest = TimeSpan.Zero;
                this.latest = TimeSpan.Zero;

                // Reads the predecessor's Duration; the result is discarded, but this fails when
                // the predecessor is null.
                this.predecessor.Duration.GetType();

                Task earliestFTSorSTS = null;
                Task latestFTForStF   = null;

                for (int i = 0, count = this.Count; i < count; i++)
                {
                    DependentTaskInfo dependentInfo = this[i];
                    TaskDependencyType dependencyType = dependentInfo.DependencyType;

                    // Ignore elements that don't depend on the predecessor value.
                    if (dependencyType == TaskDependencyType.FinishToFinish || dependencyType == TaskDependencyType.StartToStart)
                        continue;

                    Task dependent = dependentInfo.Dependent;
                    DateTime dependentStart = dependent.StartDateTime;
                    DateTime dependentEnd   = dependent.EndDateTime;

                    if (dependencyType == TaskDependencyType.FinishToStart)
                    {
                        if (earliestFTSorSTS == null || dependentStart < earliestFTSorSTS.StartDateTime)
                            earliestFTSorSTS = dependent;
                    }
                    else if (dependencyType == TaskDependencyType.StartToFinish)
                    {
                        if (latestFTForStF == null || dependentEnd > latestFTForStF.EndDateTime)
                            latestFTForStF = dependent;
                    }
                }

                if (earliestFTSorSTS != null)
                    this.earliest = earliestFTSorSTS.Duration;

                if (latestFTForStF != null)
                    this.latest = latestFTForStF.Duration;
            }

            internal TimeSpan Earliest
            {
                get { return this.earliest; }
            }

            internal TimeSpan Latest
            {
                get { return this.latest; }
            }

            #region List overrides

            /// <summary>
            /// The new modifier only hides List.Add; calls made through a
            /// List&lt;DependentTaskInfo&gt; reference skip the cache clearing and range update.
            /// </summary>
            new public void Add(DependentTaskInfo info)
            {
                // We need to clear the cached duration whenever the predecessor duration is going to be recalculated. The last
                // thing we are going to do in this method is update these values based on comparing the predecessor duration.
                // So clear the values before updating them.
                Task.ClearCachedTimeProperties(info.Dependent);

                base.Add(info);
                this.UpdateRange();
            }

            new public bool Remove(DependentTaskInfo info)
            {
                // We need to clear the cached duration whenever the predecessor duration is going to be recalculated. The last
                // thing we are going to do in this method is update these values based on comparing the predecessor duration.
                // So clear the values before updating them.
                Task.ClearCachedTimeProperties(info.Dependent);

                bool returnValue = base.Remove(info);
                this.UpdateRange();
                return returnValue;
            }

            new public void Clear()
            {
                base.Clear();
                this.UpdateRange();
            }

            #endregion // List overrides
        }

        #endregion // DependentList

	}
	#endregion // TaskDependency Class
}
