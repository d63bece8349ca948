// Stand-in for the missing rest of the control library: grid enumeration XsdConstraintFlags (which XML schema constraints the grid enforces).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>which XML schema constraints the grid enforces</summary>
	[System.Flags]
	public enum XsdConstraintFlags
	{
		/// <summary>None.</summary>
		None = 0,
		/// <summary>DefaultValue.</summary>
		DefaultValue = 1,
		/// <summary>Enumeration.</summary>
		Enumeration = 2,
		/// <summary>FixedValue.</summary>
		FixedValue = 4,
		/// <summary>ImplicitXsdBaseTypeConstraints.</summary>
		ImplicitXsdBaseTypeConstraints = 8,
		/// <summary>MaxExclusive.</summary>
		MaxExclusive = 16,
		/// <summary>MaxInclusive.</summary>
		MaxInclusive = 32,
		/// <summary>MaxLength.</summary>
		MaxLength = 64,
		/// <summary>MaxRows.</summary>
		MaxRows = 128,
		/// <summary>MinExclusive.</summary>
		MinExclusive = 256,
		/// <summary>MinInclusive.</summary>
		MinInclusive = 512,
		/// <summary>MinLength.</summary>
		MinLength = 1024,
		/// <summary>MinRows.</summary>
		MinRows = 2048,
		/// <summary>Nullable.</summary>
		Nullable = 4096,
		/// <summary>RegexPattern.</summary>
		RegexPattern = 8192,
		/// <summary>All of them.</summary>
		All = 16383,
	}
}
