// Stand-in for the missing rest of the control library: font helpers.

namespace Infragistics.Shared
{
	/// <summary>Font helpers.</summary>
	public static class FontUtility
	{
	}
}
