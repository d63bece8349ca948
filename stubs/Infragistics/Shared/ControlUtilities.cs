// Stand-in for the missing rest of the control library: control helpers.

namespace Infragistics.Shared
{
	/// <summary>Control helpers.</summary>
	public static class ControlUtilities
	{
	}
}
