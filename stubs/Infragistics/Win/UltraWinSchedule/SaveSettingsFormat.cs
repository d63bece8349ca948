// Stand-in for the missing rest of the control library: the SaveSettingsFormat enumeration of the schedule controls.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Values of SaveSettingsFormat.</summary>
	public enum SaveSettingsFormat
	{
		/// <summary>Binary.</summary>
		Binary,
		/// <summary>Xml.</summary>
		Xml,
	}
}
