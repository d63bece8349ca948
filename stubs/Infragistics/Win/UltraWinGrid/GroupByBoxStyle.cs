// Stand-in for the missing rest of the control library: grid enumeration GroupByBoxStyle (look of the group-by box).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>look of the group-by box</summary>
	public enum GroupByBoxStyle
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>Full.</summary>
		Full,
		/// <summary>Compact.</summary>
		Compact,
	}
}
