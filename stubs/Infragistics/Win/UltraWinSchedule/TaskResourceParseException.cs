// Stand-in for the missing rest of the control library: raised when a task's resources text names owners that don't exist.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Raised when a task's resources text names owners that don't exist.</summary>
	[Serializable]
	public class TaskResourceParseException : TaskException
	{
		private string[] invalidNames;

		private TaskResourceParseException( string message, string[] invalidNames ) : base( message )
		{
			this.invalidNames = invalidNames;
		}

		/// <summary>The names that match no owner.</summary>
		public string[] InvalidNames
		{
			get { return this.invalidNames; }
		}

		internal static TaskResourceParseException GetInstance( Task task, string value, string[] invalidNames )
		{
			return new TaskResourceParseException( "No resource is named " + string.Join( ", ", invalidNames ) + " (task " + task + ").", invalidNames );
		}
	}
}
