/*
 * Carries the details of one change to a tasks collection: the task, its project, the kind of
 * change, and the task's row number and level. It does not derive from EventArgs. Every field is
 * set once by the constructor and is then exposed only through read-only internal properties.
 */
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Describes a change made to a tasks collection.
	/// </summary>
	#region TaskCollectionChanged class
	internal class TasksCollectionChangedEventArgs
	{
		#region Private/Internal Members
		private Project					project;
		private Task					task;
		private TasksCollectionChangeType changeType;
		/// <summary>
		/// The -1 defaults never show, because the constructor assigns both of these fields.
		/// </summary>
		private int					rowNumber = -1;			// flat collection row number
		private int					level = -1;
        #endregion //Private/Internal Members
		
		#region Constructor
		/// <summary>
		/// No argument is checked, so a null task or project, or a negative row number or level,
		/// reaches the getters unchanged.
		/// </summary>
		internal TasksCollectionChangedEventArgs( Task task, Project project, TasksCollectionChangeType changeType, int rowNumber, int level )
		{
			this.task			= task;
			this.project		= project;
			this.changeType     = changeType;
			this.rowNumber	    = rowNumber;
			this.level		    = level;
		}
		#endregion //Constructor

        #region Task
		internal Task Task
		{
			get {return this.task;}
		}	//Task
		#endregion //Task

        #region Project
        internal Project Project
		{
			get {return this.project;}
		}	//Project
		#endregion //Project

        #region ChangeType
        internal TasksCollectionChangeType ChangeType
		{
			get {return this.changeType;}
		}	//ChangeType
		#endregion //ChangeType

        #region RowNumber
        internal int RowNumber
		{
			get {return this.rowNumber;}
		}	//RowNumber
		#endregion //RowNumber

        #region Level
        internal int Level
		{
			get {return this.level;}
		}	//Level
		#endregion //Level
	}
	#endregion //TaskCollectionChanged class
}
