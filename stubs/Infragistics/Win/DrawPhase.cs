// Stand-in for the missing rest of the control library: phases of drawing an element that a draw filter may take over.
namespace Infragistics.Win
{
	/// <summary>Phases of drawing an element that a draw filter may take over.</summary>
	[System.Flags]
	public enum DrawPhase
	{
		/// <summary>None.</summary>
		None = 0,
		/// <summary>Before the element draws anything.</summary>
		BeforeDrawElement = 0x1,
		/// <summary>Before the back color.</summary>
		BeforeDrawBackColor = 0x2,
		/// <summary>After the back color.</summary>
		AfterDrawBackColor = 0x4,
		/// <summary>Before the background image.</summary>
		BeforeDrawImageBackground = 0x8,
		/// <summary>After the background image.</summary>
		AfterDrawImageBackground = 0x10,
		/// <summary>Before the borders.</summary>
		BeforeDrawBorders = 0x20,
		/// <summary>After the borders.</summary>
		AfterDrawBorders = 0x40,
		/// <summary>Before the image.</summary>
		BeforeDrawImage = 0x80,
		/// <summary>After the image.</summary>
		AfterDrawImage = 0x100,
		/// <summary>Before the foreground.</summary>
		BeforeDrawForeground = 0x200,
		/// <summary>After the foreground.</summary>
		AfterDrawForeground = 0x400,
		/// <summary>Before the children.</summary>
		BeforeDrawChildElements = 0x800,
		/// <summary>After the children.</summary>
		AfterDrawChildElements = 0x1000,
		/// <summary>Before the focus rectangle.</summary>
		BeforeDrawFocus = 0x2000,
		/// <summary>After the element drew everything.</summary>
		AfterDrawElement = 0x4000,
		/// <summary>Before the theme.</summary>
		BeforeDrawTheme = 0x8000,
		/// <summary>After the theme.</summary>
		AfterDrawTheme = 0x20000,
	}
}
