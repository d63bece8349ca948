// Stand-in for the missing rest of the control library: arguments of the event raised when a project was made from a data source row.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of the event raised when a project was made from a data source row.</summary>
	public class ProjectDataInitializedEventArgs : System.EventArgs
	{
		private Project mProject;
		private object mListObject;

		/// <summary>Creates the arguments.</summary>
		public ProjectDataInitializedEventArgs( Project project, object listObject )
		{
			this.mProject = project;
			this.mListObject = listObject;
		}

		/// <summary>Creates the arguments.</summary>
		public ProjectDataInitializedEventArgs( Project project ) : this( project, null )
		{
		}

		/// <summary>The Project.</summary>
		public Project Project
		{
			get { return this.mProject; }
			set { this.mProject = value; }
		}

		/// <summary>The ListObject.</summary>
		public object ListObject
		{
			get { return this.mListObject; }
			set { this.mListObject = value; }
		}
	}
}
