// Stand-in for the missing rest of the control library: an object whose settings can be saved and loaded as presets.
namespace Infragistics.Win
{
	/// <summary>An object whose settings can be saved and loaded as presets.</summary>
	public interface ISupportPresets
	{
	}
}
