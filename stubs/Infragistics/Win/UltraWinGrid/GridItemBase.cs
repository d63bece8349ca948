// Stand-in for the missing rest of the control library: the base of the grid's items (rows, cells, headers): its selection state.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// The base of the grid's items (rows, cells, headers): its selection state.
	/// </summary>
	public abstract partial class GridItemBase : SubObjectBase, ISelectableItem
	{
		/// <summary>The band the item belongs to.</summary>
		public virtual UltraGridBand Band { get { return null; } }

		/// <summary>Whether the item can be dragged.</summary>
		bool ISelectableItem.IsDraggable { get { return this.IsDraggableItem; } }

		/// <summary>Whether the item can be selected.</summary>
		bool ISelectableItem.IsSelectable { get { return this.IsSelectableItem; } }

		/// <summary>Whether the item is selected.</summary>
		bool ISelectableItem.IsSelected { get { return this.IsSelectedItem; } }

		/// <summary>Whether the item takes part in tabbing.</summary>
		bool ISelectableItem.IsTabStop { get { return this.IsTabStopItem; } }

		/// <summary>Whether the item can be dragged; the derived item decides.</summary>
		internal virtual bool IsDraggableItem { get { return false; } }

		/// <summary>Whether the item can be selected; the derived item decides.</summary>
		internal virtual bool IsSelectableItem { get { return true; } }

		/// <summary>Whether the item is selected; the derived item decides.</summary>
		internal virtual bool IsSelectedItem { get { return false; } }

		/// <summary>Whether the item takes part in tabbing; the derived item decides.</summary>
		internal virtual bool IsTabStopItem { get { return true; } }
	}
}
