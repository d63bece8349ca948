// Stand-in for the missing rest of the control library: grid enumeration FilterOperatorDefaultValue (default operator of a filter cell).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>default operator of a filter cell</summary>
	public enum FilterOperatorDefaultValue
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>Equals.</summary>
		Equals,
		/// <summary>NotEquals.</summary>
		NotEquals,
		/// <summary>StartsWith.</summary>
		StartsWith,
		/// <summary>Contains.</summary>
		Contains,
		/// <summary>Like.</summary>
		Like,
	}
}
