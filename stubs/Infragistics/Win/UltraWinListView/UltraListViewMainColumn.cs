// Stand-in for the missing rest of the control library: the list view's main column, showing the items' values.
namespace Infragistics.Win.UltraWinListView
{
	/// <summary>The first column, showing the items' values.</summary>
	public class UltraListViewMainColumn : UltraListViewColumnBase
	{
		/// <summary>Creates the main column.</summary>
		public UltraListViewMainColumn() : base("MainColumn") { this.Text = string.Empty; }
	}
}
