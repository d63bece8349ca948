// Stand-in for the missing rest of the control library: how the empty rows below the data are shown (kept as set).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>How the empty rows below the data are shown.</summary>
	partial class EmptyRowSettings
	{
		/// <summary>The style of the empty rows.</summary>
		public EmptyRowStyle Style { get; set; }
	}
}
