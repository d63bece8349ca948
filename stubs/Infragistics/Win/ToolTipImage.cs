// Stand-in for the missing rest of the control library: the image of a tooltip.
namespace Infragistics.Win
{
	/// <summary>The image of a tooltip.</summary>
	public enum ToolTipImage
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>None.</summary>
		None,
		/// <summary>Info.</summary>
		Info,
		/// <summary>Warning.</summary>
		Warning,
		/// <summary>Error.</summary>
		Error,
		/// <summary>Custom.</summary>
		Custom,
	}
}
