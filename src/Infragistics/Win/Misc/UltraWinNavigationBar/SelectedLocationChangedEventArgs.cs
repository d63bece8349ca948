using System;
using Infragistics.Shared;
namespace Infragistics.Win.Misc.UltraWinNavigationBar
{
	#region SelectedLocationChangedEventArgs
	/// <summary>
	/// Provides data for the <see cref="UltraNavigationBar.SelectedLocationChanged"/> event.
	/// </summary>
	public class SelectedLocationChangedEventArgs : EventArgs
	{	
		#region Data Members
			
		/// <summary>
		/// Set once by the constructor and never changed afterwards, so every handler of one raise
		/// sees the same location.
		/// </summary>
		private UltraNavigationBarLocation selectedLocation;
			
		#endregion // Data Members
			
		#region Constructor
			
		/// <summary>
		/// Initializes a new instance of the <see cref="SelectedLocationChangedEventArgs"/> class.
		/// </summary>
		/// <param name="selectedLocation">The location that has just been selected.</param>
		public SelectedLocationChangedEventArgs( UltraNavigationBarLocation selectedLocation )
		{
			// No null check, so a null location is passed through to handlers unchanged.
			this.selectedLocation = selectedLocation;
		}
			
		#endregion // Constructor
			
		#region Properties
			
		/// <summary>
		/// Returns the location that has just been selected.
		/// </summary>
		public UltraNavigationBarLocation SelectedLocation
		{
			get
			{
				return this.selectedLocation;
			}
		}
			
		#endregion // Properties
	}
	#endregion // SelectedLocationChangedEventArgs
}
