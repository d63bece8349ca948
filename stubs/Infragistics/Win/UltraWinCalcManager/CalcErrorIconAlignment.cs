// Stand-in for the missing rest of the control library: where the error icon of a control's formula shows.
namespace Infragistics.Win.UltraWinCalcManager
{
	/// <summary>Where the error icon of a control's formula shows; None shows no icon.</summary>
	public enum CalcErrorIconAlignment
	{
		/// <summary>No icon.</summary>
		None,

		/// <summary>Top left.</summary>
		TopLeft,

		/// <summary>Top right.</summary>
		TopRight,

		/// <summary>Middle left.</summary>
		MiddleLeft,

		/// <summary>Middle right.</summary>
		MiddleRight,

		/// <summary>Bottom left.</summary>
		BottomLeft,

		/// <summary>Bottom right.</summary>
		BottomRight
	}
}
