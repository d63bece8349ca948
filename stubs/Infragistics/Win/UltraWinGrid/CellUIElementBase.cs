// Stand-in for the missing rest of the control library: the base of the cell elements: the cell of a column in a row.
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
	/// The base of the cell elements: the cell of a column in a row.
	/// </summary>
	public abstract partial class CellUIElementBase : AdjustableUIElement
	{
		private UltraGridColumn column;

		/// <summary>Creates the element under its parent.</summary>
		protected CellUIElementBase( UIElement parent ) : base( parent, false, true )
		{
		}

		/// <summary>Creates the element of the column's cell under its parent.</summary>
		protected CellUIElementBase( UIElement parent, UltraGridColumn column ) : base( parent, false, true )
		{
			this.column = column;
		}

		/// <summary>The column of the cell.</summary>
		public UltraGridColumn Column { get { return this.column; } }

		/// <summary>PositionChildElementsHelper; the derived item supplies its own.</summary>
		internal virtual void PositionChildElementsHelper( UltraGridColumn column, UltraGridRow row, RowScrollRegion rsr, ColScrollRegion csr )
		{
			
		}

		/// <summary>IsElementDrawn, as the derived item resolves it.</summary>
		public virtual bool IsElementDrawn { get { return default( bool ); } set { } }	}
}
