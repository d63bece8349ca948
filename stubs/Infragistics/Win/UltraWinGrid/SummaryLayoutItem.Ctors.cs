// Stand-in for the missing rest of the control library: constructors of SummaryLayoutItem that its callers use (generated scaffold).
using System;
using System.Drawing;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// Constructors of SummaryLayoutItem that its callers use; generated scaffold.
	/// </summary>
	partial class SummaryLayoutItem : Infragistics.Win.Layout.ILayoutItem
	{
		/// <summary>Creates the object.</summary>
		internal SummaryLayoutItem()
		{
		}

		/// <summary>Creates the object from the values its callers give.</summary>
		internal SummaryLayoutItem( object a0 )
		{
			this.ctorArgs = new object[] { a0 };
		}

		/// <summary>The values the object was created from.</summary>
		private readonly object[] ctorArgs;

		/// <summary>The column whose summaries the item shows.</summary>
		internal UltraGridColumn Column { get { return this.ctorArgs != null ? this.ctorArgs[0] as UltraGridColumn : null; } }

		/// <summary>The size the summary would like: the column's cell width, one line high.</summary>
		public Size PreferredSize { get { return this.Column != null ? new Size( this.Column.Width, 18 ) : new Size( 0, 18 ); } }

		/// <summary>The smallest size of the summary.</summary>
		public Size MinimumSize { get { return new Size( 0, 0 ); } }

		/// <summary>Whether the summary takes part in the layout (its column is shown).</summary>
		public bool IsVisible { get { return this.Column == null || !this.Column.Hidden; } }
	}
}
