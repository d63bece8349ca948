// Stand-in for the missing rest of the control library: grid enumeration HeaderCheckBoxAlignment (where a header check box sits).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>where a header check box sits</summary>
	public enum HeaderCheckBoxAlignment
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>Left.</summary>
		Left,
		/// <summary>Center.</summary>
		Center,
		/// <summary>Right.</summary>
		Right,
		/// <summary>Top.</summary>
		Top,
		/// <summary>Bottom.</summary>
		Bottom,
	}
}
