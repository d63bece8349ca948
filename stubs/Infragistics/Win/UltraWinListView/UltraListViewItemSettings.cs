// Stand-in for the missing rest of the control library: the settings of the list view's items.
using System;

namespace Infragistics.Win.UltraWinListView
{
	/// <summary>Settings of the items of a list view.</summary>
	public class UltraListViewItemSettings
	{
		private readonly UltraListView owner;
		private DefaultableBoolean allowEdit;
		private SelectionType selectionType;

		internal UltraListViewItemSettings(UltraListView owner) { this.owner = owner; }

		/// <summary>Gets or sets whether an item's text can be edited.</summary>
		public DefaultableBoolean AllowEdit
		{
			get { return this.allowEdit; }
			set { this.allowEdit = value; this.owner.LabelEdit = value == DefaultableBoolean.True; }
		}

		/// <summary>Gets or sets whether the selection is hidden while the list view has no focus.</summary>
		public bool HideSelection
		{
			get { return this.owner.HideSelection; }
			set { this.owner.HideSelection = value; }
		}

		/// <summary>Gets or sets how many items can be selected.</summary>
		public SelectionType SelectionType
		{
			get { return this.selectionType; }
			set { this.selectionType = value; this.owner.MultiSelect = value == SelectionType.Extended || value == SelectionType.Default; }
		}

		/// <summary>Gets or sets whether a lasso selects items.</summary>
		public LassoSelectMode LassoSelectMode { get; set; }

		/// <summary>Gets or sets the appearance of the items (each appearance here is made with the settings, never null).</summary>
		public AppearanceBase Appearance { get; set; } = new Infragistics.Win.Appearance();

		/// <summary>Gets or sets the appearance of the active item.</summary>
		public AppearanceBase ActiveAppearance { get; set; } = new Infragistics.Win.Appearance();

		/// <summary>Gets or sets the appearance of selected items.</summary>
		public AppearanceBase SelectedAppearance { get; set; } = new Infragistics.Win.Appearance();

		/// <summary>Gets or sets the appearance of the item under the mouse.</summary>
		public AppearanceBase HotTrackingAppearance { get; set; } = new Infragistics.Win.Appearance();
	}
}
