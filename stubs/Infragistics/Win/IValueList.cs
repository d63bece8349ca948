// Stand-in for the missing rest of the control library: a list of values an editor can choose from.
namespace Infragistics.Win
{
	/// <summary>A list of values an editor can choose from.</summary>
	public interface IValueList
	{
		/// <summary>The text shown for a value; the index of the item is returned through the ref parameter.</summary>
		string GetText(object dataValue, ref int index);

		/// <summary>The value of a text; the index of the item is returned through the ref parameter.</summary>
		object GetValue(string text, ref int index);

		/// <summary>The index of the selected item, -1 when none.</summary>
		int SelectedItemIndex { get; set; }

		/// <summary>Whether the list is dropped down.</summary>
		bool IsDroppedDown { get; }

		/// <summary>Makes the owner the list's current owner.</summary>
		void Activate(IValueListOwner owner);

		/// <summary>Drops the list down at the rectangle (screen coordinates) with an item selected.</summary>
		void DropDown(System.Drawing.Rectangle rect, int selectedItemIndex, string editAreaText);

		/// <summary>Closes the dropped-down list.</summary>
		void CloseUp();

		/// <summary>Selects the next (or previous) item.</summary>
		void MoveNextItemPreviousItem(bool next);

		/// <summary>The data value of the item at the index (null when out of range).</summary>
		object GetValue(int index);

		/// <summary>The number of items.</summary>
		int ItemCount { get; }

		/// <summary>True if the items show their text.</summary>
		bool ShouldDisplayText { get; }

		/// <summary>True if the items show their image.</summary>
		bool ShouldDisplayImage { get; }

		/// <summary>Merges the appearance of the item at the index (for the component role) into what is asked and not yet set.</summary>
		void ResolveItemAppearance(int index, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, Infragistics.Win.AppStyling.ComponentRole componentRole);
	}
}
