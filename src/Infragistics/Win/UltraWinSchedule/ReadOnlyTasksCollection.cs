namespace Infragistics.Win.UltraWinSchedule
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

	/// <summary>
	/// Represents a read-only		collection of Task instances.
	/// </summary>
    /// <seealso cref="Task"/>
	/// <seealso cref="TaskEditor"/>
    [Serializable()]
    public class ReadOnlyTasksCollection : ReadOnlyCollectionBase, IEnumerable<Task>
	{

        #region Member Variables
        /// <summary>
        /// Built lazily by VerifyCollection and set to null by Dirty; null means the list must be
        /// rebuilt on next access.
        /// </summary>
        List<Task> internalList;
        Project project;
        
		#endregion //Member Variables
	
		#region Constructors
        
		/// <summary>
		/// A null project is allowed; the collection then stays empty.
		/// </summary>
		internal ReadOnlyTasksCollection(Project project)
		{
            this.project = project;
		}
		#endregion //Constructors

		#region Base Class Overrides

		#region Count
		/// <summary>
        /// Returns the number of elements contained in the ReadOnlyTasksCollection.
        /// </summary>		
		public override int Count
		{
			get
			{                
                // Every public read rebuilds the list first if Dirty has cleared it.
                this.VerifyCollection();

                if (null == this.internalList)
                    return 0;

				return this.internalList.Count;
			}
		}
		#endregion //Count

		#region this [ int index ]
        
        /// <summary>
        /// Gets the element at the specified index.
        /// </summary>
        /// <value>The element at the specified index.</value>
        public Task this[int index]
		{
            get
            {
                this.VerifyCollection();

                // Out-of-range or missing data yields null rather than throwing.
                if (null == this.internalList || index < 0 || index >= this.internalList.Count)
                    return null;
                
                return this.internalList[index];                
            }
		}
		#endregion //this [ int index ]

		#endregion //Base Class Overrides

        #region Methods

        /// <summary>
        /// Cheap invalidation: the list is rebuilt from the calendar's tasks only when next read.
        /// </summary>
        internal void Dirty()
        {
            this.internalList = null;
        }

        /// <summary>
        /// Fills the list with the tasks from the calendar info's task collection whose Project
        /// equals this project, keeping that collection's order.
        /// </summary>
        private void VerifyCollection()
        {
            if (null == this.internalList)
            {
                this.internalList = new List<Task>();

                UltraCalendarInfo ci = this.project != null ? this.project.CalendarInfo : null;

                TasksCollection allTasks = ci != null ? ci.Tasks : null;

                if (null != allTasks)
                {                    
                    for(int i = 0, count = allTasks.Count; i < count; i++)
                    {
                        Task task = allTasks[i];
                        // this collection is assumed to be readonly (i.e. tasks in the 
                        // project aren't dynamically updated as tasks are added and 
                        // removed from the project -- if that ever changes, then this
                        // will need to be updated
                        Project taskProject = task.Project;
                        
                        // Tasks with no project are skipped.
                        if (taskProject != null && taskProject.Equals(this.project))
                            this.internalList.Add(task);
                    }
                }
            }
        }

        /// <summary>
        /// Enumerates a snapshot of the count taken at the start; the list is rebuilt only when
        /// Dirty clears it.
        /// </summary>
        IEnumerator<Task> IEnumerable<Task>.GetEnumerator()
        {
            this.VerifyCollection();
            
            if (null != this.internalList)
            {
                for (int i = 0, count = this.internalList.Count; i < count; i++)
                    yield return this.internalList[i];                
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable<Task>)this).GetEnumerator();
        }

        #endregion //Methods
    }
}
