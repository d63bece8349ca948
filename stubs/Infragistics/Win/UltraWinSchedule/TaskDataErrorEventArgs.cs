// Stand-in for the missing rest of the control library: arguments of the event raised when a data source row can't be made into a task.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of the event raised when a data source row can't be made into a task.</summary>
	public class TaskDataErrorEventArgs : System.EventArgs
	{
		private Task mTask;
		private string mErrorText;

		/// <summary>Creates the arguments.</summary>
		public TaskDataErrorEventArgs( Task task, string errorText )
		{
			this.mTask = task;
			this.mErrorText = errorText;
		}

		/// <summary>Creates the arguments.</summary>
		public TaskDataErrorEventArgs( Task task ) : this( task, null )
		{
		}

		/// <summary>The Task.</summary>
		public Task Task
		{
			get { return this.mTask; }
			set { this.mTask = value; }
		}

		/// <summary>The ErrorText.</summary>
		public string ErrorText
		{
			get { return this.mErrorText; }
			set { this.mErrorText = value; }
		}
	}
}
