// Stand-in for the missing rest of the control library: an appearance chosen by a value (conditional formatting).
namespace Infragistics.Win
{
	/// <summary>An appearance chosen by a value (conditional formatting).</summary>
	public interface IValueAppearance
	{
		/// <summary>Merges the appearance that fits the value into the unresolved properties.</summary>
		void ResolveAppearance(ref AppearanceData appData, ref AppearancePropFlags requestedProps, object value, object contextProvider);
	}
}
