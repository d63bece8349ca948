// Stand-in for the missing rest of the control library: colour helpers.

namespace Infragistics.Shared
{
	/// <summary>Colour helpers.</summary>
	public static class ColorUtils
	{
	}
}
