// Stand-in for the missing rest of the control library: handler of the grid's AfterPerformAction event.
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>Handles AfterPerformAction.</summary>
	public delegate void AfterUltraGridPerformActionEventHandler( object sender, AfterUltraGridPerformActionEventArgs e );
}
