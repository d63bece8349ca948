// Stand-in for the missing rest of the control library: settings of a track bar's tick marks.
namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>Settings of a track bar's tick marks.</summary>
	public class TrackBarTickmarkSettings
	{
		/// <summary>Gets or sets whether the tick marks are shown.</summary>
		public DefaultableBoolean Visible { get; set; }
	}
}
