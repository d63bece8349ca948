// Stand-in for the missing rest of the control library: which side of a formula a reference is resolved for.
namespace Infragistics.Win.CalcEngine
{
	/// <summary>Which side of a formula a reference is resolved for.</summary>
	public enum ResolveReferenceType
	{
		/// <summary>The reference the formula's result is stored in.</summary>
		LeftHandSide,

		/// <summary>A reference read by the formula.</summary>
		RightHandSide
	}
}
