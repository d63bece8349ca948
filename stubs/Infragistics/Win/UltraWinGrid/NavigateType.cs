// Stand-in for the missing rest of the control library: grid enumeration NavigateType (the direction of a row or cell navigation).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>the direction of a row or cell navigation</summary>
	public enum NavigateType
	{
		/// <summary>First.</summary>
		First,
		/// <summary>Last.</summary>
		Last,
		/// <summary>Next.</summary>
		Next,
		/// <summary>Prev.</summary>
		Prev,
		/// <summary>Above.</summary>
		Above,
		/// <summary>Below.</summary>
		Below,
		/// <summary>Topmost.</summary>
		Topmost,
	}
}
