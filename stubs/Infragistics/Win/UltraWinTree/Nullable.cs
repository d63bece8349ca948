// Stand-in for the missing rest of the control library: what an empty cell value of a tree column is stored as.
namespace Infragistics.Win.UltraWinTree
{
	/// <summary>What an empty cell value (an empty text or no value) is stored as.</summary>
	public enum Nullable
	{
		/// <summary>DBNull for a bound cell, an empty text otherwise.</summary>
		Automatic,
		/// <summary>An empty text.</summary>
		EmptyString,
		/// <summary>DBNull.</summary>
		DbNull,
		/// <summary>Null.</summary>
		Nothing,
		/// <summary>An empty value is refused.</summary>
		Disallow
	}
}
