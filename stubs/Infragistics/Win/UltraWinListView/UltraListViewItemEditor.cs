// Stand-in for the missing rest of the control library: the text being typed while a list view item is edited.
namespace Infragistics.Win.UltraWinListView
{
	/// <summary>The editor of an item being edited.</summary>
	public class UltraListViewItemEditor
	{
		internal UltraListViewItemEditor(string text) { this.CurrentEditText = text; }

		/// <summary>Gets the text typed so far.</summary>
		public string CurrentEditText { get; private set; }
	}
}
