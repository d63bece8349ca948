// Stand-in for the missing rest of the control library: the owner of a value list's drop-down: the control it drops from and how it looks.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid;

namespace Infragistics.Win
{
	/// <summary>
	/// The owner of a value list's drop-down: the control it drops from and how it looks.
	/// </summary>
	public interface IValueListOwner
	{
		/// <summary>The control the list drops down from.</summary>
		Control Control { get; }

		/// <summary>The owner control as an IUltraControl.</summary>
		IUltraControl UltraControl { get; }

		/// <summary>The control being edited, if any.</summary>
		Control EditControl { get; }

		/// <summary>The images the items use.</summary>
		ImageList ImageList { get; }

		/// <summary>The value lists of the owner.</summary>
		ValueListsCollection ValueLists { get; }

		/// <summary>Called when the list gets the focus.</summary>
		void OnListGotFocus();

		/// <summary>Resolves the list's appearance.</summary>
		void ResolveValueListAppearance( ref AppearanceData appData, AppearancePropFlags requestedProps );

		/// <summary>The size of item images.</summary>
		Size SizeOfImages { get; }

		/// <summary>Whether the list is a drop-down list (no typing).</summary>
		bool IsDropDownList { get; }

		/// <summary>Called when the list closes.</summary>
		void OnCloseUp();

		/// <summary>Called when the selected item changes.</summary>
		void OnSelectedItemChanged();

		/// <summary>The look of the list's scroll bar.</summary>
		Infragistics.Win.UltraWinScrollBar.ScrollBarLook ScrollBarLook { get; }

		/// <summary>The view style of the list's scroll bar.</summary>
		Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle ScrollBarViewStyle { get; }

		/// <summary>The display style of the list.</summary>
		EmbeddableElementDisplayStyle DisplayStyle { get; }

		/// <summary>Called when the user commits a selection.</summary>
		void OnSelectionChangeCommitted();
	}
}
