// Stand-in for the missing rest of the control library: grid enumeration Nullable (how an empty cell value is stored).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>how an empty cell value is stored</summary>
	public enum Nullable
	{
		/// <summary>Automatic.</summary>
		Automatic,
		/// <summary>Null.</summary>
		Null,
		/// <summary>EmptyString.</summary>
		EmptyString,
		/// <summary>Disallow.</summary>
		Disallow,
		/// <summary>Nothing.</summary>
		Nothing,
	}
}
