namespace Infragistics.Win.UltraWinSchedule
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using Infragistics.Shared;

    /// <summary>
    /// The TasksCollection associated with the root of the calendar info. It tracks additional
    /// information like the sorted fields,
    /// </summary>
    /// <seealso cref="Task"/>
    /// <seealso cref="TaskEditor"/>
    /// <seealso cref="UltraCalendarInfo"/>
    /// <seealso cref="Project"/>
    [Serializable()]
    public class RootTasksCollection : TasksCollection, ISerializable
    {
        #region Member Variables

        UltraCalendarInfo calendarInfo;
        /// <summary>
        /// Lazily built map from each project to its tasks flattened in display order; null means
        /// stale.
        /// </summary>
        Dictionary<Project, List<Task>> projectTasksTable;
        SortedTaskFieldsCollection sortedFields;
        /// <summary>
        /// Lazily built lookup of tasks by Id, including nested subtasks; null means stale.
        /// </summary>
        Dictionary<Guid, Task> taskIdTable;

        #endregion //Member Variables

        #region Constructors

        internal RootTasksCollection(UltraCalendarInfo calendarInfo)
        {
            this.calendarInfo = calendarInfo;
        }

        #endregion //Constructors

        #region Base Class Overrides

        /// <summary>
        /// Notifies the object when a propery value has changed.
        /// </summary>
        /// <param name="propChange">Information about the event</param>
        protected override void OnSubObjectPropChanged(PropChangeInfo propChange)
        {
            // defer to the Tasks property handler
            PropChangeInfo trigger = propChange.FindTrigger(null);
            if (trigger != null)
            {
                // Only a change to a task's Tasks property (subtasks added or removed) invalidates
                // the project table, since the flattened order changes.
                if (trigger.PropId is TaskPropertyIds && (TaskPropertyIds)trigger.PropId == TaskPropertyIds.Tasks)
                    this.DirtyProjectTasksTable();
            }

            base.OnSubObjectPropChanged(propChange);
        }
        #endregion //Base Class Overrides

        #region Methods

        /// <summary>
        /// Adds a new task to the ultra calendar infos project group. It is added to the end of the list.
        /// </summary>
        /// <param name="startDateTime">Defines when the new task starts.</param>
        /// <param name="duration">Duration of the task. The finish time will be calculcated from updating the calendardinfo's project group.</param>
        /// <param name="name">New task's name.</param>
        /// <param name="projectKey">Project key to associate this new task with.</param>
        /// <returns>Returns the Task that was added.</returns>
        public Task Add(System.DateTime startDateTime, System.TimeSpan duration, string name, string projectKey)
        {
            return this.InsertHelper(-1, startDateTime, duration, name, projectKey, Notification.All, true);
        }

        /// <summary>
        /// Adds a new task to the ultra calendar infos project group. It is added to the end of the list.
        /// </summary>
        /// <param name="duration">Duration of the task. The task's start and finish time will be calculcated from updating the calendardinfo's project group.</param>
        /// <param name="name">New task's name.</param>
        /// <param name="projectKey">Project key to associate this new task with.</param>
        /// <returns>Returns the Task that was added.</returns>
        public Task Add(System.TimeSpan duration, string name, string projectKey)
        {
            // With no start given, the start is taken from the project's default start.
            DateTime now = GetDefaultStartDateTime(projectKey);
            // The final argument differs from the other Add overload, which passes true when an
            // explicit start is supplied.
            return this.InsertHelper(-1, now, duration, name, projectKey, Notification.All, false);
        }

        #region SortedFields

        /// <summary>
        /// Returns a collection of the fields by which the tasks are sorted, along with whether the field 
        /// is sorted ascending or descending.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// Please see <see cref="SortedTaskFieldsCollection"/> for more information on specifying
        /// a field to sort by.
        /// </p>
        /// </remarks>
        public SortedTaskFieldsCollection SortedFields
        {
            get
            {
                if (this.sortedFields == null)
                {
                    this.sortedFields = new SortedTaskFieldsCollection(this);
                    // The handler is detached in OnDispose; keep the two in step to avoid leaking
                    // this collection through the event.
                    this.sortedFields.ContentsChanged += new EventHandler(this.OnSortedFieldsContentsChanged);
                }

                return this.sortedFields;
            }
        }

        /// <summary>
        /// Order matters: the per-project caches and the lookup table are invalidated before
        /// listeners are notified, so handlers see re-sorted data.
        /// </summary>
        private void OnSortedFieldsContentsChanged(object sender, EventArgs e)
        {
            // associated tasks collections and project tasks collections will need to re-sort
            this.DirtyProjectTasksCollections();

            // dirty the project tasks table
            this.DirtyProjectTasksTable();

            // notify listeners
            this.FireCollectionChanged(null, null, TasksCollectionChangeType.SortCriteriaChanged, -1, -1);

            // notify listeners
            base.NotifyPropChange(TaskPropertyIds.SortedFields);
        }

        /// <summary>
        /// True only once SortedFields has been read; lets callers skip sorting work without
        /// creating the collection.
        /// </summary>
        internal bool HasSortedFields
        {
            get
            {
                return this.sortedFields != null;
            }
        }
        #endregion //SortedFields

        #region IsRoot      

        internal override bool IsRoot
        {
            get
            {
                return true;
            }
        }
        #endregion //IsRoot

        #region CalendarInfo
        
        
        internal override UltraCalendarInfo CalendarInfo
        {
            get
            {
                return this.calendarInfo;
            }
        }

        /// <summary>
        /// Lookup tables are built only when this is the calendar info's own Tasks collection, and
        /// only on deserialization with at least one task.
        /// </summary>
        internal void InitCalendarInfo(UltraCalendarInfo value, bool isDeserializing)
        {
            this.calendarInfo = value;

            if (null != this.calendarInfo && this == this.calendarInfo.Tasks)
            {
                List<Task> list = this.InternalList;
                if (isDeserializing)
                {
                    if (list.Count > 0)
                    {
                        Dictionary<Guid, Task> table = new Dictionary<Guid, Task>(list.Count);
                        // The Id table must be built before project keys and dependencies are
                        // resolved, because both look tasks up by Id.
                        this.InitializeFlatTaskTable(ref table);

                        // populate each tasks project key member
                        InitializeTaskProjectKeys(table);

                        // populate each task dependencies
                        this.InitializeTaskDependencies(table);
                    }
                }
            }
        }
        #endregion //CalendarInfo

        #region IDeserializationCallback Members

        /// <summary>
        /// Initializes a new instance of the <see cref="RootTasksCollection"/> class.
        /// </summary>
        /// <param name="info">SerializationInfo containing objects to deserialize.</param>
        /// <param name="context">Description of the source of the serialized stream.</param>
        /// <remarks>
        /// <p class="body">
        /// This protected constructor is added to support the ISerializable interface, so that Infragistics
        /// controls can offer full design-time support including undo and redo.
        /// </p>
		/// </remarks>
        protected RootTasksCollection(SerializationInfo info, StreamingContext context) : base(info,context)
        {
        }
        #endregion IDeserializationCallback Members

        #region ISerializable Members

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            this.GetObjectData(info, context);
        }

        #endregion ISerializable Members

        #region project/tasks lookup

        internal Dictionary<Project, List<Task>> ProjectTasksTable
        {
            get
            {
                this.VerifyProjectTasksTable();
                return this.projectTasksTable;
            }
        }

        /// <summary>
        /// Fills each project's list in place; the lists already exist, so the ref on each value
        /// does not replace dictionary entries.
        /// </summary>
        private void PopulateProjectTaskFlatList(ref Dictionary<Project, List<Task>> lists)
        {
            foreach (KeyValuePair<Project, List<Task>> entry in lists)
            {
                Project key = entry.Key;
                List<Task> value = entry.Value;
                this.PopulateProjectTaskFlatList(key, ref value);
            }
        }

        private void PopulateProjectTaskFlatList(Project project, ref List<Task> flatList)  
        {
            ReadOnlyTasksCollection tasks = project.Tasks;

            if (flatList == null)
                flatList = new List<Task>(tasks.Count);

            PopulateList(tasks, ref flatList);
        }

        /// <summary>
        /// Depth-first flatten: a parent is added before its subtasks, and RowNumber is the 1-based
        /// position in the flat list. Example: parent A with children B and C, then D gives A=1,
        /// B=2, C=3, D=4.
        /// </summary>
        internal static void PopulateList(IEnumerable<Task> tasks, ref List<Task> list)
        {
            foreach (Task task in tasks)
            {
                list.Add(task);

                int rowNumber = list.Count;
                task.RowNumber = rowNumber;

                if (task.HasTasks)
                    PopulateList(task.Tasks, ref list);
            }
        }

        /// <summary>
        /// Every known project gets an entry, even one with no tasks, so lookups by project find an
        /// empty list rather than a missing key.
        /// </summary>
        internal void VerifyProjectTasksTable()
        {
            // ensure the project/tasks table is initialized
            if (this.projectTasksTable == null)
            {
                // create a lookup of known projects
                ProjectsCollection projects = this.calendarInfo != null ? this.calendarInfo.Projects : null;
                // With a null calendar info projects is null and the table is built empty.
                int count = projects != null ? projects.Count : 0;
                this.projectTasksTable = new Dictionary<Project, List<Task>>(count);
                for (int i = 0, len = count; i < len; i++)
                    this.projectTasksTable.Add(projects[i], new List<Task>());

                // fill out the lists of tasks by project
                this.PopulateProjectTaskFlatList(ref this.projectTasksTable);
            }
        }

        internal void DirtyProjectTasksTable()
        {
            this.projectTasksTable = null;
        }

        /// <summary>
        /// Each project is told the sort criteria changed so its cached task list is discarded; the
        /// Task objects themselves are kept.
        /// </summary>
        internal void DirtyProjectTasksCollections()
        {
            // Note: Using this method to push tasks into (or out of) project-usage.
            // This must run through SortedTaskFieldsCollection sorting algorithm,
            // When SortedFieldsCollection is dirtied however, we do away with all of 
            // Project.Tasks caches of Task objects, but not the Task objects themselves.

            UltraCalendarInfo calInfo = this.CalendarInfo;
            ProjectsCollection projects = calInfo != null ? calInfo.Projects : null;

            if (null != projects)
            {
                for (int i = 0, count = projects.Count; i < count; i++)
                {
                    projects[i].OnTasksCollectionChanged(null, TasksCollectionChangeType.SortCriteriaChanged);
                }
            }
        }
        #endregion project/tasks lookup

        #region collection changed

        internal event TasksCollectionChangedHandler CollectionChanged;

        internal void FireCollectionChanged(Task task, Project project, TasksCollectionChangeType changeType, int rowNumber, int level)
        {
            if (this.CollectionChanged != null)
            {
                this.CollectionChanged(this, new TasksCollectionChangedEventArgs(task, project, changeType, rowNumber, level));
            }
        }
        #endregion collection changed

        #region expand/collapse all

        /// <summary>
        /// Expands all tasks in the collection. 
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// Expands all tasks in the collection, including any child tasks of the tasks in this collection. Use <see cref="CollapseAll"/> to contract all expanded tasks.
        /// </p>
        /// </remarks>
        /// <seealso cref="CollapseAll"/>
        /// <seealso cref="Task.Expanded"/>
        public void ExpandAll()
        {
            this.SetExpandedStateHelper(true);
            base.NotifyPropChange(TaskPropertyIds.Expanded);
        }

        /// <summary>
        /// Contracts all expanded tasks in the collection. 
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// Contracts all expanded tasks in the collection, including any child tasks of the tasks in this collection. Use <see cref="ExpandAll"/> to expand all tasks.
        /// </p>
        /// </remarks>
        /// <seealso cref="ExpandAll"/>
        /// <seealso cref="Task.Expanded"/>
        public void CollapseAll()
        {
            this.SetExpandedStateHelper(false);
            base.NotifyPropChange(TaskPropertyIds.Expanded);
        }

        /// <summary>
        /// Only this collection's top-level tasks are visited here; one event is fired after all
        /// are set, rather than one per task.
        /// </summary>
        private void SetExpandedStateHelper(bool expandedState)
        {            
            for (int i = 0, count = this.Count; i < count; i++)
                this[i].SetExpandedStateHelper(expandedState);

            TasksCollectionChangeType tcType = expandedState ? TasksCollectionChangeType.ExpandAll : TasksCollectionChangeType.CollapseAll;
            this.FireCollectionChanged(null, null, tcType, -1, -1);
        }
        
        #endregion expand/collapse all

        #region OnProjectsChanged

        internal void OnProjectsChanged(Project project, TasksCollectionChangeType changeType)
        {
            // The project set changed, so the project table is dropped and rebuilt on next use.
            this.projectTasksTable = null;
            this.FireCollectionChanged(null, project, changeType, -1, -1);
        }

        #endregion //OnProjectsChanged

        #region OnTaskProjectChanged

        /// <summary>
        /// A move is reported as a remove from the old project, using the task's current row and
        /// level, followed by an add to the new one with no position.
        /// </summary>
        internal void OnTaskProjectChanged(Task task, Project oldProject, Project newProject)
        {
            if (task == null)
                return;

            if (oldProject != null)
                this.OnCollectionChanged(true, task, oldProject, TasksCollectionChangeType.Remove, task.RowNumber, task.Level);

            if (newProject != null)
                this.OnCollectionChanged(true, task, newProject, TasksCollectionChangeType.Add, -1, -1);
        }
        #endregion //OnTaskProjectChanged

        /// <summary>
        /// Releases all resources used by this object.
        /// </summary>
        protected override void OnDispose()
        {
            if (this.sortedFields != null)
            {
                this.sortedFields.ContentsChanged -= new EventHandler(this.OnSortedFieldsContentsChanged);
                this.sortedFields = null;
            }

            base.OnDispose();
        }

        /// <summary>
        /// Re-arranges tasks based on the fields in <see cref="RootTasksCollection.SortedFields"/>. 
        /// </summary>
        /// <remarks>
        /// <p class="body">
        ///  Task.SortedFields determines by which fields and direction tasks will be sorted,
        ///  and RefreshSort should be called after updated the Task.SortedFields collection. 
        /// </p>
        /// <p class="note"><b>Note:</b>
        /// For performance reasons, RefreshSort should not be called multiple times when the task list 
        /// is being populated. 
        /// </p>
        /// </remarks>
        /// <seealso cref="RootTasksCollection.SortedFields"/>
        public void RefreshSort()
        {
            // invalidate each task's cached string value
            this.SortedFields.BumpVersion();

            this.OnSortedFieldsContentsChanged(this.SortedFields, EventArgs.Empty);
        }

        internal Dictionary<Guid, Task> TaskIdTable
        {
            get
            {
                // Built from the flattened tree so nested subtasks are found by Id too.
                if (this.taskIdTable == null)
                {
                    List<Task> flatList = new List<Task>();
                    PopulateList(this, ref flatList);

                    this.taskIdTable = new Dictionary<Guid, Task>(flatList.Count);
                    foreach (Task task in flatList)
                    {
                        Guid id = task.Id;
                        // On a duplicate Id the first task in display order wins and later ones
                        // are not reachable through this table.
                        if (!taskIdTable.ContainsKey(id))
                            this.taskIdTable.Add(task.Id, task);
                    }
                }

                return this.taskIdTable;
            }
        }

        internal void ResetTaskIdTable()
        {
            this.taskIdTable = null;
        }

        /// <summary>
        /// Only top-level tasks are visited; simpleDirtying clears all bound property values,
        /// otherwise the item is re-read from its bound data.
        /// </summary>
        internal void DirtyAllTasks( bool simpleDirtying )
        {
            for (int i = 0, count = this.Count; i < count; i++)
            {
                Task task = this[i];

                // and dirty the task properties
                if (simpleDirtying)
                    task.DirtyBoundPropertyValue(TaskBoundPropertyIds.All);
                else
                    ((IDataBoundItem)task).DirtyItem(this.CalendarInfo, false);
            }
        }
        #endregion Methods
    }
}
