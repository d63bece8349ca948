// Stand-in for the missing rest of the control library: the kind of number a numeric editor holds.
namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>The kind of number <see cref="UltraNumericEditor.Value"/> holds.</summary>
	public enum NumericType
	{
		/// <summary>An <see cref="int"/>.</summary>
		Integer,
		/// <summary>A <see cref="double"/>.</summary>
		Double,
		/// <summary>A <see cref="decimal"/>.</summary>
		Decimal,
	}
}
