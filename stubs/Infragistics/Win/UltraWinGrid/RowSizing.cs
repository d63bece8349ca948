// Stand-in for the missing rest of the control library: grid enumeration RowSizing (how row heights are set).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>how row heights are set</summary>
	public enum RowSizing
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>Fixed.</summary>
		Fixed,
		/// <summary>Free.</summary>
		Free,
		/// <summary>Sychronized.</summary>
		Sychronized,
		/// <summary>AutoFixed.</summary>
		AutoFixed,
		/// <summary>AutoFree.</summary>
		AutoFree,
	}
}
