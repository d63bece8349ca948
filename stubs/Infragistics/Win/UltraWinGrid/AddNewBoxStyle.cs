// Stand-in for the missing rest of the control library: grid enumeration AddNewBoxStyle (look of the add-new box).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>look of the add-new box</summary>
	public enum AddNewBoxStyle
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>Full.</summary>
		Full,
		/// <summary>Compact.</summary>
		Compact,
	}
}
