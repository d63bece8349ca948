// Stand-in for the missing rest of the control library: settings of a track bar's buttons.
namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>Settings of a track bar's buttons.</summary>
	public class TrackBarButtonSettings
	{
		/// <summary>Gets or sets whether the increment buttons are shown.</summary>
		public DefaultableBoolean ShowIncrementButtons { get; set; }

		/// <summary>Gets or sets whether the min and max buttons are shown.</summary>
		public DefaultableBoolean ShowMinMaxButtons { get; set; }
	}

}
