// Stand-in for the missing rest of the control library: grid enumeration RowSelectorHeaderStyle (look of the row selector header).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>look of the row selector header</summary>
	public enum RowSelectorHeaderStyle
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>None.</summary>
		None,
		/// <summary>ExtendFirstColumn.</summary>
		ExtendFirstColumn,
		/// <summary>SeparateElement.</summary>
		SeparateElement,
		/// <summary>ColumnChooserButton.</summary>
		ColumnChooserButton,
		/// <summary>ColumnChooserButtonFixedSize.</summary>
		ColumnChooserButtonFixedSize,
	}
}
