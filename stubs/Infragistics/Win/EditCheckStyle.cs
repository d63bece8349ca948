// Stand-in for the missing rest of the control library: the style of a check editor.
namespace Infragistics.Win
{
	/// <summary>The style of a check editor.</summary>
	public enum EditCheckStyle
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>Check.</summary>
		Check,
		/// <summary>Button.</summary>
		Button,
		/// <summary>Custom.</summary>
		Custom,
	}
}
