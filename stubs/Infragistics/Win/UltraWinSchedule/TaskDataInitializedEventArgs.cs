// Stand-in for the missing rest of the control library: arguments of the event raised when a task was made from a data source row.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of the event raised when a task was made from a data source row.</summary>
	public class TaskDataInitializedEventArgs : System.EventArgs
	{
		private Task mTask;
		private object mListObject;

		/// <summary>Creates the arguments.</summary>
		public TaskDataInitializedEventArgs( Task task, object listObject )
		{
			this.mTask = task;
			this.mListObject = listObject;
		}

		/// <summary>Creates the arguments.</summary>
		public TaskDataInitializedEventArgs( Task task ) : this( task, null )
		{
		}

		/// <summary>The Task.</summary>
		public Task Task
		{
			get { return this.mTask; }
			set { this.mTask = value; }
		}

		/// <summary>The ListObject.</summary>
		public object ListObject
		{
			get { return this.mListObject; }
			set { this.mListObject = value; }
		}
	}
}
