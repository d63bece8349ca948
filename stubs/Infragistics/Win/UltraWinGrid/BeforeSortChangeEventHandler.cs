// Stand-in for the missing rest of the control library: the handler of the event before a band's sort changes.
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>Handles the event before a band's sort changes.</summary>
	public delegate void BeforeSortChangeEventHandler( object sender, BeforeSortChangeEventArgs e );
}
