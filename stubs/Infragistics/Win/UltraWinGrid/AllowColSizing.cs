// Stand-in for the missing rest of the control library: grid enumeration AllowColSizing (whether the user sizes columns).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>whether the user sizes columns</summary>
	public enum AllowColSizing
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>None.</summary>
		None,
		/// <summary>Free.</summary>
		Free,
		/// <summary>Synchronized.</summary>
		Synchronized,
	}
}
