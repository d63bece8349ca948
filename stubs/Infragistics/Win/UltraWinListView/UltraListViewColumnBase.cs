// Stand-in for the missing rest of the control library: the base of the list view's columns, backed by a WinForms ColumnHeader.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinListView
{
	/// <summary>
	/// A column of the list view, shown by a <see cref="ColumnHeader"/>.
	/// </summary>
	public abstract class UltraListViewColumnBase
	{
		internal readonly ColumnHeader Header = new ColumnHeader();
		private Sorting sorting;

		/// <summary>Creates a column with a key.</summary>
		protected UltraListViewColumnBase(string key)
		{
			this.Key = key;
			this.Header.Name = key;
			this.Header.Text = key;
			this.Header.Width = 120;
		}

		/// <summary>Gets or sets the key.</summary>
		public string Key { get; set; }

		/// <summary>Gets or sets the header text.</summary>
		public string Text
		{
			get { return this.Header.Text; }
			set { this.Header.Text = value; }
		}

		/// <summary>Gets or sets the width.</summary>
		public int Width
		{
			get { return this.Header.Width; }
			set { this.Header.Width = value; }
		}

		/// <summary>Gets or sets the type of the values (used to compare them when sorting).</summary>
		public Type DataType { get; set; }

		/// <summary>Gets or sets the format of the values.</summary>
		public string Format { get; set; }

		/// <summary>Gets or sets the position in the details view.</summary>
		public int VisiblePositionInDetailsView { get; set; }

		/// <summary>Gets or sets whether sort indicators are shown.</summary>
		public DefaultableBoolean ShowSortIndicators { get; set; }

		/// <summary>Gets or sets whether the column can be sorted.</summary>
		public DefaultableBoolean AllowSorting { get; set; }

		/// <summary>Gets or sets how the column sizes itself.</summary>
		public ColumnAutoSizeMode AutoSizeMode { get; set; }

		/// <summary>Gets or sets the sort order; sorting by the main column sorts the items.</summary>
		public Sorting Sorting
		{
			get { return this.sorting; }
			set
			{
				this.sorting = value;
				ListView view = this.Header.ListView;
				if (view != null && this.Header.Index == 0)
					view.Sorting = value == Sorting.Descending ? SortOrder.Descending : value == Sorting.Ascending ? SortOrder.Ascending : SortOrder.None;
			}
		}

		/// <summary>Sizes the column to its content.</summary>
		public void PerformAutoResize(ColumnAutoSizeMode mode)
		{
			if (this.Header.ListView == null || mode == ColumnAutoSizeMode.None)
				return;
			this.Header.AutoResize(mode == ColumnAutoSizeMode.AllItems ? ColumnHeaderAutoResizeStyle.ColumnContent : ColumnHeaderAutoResizeStyle.HeaderSize);
		}

		/// <summary>Sizes the column to its content.</summary>
		public void PerformAutoResize()
		{
			this.PerformAutoResize(ColumnAutoSizeMode.AllItemsAndHeader);
		}
	}
}
