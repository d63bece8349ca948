// Stand-in for the missing rest of the control library: handler of the grid's AfterSelectChange event.
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>Handles AfterSelectChange.</summary>
	public delegate void AfterSelectChangeEventHandler( object sender, AfterSelectChangeEventArgs e );
}
