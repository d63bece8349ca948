// Stand-in for the missing rest of the control library: the base of the functions the calculation engine brings.
namespace Infragistics.Win.CalcEngine
{
	/// <summary>The base of the functions the calculation engine brings.</summary>
	public abstract class BuiltInFunctionBase : UltraCalcFunction
	{
	}
}
