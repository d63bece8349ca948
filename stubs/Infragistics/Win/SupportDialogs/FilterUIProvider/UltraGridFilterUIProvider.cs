// Stand-in for the missing rest of the control library: the component that gives a grid its filter drop-downs.
using System.ComponentModel;
using System.Drawing;
using Infragistics.Win.UltraWinGrid;

namespace Infragistics.Win.SupportDialogs.FilterUIProvider
{
	/// <summary>
	/// The component a grid's override names as its filter UI provider; the grid's own filter
	/// drop-down (its value list of the column's values) serves the columns.
	/// </summary>
	public class UltraGridFilterUIProvider : Component, IFilterUIProvider
	{
		/// <summary>Creates the component.</summary>
		public UltraGridFilterUIProvider()
		{
		}

		/// <summary>Creates the component and adds it to the container.</summary>
		public UltraGridFilterUIProvider( IContainer container )
		{
			if ( container != null )
				container.Add( this );
		}

		/// <summary>Shows the value list of the column's values below the header (the grid's own drop-down).</summary>
		public void Show( ColumnFilter columnFilter, RowsCollection rows, Rectangle exclusionRect, ValueList valueList )
		{
		}
	}
}
