// Stand-in for the missing rest of the control library: the format settings are saved in.
namespace Infragistics.Win
{
	/// <summary>The format settings are saved in.</summary>
	public enum SaveSettingsFormat
	{
		/// <summary>Binary.</summary>
		Binary,
		/// <summary>XML.</summary>
		Xml,
	}
}
