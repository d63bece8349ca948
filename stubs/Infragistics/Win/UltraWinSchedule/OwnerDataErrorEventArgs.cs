// Stand-in for the missing rest of the control library: arguments of the event raised when a data source row can't be made into an owner.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of the event raised when a data source row can't be made into an owner.</summary>
	public class OwnerDataErrorEventArgs : System.EventArgs
	{
		private Owner mOwner;
		private string mErrorText;

		/// <summary>Creates the arguments.</summary>
		public OwnerDataErrorEventArgs( Owner owner, string errorText )
		{
			this.mOwner = owner;
			this.mErrorText = errorText;
		}

		/// <summary>Creates the arguments.</summary>
		public OwnerDataErrorEventArgs( Owner owner ) : this( owner, null )
		{
		}

		/// <summary>The Owner.</summary>
		public Owner Owner
		{
			get { return this.mOwner; }
			set { this.mOwner = value; }
		}

		/// <summary>The ErrorText.</summary>
		public string ErrorText
		{
			get { return this.mErrorText; }
			set { this.mErrorText = value; }
		}
	}
}
