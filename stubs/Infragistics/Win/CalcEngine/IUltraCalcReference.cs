// Stand-in for the missing rest of the control library: a reference a formula can read (a value, a named value).
namespace Infragistics.Win.CalcEngine
{
	/// <summary>A reference a formula can read, found by its absolute name.</summary>
	public interface IUltraCalcReference
	{
		/// <summary>The name of the element.</summary>
		string ElementName { get; }

		/// <summary>The absolute name.</summary>
		string AbsoluteName { get; }

		/// <summary>The value.</summary>
		UltraCalcValue Value { get; set; }

		/// <summary>The object the reference stands for.</summary>
		object Context { get; }

		/// <summary>The parent reference; null at the root.</summary>
		IUltraCalcReference Parent { get; }
	}
}
