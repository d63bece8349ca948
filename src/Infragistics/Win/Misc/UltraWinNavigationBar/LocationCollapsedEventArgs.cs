using System.ComponentModel;
namespace Infragistics.Win.Misc.UltraWinNavigationBar
{
	#region LocationCollapsedEventArgs
	/// <summary>
	/// Provides data for the <see cref="UltraNavigationBar.LocationCollapsed"/> event.
	/// </summary>
	public class LocationCollapsedEventArgs : LocationEventArgs
	{
		#region Constructor

		///<summary>
		///Initializes a new instance of the <see cref="LocationCollapsedEventArgs"/> class.
		///</summary>
		///<param name="location">The location associated with this event.</param>
		public LocationCollapsedEventArgs( UltraNavigationBarLocation location ) : base( location )
		{
		}

		#endregion // Constructor
			
		#region Properties
					
		/// <summary>
		/// Returns the location associated with the event.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public override UltraNavigationBarLocation Location
		{
			// Overridden only to hide the property from the editor browser; the value is still the
			// one held by the base class.
			get
			{
				return base.Location;
			}
		}
			
		#endregion // Properties		
	}
	#endregion // LocationCollapsedEventArgs
}
