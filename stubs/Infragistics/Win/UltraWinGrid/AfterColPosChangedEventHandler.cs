// Stand-in for the missing rest of the control library: the handler of the grid's event raised after columns moved.
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>Handles the event raised after columns were moved, swapped or sized.</summary>
	public delegate void AfterColPosChangedEventHandler( object sender, AfterColPosChangedEventArgs e );
}
