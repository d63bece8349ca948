// Stand-in for the missing rest of the control library: the element of a row's row selector.
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>The element of a row's row selector (left of the row's cells).</summary>
	public class RowSelectorUIElement : UIElement
	{
		/// <summary>Creates the element.</summary>
		public RowSelectorUIElement( UIElement parent ) : base( parent )
		{
		}

		/// <summary>The row of the selector.</summary>
		public UltraGridRow Row { get { return this.GetContext( typeof( UltraGridRow ) ) as UltraGridRow; } }
	}
}
