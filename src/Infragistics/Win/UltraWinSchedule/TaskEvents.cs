using System;

namespace Infragistics.Win.UltraWinSchedule
{

	
	
	#region TaskEventArgs Class
	/// <summary>
	/// Event arguments used in events raised for a task.
	/// </summary>
	public class TaskEventArgs : System.EventArgs
	{
		#region Private/Internal Members
		/// <summary>
		/// Task for which we are raising the event
		/// </summary>
		private Task	task;
		#endregion // Private/Internal Members

		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="task">Task for which we are raising the event</param>
		public TaskEventArgs(Task task)
		{
			// The task is stored as given; null is not rejected.
			this.task		= task;
		}
		#endregion // Constructors

		#region Task
		/// <summary>
		/// Task for which we are raising the event.
		/// </summary>
		public virtual Task Task
		{
			get {return this.task;}
		}	//Task property
		#endregion // Task
	}
	#endregion //TaskEventArgs Class

    #region CancelableTaskEventArgs

    /// <summary>
    /// Event args for a cancelable task event
    /// </summary>
    public class CancelableTaskEventArgs : System.ComponentModel.CancelEventArgs
    {
        #region Private Members

        private Task task;

        #endregion //Private Members

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public CancelableTaskEventArgs(Task task, bool cancel)
            : base(cancel)
        {
            // The cancel value starts as given by the caller; handlers may set Cancel afterwards.
            this.task = task;
        }

        #endregion //Constructor

        #region Task Property

        /// <summary>
        /// Returns the task for which the event was raised.
        /// </summary>
        public virtual Task Task
        {
            get
            {
                return this.task;
            }
        }  //Task Property

        #endregion //Task Property
    }

    #endregion //CancelableTaskEventArgs
}
