// Stand-in for the missing rest of the control library: what a value list's items show (kept as set).
namespace Infragistics.Win
{
	/// <summary>What a value list's items show.</summary>
	partial class ValueList
	{
		/// <summary>What the items show (text, picture or both).</summary>
		public ValueListDisplayStyle DisplayStyle { get; set; }

		/// <summary>The data value of the item at the index (null when out of range).</summary>
		public object GetValue(int index)
		{
			return index >= 0 && index < this.ValueListItems.Count ? this.ValueListItems[index].DataValue : null;
		}

		/// <summary>The number of items.</summary>
		public int ItemCount { get { return this.ValueListItems.Count; } }

		/// <summary>True if the items show their text (every style but Picture).</summary>
		public bool ShouldDisplayText { get { return this.DisplayStyle != ValueListDisplayStyle.Picture; } }

		/// <summary>True if the items show their image (every style but DisplayText).</summary>
		public bool ShouldDisplayImage { get { return this.DisplayStyle != ValueListDisplayStyle.DisplayText; } }

		/// <summary>True if an item has an appearance with an image.</summary>
		public bool ItemHasImages
		{
			get
			{
				foreach (ValueListItem item in this.ValueListItems)
					if (item.HasAppearance && item.Appearance.Image != null)
						return true;
				return false;
			}
		}

		/// <summary>The provider of the recently used items shown first in the list, or null (none).</summary>
		public IMRUListProvider MRUListProvider { get; set; }

		/// <summary>Merges the item's appearance (when it has one) into what is asked and not yet set.</summary>
		public void ResolveItemAppearance(int index, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, Infragistics.Win.AppStyling.ComponentRole componentRole)
		{
			if (index < 0 || index >= this.ValueListItems.Count)
				return;
			ValueListItem item = this.ValueListItems[index];
			if (item.HasAppearance)
				item.Appearance.MergeData(ref appearance, ref requestedProps);
		}
	}
}
