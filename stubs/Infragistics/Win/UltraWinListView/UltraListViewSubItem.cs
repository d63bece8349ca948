// Stand-in for the missing rest of the control library: the value of one sub-item column for one list view item.
namespace Infragistics.Win.UltraWinListView
{
	/// <summary>The value of one sub-item column for an item.</summary>
	public class UltraListViewSubItem
	{
		private readonly UltraListViewItem item;
		private object value;
		private AppearanceBase appearance;

		internal UltraListViewSubItem(UltraListViewItem item, string key)
		{
			this.item = item;
			this.Key = key;
		}

		/// <summary>Gets the key of the column.</summary>
		public string Key { get; private set; }

		/// <summary>Gets the item.</summary>
		public UltraListViewItem Item { get { return this.item; } }

		/// <summary>Gets or sets the value; its text is shown in the column.</summary>
		public object Value
		{
			get { return this.value; }
			set { this.value = value; this.item.SyncSubItems(); }
		}

		/// <summary>Gets the shown text.</summary>
		public string Text { get { return this.value == null ? string.Empty : this.value.ToString(); } }

		/// <summary>Gets or sets the appearance.</summary>
		public AppearanceBase Appearance
		{
			get { if (this.appearance == null) this.appearance = new Infragistics.Win.Appearance(); return this.appearance; }
			set { this.appearance = value; }
		}
	}
}
