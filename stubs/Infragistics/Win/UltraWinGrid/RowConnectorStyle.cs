// Stand-in for the missing rest of the control library: grid enumeration RowConnectorStyle (the lines connecting related rows).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>the lines connecting related rows</summary>
	public enum RowConnectorStyle
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>None.</summary>
		None,
		/// <summary>Dotted.</summary>
		Dotted,
		/// <summary>Dashed.</summary>
		Dashed,
		/// <summary>Solid.</summary>
		Solid,
	}
}
