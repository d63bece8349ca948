// Stand-in for the missing rest of the control library: grid enumeration SelectChange (the kind of item whose selection changes).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>the kind of item whose selection changes</summary>
	public enum SelectChange
	{
		/// <summary>Row.</summary>
		Row,
		/// <summary>Cell.</summary>
		Cell,
		/// <summary>Col.</summary>
		Col,
		/// <summary>Group.</summary>
		Group,
		/// <summary>Band.</summary>
		Band,
	}
}
