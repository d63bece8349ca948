// Stand-in for the missing rest of the control library: which spin button was clicked.
namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>Which spin button was clicked.</summary>
	public enum SpinButtonItem
	{
		/// <summary>The up button (previous item).</summary>
		PreviousItem,
		/// <summary>The down button (next item).</summary>
		NextItem,
		/// <summary>The first item.</summary>
		First,
		/// <summary>The last item.</summary>
		Last,
	}
}
