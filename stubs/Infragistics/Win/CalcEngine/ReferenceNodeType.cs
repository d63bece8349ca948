// Stand-in for the missing rest of the control library: the kinds of nodes in the formula builder's reference tree.
namespace Infragistics.Win.CalcEngine
{
	/// <summary>The kind of a reference tree node (decides its image in the formula builder).</summary>
	public enum ReferenceNodeType
	{
		/// <summary>A node of no special kind.</summary>
		Default,
		/// <summary>A control.</summary>
		ControlReference,
		/// <summary>A parameter.</summary>
		ReferenceParameter,
		/// <summary>A collection of parameters.</summary>
		ReferenceParameterCollection,
		/// <summary>A named formula.</summary>
		NamedFormula,
		/// <summary>A worksheet.</summary>
		Worksheet,
		/// <summary>A workbook.</summary>
		Workbook,
		/// <summary>A context.</summary>
		Context,
	}
}
