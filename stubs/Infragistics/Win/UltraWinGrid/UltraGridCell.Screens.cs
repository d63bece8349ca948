// Stand-in for the missing rest of the control library: whether a grid cell can be activated and edited.
namespace Infragistics.Win.UltraWinGrid
{
	public partial class UltraGridCell
	{
		/// <summary>Gets or sets whether the cell can be activated and edited (kept as set; AllowEdit by default).</summary>
		public Activation Activation { get; set; }
	}
}
