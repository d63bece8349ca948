// Stand-in for the missing rest of the control library: the base of list view items, with the value that an item holds.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinListView
{
	/// <summary>
	/// The base of the items of <see cref="UltraListView"/>.
	/// </summary>
	public abstract class UltraListViewItemBase : ListViewItem
	{
		/// <summary>Gets or sets the value of the item.</summary>
		public abstract object Value { get; set; }
	}
}
