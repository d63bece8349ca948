// Stand-in for the missing rest of the control library: grid enumeration Scrollbars (which scroll bars the grid shows).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>which scroll bars the grid shows</summary>
	public enum Scrollbars
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>None.</summary>
		None,
		/// <summary>Horizontal.</summary>
		Horizontal,
		/// <summary>Vertical.</summary>
		Vertical,
		/// <summary>Both.</summary>
		Both,
		/// <summary>Automatic.</summary>
		Automatic,
	}
}
