// Stand-in for the missing rest of the control library: the style of column headers.
namespace Infragistics.Win
{
	/// <summary>The style of column headers.</summary>
	public enum HeaderStyle
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>Standard.</summary>
		Standard,
		/// <summary>XPThemed.</summary>
		XPThemed,
		/// <summary>WindowsXPCommand.</summary>
		WindowsXPCommand,
		/// <summary>WindowsVista.</summary>
		WindowsVista,
	}
}
