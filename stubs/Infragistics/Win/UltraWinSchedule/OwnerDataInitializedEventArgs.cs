// Stand-in for the missing rest of the control library: arguments of the event raised when an owner was made from a data source row.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of the event raised when an owner was made from a data source row.</summary>
	public class OwnerDataInitializedEventArgs : System.EventArgs
	{
		private Owner mOwner;
		private object mListObject;

		/// <summary>Creates the arguments.</summary>
		public OwnerDataInitializedEventArgs( Owner owner, object listObject )
		{
			this.mOwner = owner;
			this.mListObject = listObject;
		}

		/// <summary>Creates the arguments.</summary>
		public OwnerDataInitializedEventArgs( Owner owner ) : this( owner, null )
		{
		}

		/// <summary>The Owner.</summary>
		public Owner Owner
		{
			get { return this.mOwner; }
			set { this.mOwner = value; }
		}

		/// <summary>The ListObject.</summary>
		public object ListObject
		{
			get { return this.mListObject; }
			set { this.mListObject = value; }
		}
	}
}
