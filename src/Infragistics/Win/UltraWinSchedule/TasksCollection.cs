using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing.Design;
using System.Text;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinSchedule;
using SerializationUtils = Infragistics.Shared.Serialization.Utils;
using ApplicationResources = Infragistics.Win.AppStyling.Resources;
using ComponentResources = Infragistics.Win.UltraWinSchedule.Resources;
using Interfaces = Infragistics.Win;
using System.Runtime.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Collections;

namespace Infragistics.Win.UltraWinSchedule
{
    #region TasksCollection

	[Serializable]
    public class TasksCollection : SubObjectsCollectionBase, IEnumerable<Task>, IEnumerable, ISerializable
    {
        #region Private Vars

        Task owningTask;
        List<Task> internalList;
        int sortVersion;

        /// <summary>
        /// The collection version starts at int.MinValue, so a dependent version number that starts
        /// at 0 is seen as dirty until it is first synchronized.
        /// </summary>
        private int collectionVersion = int.MinValue;
        private int initialCapacity	= 10;

        #endregion // Private Vars

        #region Constructor

		internal TasksCollection()
        {}

		internal TasksCollection( Task owningTask ) : base()
        {
            this.owningTask = owningTask;
        }

        #endregion Constructor

        #region Internal Properties

		internal RootTasksCollection RootCollection
		{
			get
			{
				if ( this.IsRoot )
					return this as RootTasksCollection;
				else
				{
					Task owningTask = this.OwningTask;
					TasksCollection parentCollection = owningTask != null ? owningTask.ParentCollection : null;
					return parentCollection != null ? parentCollection.RootCollection : null;
				}
			}
		}

		internal virtual UltraCalendarInfo CalendarInfo
		{
			get
			{
				TasksCollection rootCollection = this.RootCollection;
				return rootCollection != null ? rootCollection.CalendarInfo : null;
			}
		}

		internal Task OwningTask
		{
			get { return this.owningTask; }
		}

		internal void InitOwningTask( Task value )
		{
			this.owningTask = value;
		}

		internal virtual bool IsRoot
		{
			get { return false; }
		}

		internal List<Task> InternalList
		{
			get
			{
				if ( this.internalList == null )
					this.internalList = new List<Task>( 10 );

				this.VerifySort( );
				return this.internalList;
			}
		}

		#endregion // Internal Properties

		#region Public Properties

		public Task this[ int index ]
		{
			get { return this.InternalList[ index ]; }
		}

		#endregion // Public Properties

        #region Methods

		#region Public

            #region InsertTask methods

		private void DirtyProject( Task task, Project project, bool added )
		{
			if ( null == project )
				return;

            if (null != project)
                project.OnTasksCollectionChanged(task, added ? TasksCollectionChangeType.AddTask : TasksCollectionChangeType.RemoveTask);
			
		}

		public Task Insert( int index, DateTime startDateTime, TimeSpan duration, string name )
		{
			return this.InsertHelper( index, startDateTime, duration, name, null, Notification.All, true );
		}

        public void Insert( int index, Task task )
        {
            this.InsertHelper( index, task, Notification.All );
        }

		/// <summary>
		/// A negative duration is clamped to zero before the task is built, so no task is created
		/// with a negative length.
		/// </summary>
		internal Task InsertHelper( int index, DateTime startDateTime, TimeSpan duration, string name, string projectKey,
			Notification notify, bool adjustConstraint )
		{
			if ( duration < TimeSpan.Zero )
				duration = TimeSpan.Zero;

			Task task = new Task( this, startDateTime, duration, name, projectKey );
			
			this.InsertHelper( index, task, notify );

			// Add(TimeSpan, string) passes false here because its start date is only the project
			// default, not one the caller chose.
			if ( adjustConstraint )
				Infragistics.Win.UltraWinSchedule.Task.AdjustConstraintForNewTask( task, startDateTime );

			return task;
		}

        internal void InsertHelper( int index, Task task, Notification notify )
        {
			this.InsertHelper( index, task, notify, true );
		}

		internal void InsertHelper( int index, Task task, Notification notify, bool addToDataSource )
        {
            #region Set Owning Task

            if ( null == task )
                throw new ArgumentNullException( "task" );

            if ( null != this.owningTask && this.owningTask.Equals( task ) )
                throw new ArgumentException( SR.GetString( "TasksCollection_Exception_ParentingTaskToItself"
                                                             , owningTask
                                                             )
                                                , "task"
                                                );
            #endregion Set Owning Task

            List<Task> list = this.InternalList;
            TasksCollection currentTaskCollection = task.ParentCollection;
            if ( null != currentTaskCollection )
			{
				// Re-inserting a task that already belongs to this collection acts as a move: it
				// is taken out of the list first so it is never held twice. A task owned by a
				// different collection must be removed from it before it can be added here.
				if ( currentTaskCollection == this )
				{
					int currIdx = list.IndexOf( task );
					if ( currIdx >= 0 )
					{
						list.RemoveAt( currIdx );
						task.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
						addToDataSource = false;
					}
				}
				else
					throw new Exception( SR.GetString( "TasksCollection_Exception_TaskAlreadyParented" ) );
			}

			// Count is read before the insert so the summary-visibility check below can detect the
			// transition from 0 to 1 child tasks.
			int oldTasksCount = this.Count;
			
			// Adding the first child turns the owning task into a summary; if it fails its
			// dependency checks for that, the task is left out silently, though a task moved
			// within this same collection has already been taken out of the list above.
			if ( null != this.owningTask
				&& 0 == oldTasksCount && !owningTask.VerifyDependenciesForSummary( ) )
				return;

            // The handler subscribed here is unsubscribed in RemoveHelper; the two must stay
            // paired, or removed tasks keep raising property changes into this collection.
            task.SubObjectPropChanged += this.SubObjectPropChangeHandler;

            // An index of -1, or any index at or past the end, appends the task.
            if ( index < 0 || index >= this.Count )
                list.Add( task );
            else
                list.Insert( index, task );			
			
            // ParentCollection is set only after the task is in the list, so RootCollection and
            // CalendarInfo resolve through this collection when the data source is updated next.
            task.ParentCollection = this;

			if ( addToDataSource )
				this.AddTaskToDataSource( task );

			Project project = task.Project;

			// If the start date time has not been set on the task and we have a project, then initialize it
			// with project's start date. Use DT_None so the AdjustStartEndDatesForConstraints doesn't get a chance
			// to adjust it. This uses StartDateTimeUnresolved instead of StartDateTime because StartDateTime always
			// returns a valid date even if the date in unresolved.
			// 
			if ( null != project && DateTime.MinValue == task.StartDateTimeUnresolved )
				task.SetStartDateTime( project.StartDate, Task.StartDateTimeVerification.None );

			this.DirtyProject( task, project, true );

			if ( null != owningTask )
			{
				// If we are changing the visibility of the summary (i.e. when we are adding the first task to
				// an empty summary or removing the last task from the summary so that the summary becomes empty)
				//  then report that the IsSummary property has been dirtied.
				//
				if ( ( 0 == oldTasksCount && this.Count > 0 )
					|| ( oldTasksCount > 0 && 0 == this.Count ) )

					owningTask.OnIsSummaryChanged( 0 == oldTasksCount ); 
			}

			bool fireEvent = 0 != ( Notification.CollectionChange & notify );
			this.OnCollectionChanged( fireEvent, task, project, TasksCollectionChangeType.Add, -1, -1 );

			if ( 0 != ( Notification.PropertyChange & notify ) )
                this.NotifyPropChange( TaskPropertyIds.Tasks );
            
            return;
        }

            #endregion InsertTask methods

            #region AddTask Methods

		public Task Add( DateTime startDateTime, TimeSpan duration, string name )
		{
			return this.InsertHelper( -1, startDateTime, duration, name, null, Notification.All, true );
		}
		
		/// <summary>
		/// With no owning task, the project key is empty. GetDefaultStartDateTime then falls back
		/// to the unassigned project's start date, or to today if there is no calendar info.
		/// </summary>
		public Task Add( TimeSpan duration, string name )
		{
			Project project = null != this.owningTask ? this.owningTask.Project : null;

			string projectKey = null != project ? project.Key : string.Empty;

			DateTime startDateTime = this.GetDefaultStartDateTime( projectKey );

			return this.InsertHelper( -1, startDateTime, duration, name, projectKey, Notification.All, false );
		}

		public void Add( Task task )
		{
            this.InsertHelper( -1, task, Notification.All );
		}

            #endregion AddTask Methods

            #region AddTaskRange
		public void AddRange( List<Task> tasks )
        {
            if ( null == tasks )
                throw new ArgumentNullException( "tasks" );

			// An empty list raises no notification. Each insert notifies on its own, and one more
			// Tasks property change is sent once all are added.
			if ( tasks.Count > 0 )
			{
				for ( int i = 0, count = tasks.Count; i < count; i++ )
					this.InsertHelper( -1, tasks[i], Notification.All );

				this.NotifyPropChange( TaskPropertyIds.Tasks );
			}
        }

            #endregion AddTaskRange

            #region RemoveTask

		public void Remove( Task task )
        {
            if ( null == task )
                throw new ArgumentNullException( "task" );

			// A task that is not in this collection, or an uncreated list, gives -1, and
			// RemoveHelper then throws IndexOutOfRangeException.
			int index = null != this.internalList ? this.InternalList.IndexOf( task ) : -1;
			this.RemoveHelper( index, Notification.All );
        }

        public void RemoveAt( int index )
        {
            this.RemoveHelper( index, Notification.All );
        }

		internal void RemoveHelper( int index, Notification notify )
		{
			this.RemoveHelper( index, notify, false );
		}

		internal void RemoveHelper( int index, Notification notify, bool dispose )
		{
			this.RemoveHelper( index, notify, dispose, true );
		}

		internal void RemoveHelper( int index, Notification notify, bool dispose, bool removeFromDataSource )
		{
			this.RemoveHelper( index, notify, dispose, removeFromDataSource, false );
		}

		internal void RemoveHelper( int index, Notification notify, bool dispose,
			bool removeFromDataSource, bool isRepositioning )
		{
			// An index out of range, or a collection whose list was never created, throws
			// IndexOutOfRangeException rather than ArgumentOutOfRangeException.
			Task task = null != this.internalList && index >= 0 && index < this.internalList.Count ?
				this[index] : null;

            if (null == task)
                throw new IndexOutOfRangeException();

			// Record the values before making any changes.
			// 
			int rowNumber = task.RowNumber;
			int level = task.Level;
			Project project = task.Project;

			List<Task> tasks = this.InternalList;
			task.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
            tasks.Remove( task );

			// OnRemovedFromCollection runs while the task can still report its former project, and
			// before ParentCollection is cleared.
			task.OnRemovedFromCollection( project, isRepositioning );

            task.ParentCollection = null;

			if ( removeFromDataSource )
				this.RemoveTaskFromDataSource( task );

			this.DirtyProject( task, project, false );

			// A disposed task raises no collection or property change notification; Clear relies
			// on this when disposing the whole collection.
			if ( dispose )
				task.Dispose( );
			else
			{
				bool fireEvent = 0 != ( Notification.CollectionChange & notify );
        		this.OnCollectionChanged( fireEvent, task, project,
					TasksCollectionChangeType.Remove, rowNumber, level );

				if ( 0 != ( Notification.PropertyChange & notify ) )
	                this.NotifyPropChange( TaskPropertyIds.Tasks );
			}
		}

            #endregion RemoveTask

            #region ClearTask

		public void Clear( )
        {
            this.Clear( Notification.All, false );
        }

		internal void Clear( Notification notify, bool isDisposing )
		{
			this.Clear( notify, isDisposing, true );
		}

		internal void Clear( Notification notify, bool isDisposing, bool removeFromDataSource )
		{
			if ( null == this.internalList || 0 == this.internalList.Count )
				return;

			// Removal runs from the last index down so the indexes still to be visited stay valid
			// as items are taken out. Each removal is silent, and one Clear notification follows
			// instead.
			for ( int i = this.internalList.Count - 1; i >= 0; i-- )
				this.RemoveHelper( i, Notification.None, isDisposing, removeFromDataSource );

			// During disposal no Clear notification is raised, since the collection is being torn
			// down.
			if ( !isDisposing )
			{
				bool fireEvent = 0 != ( Notification.CollectionChange & notify );
				this.OnCollectionChanged( fireEvent, null, null, TasksCollectionChangeType.Clear, -1, -1 );

				if ( 0 != ( Notification.PropertyChange & notify ) )
					this.NotifyPropChange( TaskPropertyIds.Tasks );
			}
		}

		#endregion // ClearTask
            
		#region ShouldSerialize/Reset

		internal bool ShouldSerialize( )
		{
			// A collection that is empty but has a Tag is still serialized.
			return this.Count > 0 || this.ShouldSerializeTag( );
		}
		
		internal void Reset( Notification notify, bool dispose )
		{
			this.Clear( notify, dispose );
			this.tagValue = null;
		}

		#endregion // ShouldSerialize/Reset
		
		#region Dispose
		
		protected override void OnDispose( )
		{
			this.Reset( Notification.None, true );

			base.OnDispose( );
		}

		#endregion // Dispose
		#endregion Public

		#region Internal

		/// <summary>
		/// This walks the whole subtree depth-first. If an Id is already in the table, the first
		/// task with that Id is kept and later ones are skipped.
		/// </summary>
		internal void InitializeFlatTaskTable( ref Dictionary<Guid, Task> table )
		{
			int count = null != this.internalList ? this.internalList.Count : 0;
			if ( 0 == count )
				return;

			for ( int i = 0; i < count; i++ )
			{
				Task task = this.internalList[i];

				if ( ! table.ContainsKey( task.Id ) )
					table.Add( task.Id, task );

				if ( task.HasTasks )
					task.Tasks.InitializeFlatTaskTable( ref table );
			}
		}

		internal static void InitializeTaskProjectKeys( Dictionary<Guid,Task> dictionary )
		{
			if ( null == dictionary )
				return;

			foreach ( Task task in dictionary.Values )
				task.ClearProjectReference( null, false );
		}

		internal void InitializeTaskDependencies( Dictionary<Guid,Task> table )
		{
			int count = null != this.internalList ? this.internalList.Count : 0;
			if ( 0 == count )
				return;

			for ( int i = 0; i < count; i++ )
			{
				Task task = this.internalList[i];

				if ( task.HasDependencies )
					task.Dependencies.InitPredecessors( table );
			}
		}
		
		#endregion // Internal

		#region Utility

		public override string ToString()
		{
			if ( null == this.owningTask )
			{
				return this.IsRoot ? string.Format( "{0}: Count = {1}", this.GetType( ).Name, 
					null != this.internalList ? this.internalList.Count : 0 ) : base.ToString( );
			}

			return string.Format( "{0}.Tasks: Count = {1}", this.owningTask.Name, 
				null != this.internalList ? this.internalList.Count : 0 );
		}


		/// <summary>
		/// Sorting is lazy. Every access through InternalList or Count compares this collection's
		/// sortVersion with the root's sorted-field version, and re-sorts only when they differ.
		/// OnCollectionChanged and OnDataSourceChanged increment sortVersion so that it differs
		/// again and the next access re-sorts.
		/// </summary>
		private void VerifySort( )
		{
			RootTasksCollection root = this.RootCollection;
			if ( null != root )
			{
				SortedTaskFieldsCollection sortedFields = root.HasSortedFields ? root.SortedFields : null;
				// Passing true brings sortVersion up to date, so the sort runs once per change and
				// not on every access.
				if ( null != sortedFields && sortedFields.IsDirty( ref this.sortVersion, true ) )
				{
					// Used stable sort version so the tasks with the same key field values remain 
					// in the same relative order after sorting as before sorting.
					// 
					Utilities.SortMergeGeneric<Task>( this.InternalList, sortedFields.ComparerResolved );
				}
			}
		}

		internal DateTime GetDefaultStartDateTime( string projectKey )
		{
			DateTime startDateTime = DateTime.Today;

			UltraCalendarInfo calendarInfo = this.CalendarInfo;
			if ( null != calendarInfo )
			{
				ProjectsCollection projects = calendarInfo.Projects;

				int index = projects.IndexOf( projectKey );
				Project proj = index >= 0 ? projects[index] : projects.UnassignedProject;

				if ( null != proj )
					startDateTime = proj.StartDate;
			}

			return startDateTime;
		}

		/// <summary>
		/// Both version counters are incremented even when no event is fired, so cached state that
		/// depends on them, including the lazy sort, is invalidated on silent changes too.
		/// </summary>
		internal void OnCollectionChanged( bool fireEvent, Task task, Project project,
			TasksCollectionChangeType changeType, int rowNumber, int level )
		{
			this.collectionVersion++;
			this.sortVersion++;

			// The root's task id table is reset on every change, whether or not an event is fired.
			RootTasksCollection rootCollection = this.RootCollection;
			if ( null != rootCollection )
				rootCollection.ResetTaskIdTable( );			

			if ( fireEvent )
			{
				RootTasksCollection root = this.RootCollection;
				if ( null != root )
				{
					root.DirtyProjectTasksTable( );
					root.FireCollectionChanged( task, project, changeType, rowNumber, level );
				}
			}

			// We also need to clear the cached time properties. This is necessary
			// otherwise we won't get the errors displayed in those task when user
			// attempts to drag drop those tasks since when user does a drag drop,
			// we first check those properties and those haven't been recalculated
			// and when user drops the task in the new location, those properties
			// still return valid times despite the fact that the tasks have errors.
			// Also only do this if the task is attached.
			//
			// Force unresolved tasks to fire property changes when they become 
			// resolved.
			// 
			// ----------------------------------------------------------------------
			if ( null != task )
				Task.ClearCachedTimeProperties( task, null, true );
			// ----------------------------------------------------------------------
		}

		internal void OnDataSourceChanged( Task task )
		{
			this.collectionVersion++;
			this.sortVersion++;
		}

		/// <summary>
		/// When synchronize is true, the caller's version number is updated, so the next call
		/// reports clean until the collection changes again.
		/// </summary>
		internal bool IsDirty( ref int dependentVersionNumber, bool synchronize )
		{
			bool dirty = dependentVersionNumber != this.collectionVersion;
			if ( synchronize )
				dependentVersionNumber = this.collectionVersion;
			return dirty;
		}

		#region IEnumerable< Task > Members

		/// <summary>
		/// Returns the number of elements in the collection's internal list.
		/// </summary>
		public override int Count
		{
			get
			{
				this.VerifySort( );
				return this.InternalList.Count; 
			}
		}

		#endregion
		#endregion // Utility
        #endregion Methods

		#region SubObjectsCollectionBase

		/// <summary>
		/// Must be overridden, and returns the total capacity of the collection.
		/// This value may change.
		/// </summary>
		protected override int InitialCapacity
		{
			get { return this.initialCapacity; }
		}

		/// <summary>
		/// Returns false always
		/// </summary>
		public override bool IsReadOnly
		{
			get { return false; }
		}

		/// <summary>
		/// Returns an array containing all items
		/// </summary>
		public override object[] All
		{
			get 
			{
				// An uncreated list returns an empty array without creating it and without forcing
				// a sort.
				if ( null == this.internalList )
					return new Task[0];
				
				List<Task> list = this.InternalList;
				return list.ToArray();
			}
			set
			{
				throw new NotSupportedException();
			}
		}

		/// <summary>
		/// Copies elements to an array
		/// </summary>
		/// <param name="array"></param>
		/// <param name="index"></param>
		public override void CopyTo(Array array, int index)
		{
			List<Task> list = this.InternalList;
			
			( All as Task[] ).CopyTo( array, index );
		}

		/// <summary>
		/// Gets an item from the collection
		/// </summary>
		/// <param name="index"></param>
		/// <returns>An item from the collection</returns>
		public override object GetItem(int index)
		{
			return this.InternalList[index];
		}

		/// <summary>
		/// Returns the index of an item within the collection.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override int IndexOf(object obj)
		{
			if ( !( obj is Task ) )
				return -1;

			return this.InternalList.IndexOf( obj as Task );
		}

		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			this.NotifyPropChange( TaskPropertyIds.Tasks, propChange );
		}

		#endregion	// SubObjectsCollectionBase

		#region IEnumerable< Task > Members

		/// <summary>
		/// Returns IEnumerator&lt;Task&gt; instance that can be used to 
		/// enumerate the items in the collection.
		/// </summary>
		/// <returns>An IEnumerator&lt;Task&gt; instance.</returns>
		System.Collections.Generic.IEnumerator<Task> IEnumerable<Task>.GetEnumerator()
		{
			List<Task> internalList = this.InternalList;
			for ( int i = 0, count = internalList.Count; i < count; i++ )
				yield return internalList[i];
		}

		#endregion

		#region IEnumerable Members

		/// <summary>
		/// Returns IEnumerator instance that can be used to enumerate
		/// the items in the collection.
		/// </summary>
		/// <returns>An IEnumerator instance.</returns>
		System.Collections.IEnumerator IEnumerable.GetEnumerator()
		{
			return ( ( IEnumerable<Task> )this ).GetEnumerator( );
		}

		#endregion

		#region ISerializable Implementation

		// Use the non-standard serialization so we take advantage that deserializing
		// the top level task will include all the sub-tasks and dependencies.
		//
		protected TasksCollection( SerializationInfo info, StreamingContext context )
		{
			// Entries are handled in the order they are enumerated. Each Task entry is appended
			// with no notification, so the serialized order, keyed by index in GetObjectData,
			// becomes the list order. The "Count" entry only sets the initial capacity.
			SerializationInfoEnumerator enumerator = info.GetEnumerator( );

			while ( enumerator.MoveNext( ) )
			{
				SerializationEntry entry = enumerator.Current;

				if ( typeof( Task ) == entry.ObjectType
					|| entry.ObjectType.IsSubclassOf( typeof( Task ) ) )
				{
					Task task = SerializationUtils.DeserializeProperty( entry, typeof( Task ), null ) as Task;
					if ( null != task )
						this.InsertHelper( -1, task, Notification.None );
				}
				else
				{
					switch ( entry.Name )
					{
						case "Count":	
						{
							this.initialCapacity = (int)SerializationUtils.DeserializeProperty( entry, typeof( int ), 0 );
							break;
						}
						case "Tag":	
							this.DeserializeTag( entry );
							break;
					}
				}
			}
		}

		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			this.GetObjectData( info, context );
		}

		// Use the non-standard serialization so we take advantage that deserializing
		// the top level task will include all the sub-tasks and dependencies.
		//
		internal virtual void GetObjectData( SerializationInfo info, StreamingContext context )
		{
			// Reading Count applies any pending sort first, so tasks are written in their current
			// sorted order.
			int count = this.Count;
			SerializationUtils.SerializeProperty( info, "Count", count );

			// Use just the index as the property name so that deserialization doesn't become too sensitive
			// to designer serialization changes.
			//
			for ( int i = 0; i < count; i++ )
				SerializationUtils.SerializeProperty( info, i.ToString( ), this[i] );

			this.SerializeTag( info );
		} 

		#region Data Binding Implementation

		private object AddTaskToDataSource( Task task )
		{
			UltraCalendarInfo ci = this.CalendarInfo;
			TasksDataBinding tasksDataBinding = null != ci ? ci.DataBindingsForTasks as TasksDataBinding : null;
			IBindingList listSource = null != tasksDataBinding ? tasksDataBinding.BindingList : null;
			if ( null == listSource )
				return null;

			// The data source events are unwired during AddNew and the edits, so this collection's
			// own ListChanged handling does not react to an item it is creating itself. They are
			// wired back afterwards.
			tasksDataBinding.WireDataSource( false );
			object item = listSource.AddNew( );

			DataBindingsBase.BeginEdit( item );
			try
			{
				// We already set the Id, ParentTaskId, Name and Duration in the task's constructor. so we don't need to
				// set them here. But we still need to update just in case custom implementation of the add new doesn't
				// set these values. So we do it again below.
				//
				PropertyDescriptor pd = null;

				// The two lists are matched by position: each property id takes the value at the
				// same index, so any insertion or reorder has to be made in both.
				var propertyIds = new List<TasksDataBindingPropertyIds>( new TasksDataBindingPropertyIds[] {
					TasksDataBindingPropertyIds.DurationMember,
					TasksDataBindingPropertyIds.IdMember,
					TasksDataBindingPropertyIds.ParentTaskIdMember,
					TasksDataBindingPropertyIds.StartDateTimeMember,
					TasksDataBindingPropertyIds.NameMember,
					TasksDataBindingPropertyIds.ProjectKeyMember } );

				var values = new List<object>( new object[] {
					task.Duration,
					task.Id,
					task.ParentTaskId,

					// We set the all properties naml after we set below. We don't want to serialize too frequently
					// so we will set other attributues before we serialize and set the start and end date.
					//
					// We need to Save these as Universal in case UI/DataBinding are not synchronized on
					// times in a TimeZone-style.
					//
					(tasksDataBinding.DateSerializationMode != DateSerializationMode.SerializeDatesAsUniversalTime) 
						? task.StartDateTime 
						: task.StartDateTime.ToUniversalTime(),
					task.Name,
					task.ProjectKey
				} );

				// Use the deferred version of setting property values. Here we set the all the properties name last
				// as that contains xml in bytes form. Doing those two calls seperately ensures we don't extraneously
				// serialize twice.
				//
				for ( int j = 0; j < propertyIds.Count; j++ )
				{
					pd = tasksDataBinding.PropertyDescriptors[(int)propertyIds[j]];
					if ( null != pd )
						DataBindingsBase.SetValueOnPropertyDescriptor( pd, item, values[j], propertyIds[j] );
				}

				// Update the 'Name' property last since that will cause the serialization to occur
				//
				pd = tasksDataBinding.PropertyDescriptors[(int)TasksDataBindingPropertyIds.AllPropertiesMember];
				if ( null != pd )
				{
					byte[ ] newXmlData = tasksDataBinding.SaveTask( task );
					DataBindingsBase.SetValueOnPropertyDescriptor( pd, item, newXmlData, TasksDataBindingPropertyIds.AllPropertiesMember );
				}
				
				// Remember that we have already persisted this task's all properties.
				//
				task.CleanBoundPropertyValue( TaskBoundPropertyIds.All );
			}
			finally
			{
				DataBindingsBase.EndEdit( item );
				tasksDataBinding.WireDataSource( true );
			}

			// The following code is equivalent to calling "BindingListObject.IndexOf( item )" but will also work
			// with lists that do not implement IBindingList.
			//
			IDataBoundItem taskDataBoundItem = task as IDataBoundItem;
			bool found = false;

			// We need to manually sync up the binding list index since we prevented it from happening
			// in the handling of the ListChanged event.
			//
			for ( int i = listSource.Count - 1; i >= 0; i-- )
			{
				if ( DataBindingUtils.GetObjectForComparison(listSource[i]) == DataBindingUtils.GetObjectForComparison(item) )
				{
					taskDataBoundItem.ListObject = item;
					taskDataBoundItem.ListIndex = i;
					found = true;
					break;
				}
			}

			// If the new row cannot be found in the list after AddNew, the insert fails with an
			// exception. The task stays in this collection, since it was added before this method
			// ran.
			if ( ! found )
				throw new Exception( "Internal: Data binding error -- can't bind new task." );

			return item;
		}

		private bool RemoveTaskFromDataSource( Task task )
		{
			UltraCalendarInfo ci = this.CalendarInfo;
			DataBindingsBase tasksDataBinding = null != ci ? ci.DataBindingsForTasks : null;
			IBindingList listSource = null != tasksDataBinding ? tasksDataBinding.BindingList : null;
			if ( null == listSource )
				return false;

			// The index is read before the events are unwired. If RemoveAt throws, the failure is
			// absorbed and false is returned, but the task has already left this collection.
			int oldIndex = ((IDataBoundItem)task).ListIndex;
			tasksDataBinding.WireDataSource( false );
			try
			{
				// BindingList<T> doesn't support removing collections, so wrap in a try/catch
				listSource.RemoveAt( oldIndex );
			}
			catch
			{
				tasksDataBinding.WireDataSource( true );
				return false;
			}
			
			tasksDataBinding.WireDataSource( true );

			// Set the index for each task. It would be nice to share some of this code with the Notification.Reset
			// handling, but that one is slightly different due to the non-flattened task tree structure 
			// vs. the internal flattened one (i.e. the lists can be different due to parent tasks existing in
			// the flattened list despite the fact that they might not be physically in the bound list)
			//
			List<Task> tasks = new List<Task>();
			// Removing a row moves every later row, so the cached BindingListIndex of every bound
			// task in the whole task tree is rebuilt from the list. Tasks that share a bound
			// object are matched only through the first task found.
			RootTasksCollection.PopulateList( this.RootCollection, ref tasks );

			Dictionary<object, Task> boundItems = new Dictionary<object, Task>( );
			foreach ( Task t in tasks )
			{
				object boundItem = t.BindingListObject;

				if ( !boundItems.ContainsKey( boundItem ) )
					boundItems.Add( boundItem, t );
			}

			for ( int i = 0, count = listSource.Count; i < count; i++ )
			{
				object item = listSource[i];
				Task item2 = null;

				if ( boundItems.TryGetValue( item, out item2 ) )
				{
					item2.BindingListIndex = i;
					item2.BindingListObject = item;
				}
			}

			return true;
		}
        #endregion // Data Binding Implementation
		#endregion // ISerializable Implementation
		
        #region Nested Enum: Notification

        /// <summary>
        /// When individual nodes are added, collection change notification can be suppressed
        /// by using Notification.None.
        /// </summary>
        [Flags]
        internal enum Notification
        {
            None = 0,
            PropertyChange = 1,
            CollectionChange = 2,
            All = (PropertyChange | CollectionChange)
        }

        #endregion // Nested Enum: Notification
    }

    #endregion // TasksCollection

    #region SortedTaskFieldsCollection

	/// <summary>
	/// Collection of SortedTaskField objects.
	/// </summary>
	/// <seealso cref="SortedTaskField"/>
    public class SortedTaskFieldsCollection : System.Collections.Generic.IEnumerable<SortedTaskField>
    {
        #region Private/Internal Vars

        private RootTasksCollection tasksCollection;
        private List<SortedTaskField> internalList;

        private IComparer<Task> comparer = null;
        private IComparer<Task> defaultComparer = null;

        internal event EventHandler ContentsChanged;

		/// <summary>
		/// The version starts at int.MinValue, so incrementing it reaches the skipped 0 only after
		/// about 2^31 changes.
		/// </summary>
		private int version = int.MinValue;
        #endregion // Private/Internal Vars

        #region Constructor

        internal SortedTaskFieldsCollection( RootTasksCollection tasksCollection )
        {
            this.tasksCollection = tasksCollection;
        }

        #endregion // Constructor

        #region Public Properties

			#region Comparer

        public IComparer<Task> Comparer
        {
            get { return comparer; }
            set { comparer = value; }
        }

        internal IComparer<Task> ComparerResolved
        {
            get 
            {
                if ( null != comparer )
                    return comparer;

                else
                {
                    if ( null == defaultComparer )
                        defaultComparer = new TaskComparer( this );

                    return defaultComparer; 
                }
            }
        }

			#endregion // Comparer

        #endregion // Public Properties

        #region Methods

            #region Public

        /// <summary>
        /// Inserts a new SortField at the specified position. If the field specified already exists in the collection, the existing
        /// one is removed and SortOrder specified is used for the new field.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="field"></param>
        /// <param name="sortOrder"></param>
        public void Insert( int index, SortableTaskField field, SortOrder sortOrder )
        {
            this.InsertHelper( index, field, sortOrder, true );
        }

        /// <summary>
        /// Adds a new SortField to the collection. If the field specified already exists in the collection, the existing
        /// one is removed and SortOrder specified is used for the new field.
        /// </summary>
        /// <param name="field"></param>
        /// <param name="sortOrder"></param>
        public void Add( SortableTaskField field, SortOrder sortOrder )
        {
            this.InsertHelper( this.InternalList.Count, field, sortOrder, true );
        }

        /// <summary>
        /// Adds a range of new SortField to the collection. If set to true (the default), any previously added
        /// SortedTaskField will be removed prior to adding the new ones. Set the value false if you want the new sort fields
        /// to not impact the current ones... i.e. the previous ones will be overwritten if they exist in the new list, but the other
        /// ones will not be impacted.
        /// </summary>
        /// <param name="fields"></param>
		/// <param name="clearExisting">True to remove all existing elements. Set this to false to preserve all the existing elements (other than to overwrite existing ones with the same key in the new list).</param>
        public void AddRange( List<SortedTaskField> fields, bool clearExisting )
        {
            this.AddRange( fields, clearExisting, true );
        }

        internal void AddRange( List<SortedTaskField> fields, bool clearExisting, bool notify )
        {
            List<SortedTaskField> internalList = this.InternalList;
            // Clearing without notifying avoids a second ContentsChanged event; the single
            // notification at the end covers the whole range.
            if( clearExisting )
                this.Clear( false ); // Don't notify since we'll just notify at the end when the process is complete...
            else
            {
                // Remove all of the existing ones with the same keys as the ones we're about
                // to add...
                for ( int i = 0; i < fields.Count; i++ )
                {
                    SortedTaskField addingItem = fields[ i ];
                    int foundIndex = -1;
                    this.GetItem( addingItem.Field, out foundIndex );

                    if( foundIndex >= 0 )
                        internalList.RemoveAt( foundIndex );

                }
            }

			if( null != fields && fields.Count > 0 )
			{
				foreach ( SortedTaskField currField in fields )
				{
					internalList.Add( currField );
				}
			}

            if( notify )
                this.OnContentsChanged( );
        }

        internal void InsertHelper( int index, SortableTaskField field, SortOrder sortOrder, bool notify )
        {
            List<SortedTaskField> list = this.InternalList;

            SortedTaskField sortedTaskField = null;
            int foundIndex = -1;
            sortedTaskField = this.GetItem( field, out foundIndex );

            if( null != sortedTaskField )
            {
                // The existing entry is removed before the new one is inserted, which moves every
                // later item down one place. When the requested index lies after the old position,
                // it is decreased to keep the intended slot. For example, moving an entry from 1
                // to index 3 in a list of four puts it at 2 in the shortened list, which is its
                // final position 2.
                if( index > foundIndex )
                    index--;

                list.Remove( sortedTaskField );
            }

            // An existing SortedTaskField object is reused and re-initialized, not replaced, so
            // any reference already held to it sees the new sort order.
            if( null == sortedTaskField )
                sortedTaskField = new SortedTaskField( field, sortOrder );
            else
                sortedTaskField.Initialize( field, sortOrder );

            // Here too, an index that is negative or at or past the end appends the field.
            if( index < 0 || index >= list.Count )
                list.Add( sortedTaskField );
            else
                list.Insert( index, sortedTaskField );

            if( notify )
                this.OnContentsChanged( );
        }

        /// <summary>
        /// Removes an item from the collection
        /// </summary>
        /// <param name="field"></param>
        public void Remove( SortableTaskField field )
        {
            this.RemoveHelper( field, true );
        }

        private void RemoveHelper( SortableTaskField field, bool notify )
        {
            int foundIndex = -1;
            this.GetItem( field, out foundIndex );

            if( foundIndex >= 0 )
                this.InternalList.RemoveAt( foundIndex );

            if( notify )
                this.OnContentsChanged( );
        }

        /// <summary>
        /// Clears the collection
        /// </summary>
        public void Clear( )
        {
            this.Clear( true );
        }

        internal void Clear( bool notify )
        {
            if( null != this.internalList && this.internalList.Count > 0 )
            {
                this.internalList.Clear( );

                if ( notify )
                    this.OnContentsChanged( );
            }
        }

        #region Notification stuff

        private void OnContentsChanged( )
        {
            this.BumpVersion( );
            if( null != this.ContentsChanged )
                this.ContentsChanged( this, EventArgs.Empty );
        }

        /// <summary>
        /// Version 0 is skipped on wraparound. A dependent version number left at its default of 0
        /// therefore never looks in sync, and a sort is still triggered the first time the root's
        /// sorted fields are consulted.
        /// </summary>
        internal void BumpVersion( )
        {
            this.version++;
            if ( 0 == version )
                version++;
        }

        internal bool IsDirty( ref int dependentVersionNumber, bool synchronize )
        {
            bool dirty = dependentVersionNumber != this.version;
            if ( synchronize )
                dependentVersionNumber = this.version;
            return dirty;
        }

        #endregion // Notification stuff
            #endregion Public

            #region Private/Internal

        private SortedTaskField GetItem( SortableTaskField field, out int index )
        {
            index = -1;
            List<SortedTaskField> list = this.InternalList;
            for( int i = 0; i < list.Count; i++ )
            {
                SortedTaskField workingField = list[ i ];
                if( workingField.Field == field )
                {
                    index = i;
                    return workingField;
                }
            }

            return null;
        }

        #endregion // Private/Internal
        #endregion // Methods

        #region Private/Internal Properties

        internal List<SortedTaskField> InternalList
        {
            get
            {
                if( null == this.internalList )
                    this.internalList = new List<SortedTaskField>( 1 );

                return this.internalList;
            }
        }

        #endregion // Private/Internal Properties

		#region IEnumerable< SortedTaskField > Members

		System.Collections.Generic.IEnumerator<SortedTaskField> System.Collections.Generic.IEnumerable<SortedTaskField>.GetEnumerator()
		{
			List<SortedTaskField> list = this.InternalList;
			foreach ( SortedTaskField f in list )
				yield return f;               
		}

		#endregion

		#region IEnumerable Members

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return ((System.Collections.Generic.IEnumerable<SortedTaskField>)this).GetEnumerator();
		}

		#endregion
		
		internal class TaskComparer : System.Collections.Generic.IComparer<Task>
        {
            SortedTaskFieldsCollection collection;
            internal TaskComparer( SortedTaskFieldsCollection collection )
            {
                this.collection = collection;
            }

            /// <summary>
            /// Any equal pair, including any null, compares as 0. This keeps the stable merge sort
            /// from reordering tasks whose keys tie.
            /// </summary>
            int System.Collections.Generic.IComparer<Task>.Compare( Task x, Task y )
            {
                // If the given tasks are null during deletions, just return 0
                if ( null == x || null == y || x.Equals( y ) )
                    return 0;

                // Use the user specified comparer if specified.
                // 
                IComparer<Task> explicitComparer = this.collection.Comparer;
                if ( null != explicitComparer )
                    return explicitComparer.Compare( x, y );

                int compValue = 0;
				System.DateTime dateTime1 = DateTime.MinValue;
				System.DateTime dateTime2 = DateTime.MinValue;

				// Fields are compared in list order; the first field with a nonzero difference
				// decides the result, so earlier fields take precedence. With no sorted fields,
				// every pair compares as equal.
				foreach( SortedTaskField sortedField in this.collection  )
				{
					SortableTaskField field = sortedField.Field;
					SortOrder sortOrder = sortedField.SortOrder;

				
					switch( field )
					{
						case SortableTaskField.Constraint:
							compValue = x.Constraint.CompareTo( y.Constraint );
							break;
						case SortableTaskField.ConstraintDateTime:
							dateTime1 = x.ConstraintDateTime;
							dateTime2 = y.ConstraintDateTime;
							compValue = dateTime1.Equals( dateTime2 ) ? 0 : dateTime1.CompareTo( dateTime2 );
							break;
						case SortableTaskField.Deadline:
							dateTime1 = x.Deadline;
							dateTime2 = y.Deadline;
							compValue = dateTime1.Equals( dateTime2 ) ? 0 : dateTime1.CompareTo( dateTime2 );
							break;
						case SortableTaskField.Duration:
							compValue = x.Duration.CompareTo( y.Duration );
							break;
						case SortableTaskField.EndDateTime:
							compValue = x.EndDateTimeResolved.CompareTo( y.EndDateTimeResolved );
							break;
						case SortableTaskField.Milestone:
							compValue = x.MilestoneResolved.CompareTo( y.MilestoneResolved );
							break;
						case SortableTaskField.Name:
							// Names are compared ordinally and ignoring case, without regard to
							// culture.
							compValue = string.Compare( x.Name, y.Name, StringComparison.OrdinalIgnoreCase );
							break;
						case SortableTaskField.PercentComplete:
							compValue = x.PercentComplete.CompareTo( y.PercentComplete );
							break;
						case SortableTaskField.StartDateTime:
							compValue = x.StartDateTime.CompareTo( y.StartDateTime );
							break;
					}
					
					// Descending order is obtained by negating the ascending result for this field
					// only, before moving on to the next field.
					compValue *= sortOrder == SortOrder.Descending ? -1 : 1;

					if( compValue != 0 )
						return compValue;
				}

				return 0;
			}
		}
    }

    #endregion // SortedTaskFieldsCollection

    #region SortedTaskField

	/// <summary>
	/// Type of an item in the SortedTaskFieldsCollection
	/// </summary>
	/// <seealso cref="SortedTaskFieldsCollection"/>
    public class SortedTaskField
    {
        #region Private Vars
        
        private SortableTaskField field = SortableTaskField.Name;
        private SortOrder sortOrder = SortOrder.Ascending;

        #endregion // Private Vars

        #region Constructor

        public SortedTaskField( SortableTaskField field, SortOrder sortOrder )
        {
            this.Initialize( field, sortOrder );
        }

        internal void Initialize( SortableTaskField field, SortOrder sortOrder )
        {
            this.field = field;
            this.sortOrder = sortOrder;
        }

        #endregion // Constructor

        #region Public Properties

			#region Field

        public SortableTaskField Field
        {
            get { return this.field; }
        }

			#endregion // Field

			#region SortOrder

        public SortOrder SortOrder
        {
            get { return this.sortOrder; }
        }

			#endregion // SortOrder

        #endregion // Public Properties

        #region Methods

        public override string ToString( )
        {
            return String.Format( "{0} ({1})", this.field.ToString( ), this.sortOrder.ToString( ) );
        }

        #endregion // Methods
    }
    #endregion // SortedTaskField
}
