// Stand-in for the missing rest of the control library: arguments of the event raised when a data source row can't be made into a project.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of the event raised when a data source row can't be made into a project.</summary>
	public class ProjectDataErrorEventArgs : System.EventArgs
	{
		private Project mProject;
		private string mErrorText;

		/// <summary>Creates the arguments.</summary>
		public ProjectDataErrorEventArgs( Project project, string errorText )
		{
			this.mProject = project;
			this.mErrorText = errorText;
		}

		/// <summary>Creates the arguments.</summary>
		public ProjectDataErrorEventArgs( Project project ) : this( project, null )
		{
		}

		/// <summary>The Project.</summary>
		public Project Project
		{
			get { return this.mProject; }
			set { this.mProject = value; }
		}

		/// <summary>The ErrorText.</summary>
		public string ErrorText
		{
			get { return this.mErrorText; }
			set { this.mErrorText = value; }
		}
	}
}
