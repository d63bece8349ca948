// Stand-in for the missing rest of the control library: before or after an item.
namespace Infragistics.Win.UltraWinTabbedMdi
{
	/// <summary>Before or after an item.</summary>
	internal enum RelativePosition
	{
		/// <summary>Before.</summary>
		Previous,
		/// <summary>After.</summary>
		Next,
	}
}
