// Stand-in for the missing rest of the control library: base of the exceptions raised by task rules.
using System;
using System.Runtime.Serialization;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Base of the exceptions raised by task rules.</summary>
	[Serializable]
	public class TaskException : Exception
	{
		/// <summary>Creates the exception.</summary>
		public TaskException()
		{
		}

		/// <summary>Creates the exception with a message.</summary>
		public TaskException( string message ) : base( message )
		{
		}

		/// <summary>Creates the exception with a message and inner exception.</summary>
		public TaskException( string message, Exception innerException ) : base( message, innerException )
		{
		}

		private Task task;

		/// <summary>Creates the exception for a task.</summary>
		public TaskException( Task task, string message ) : base( message )
		{
			this.task = task;
		}

		/// <summary>The task the exception is about.</summary>
		public Task Task
		{
			get { return this.task; }
		}

		/// <summary>Creates the exception from serialized data.</summary>
		protected TaskException( SerializationInfo info, StreamingContext context ) : base( info, context )
		{
		}
	}
}
