// Stand-in for the missing rest of the control library: handles a closed tile.
namespace Infragistics.Win.Misc
{
	/// <summary>Handles a closed tile.</summary>
	public delegate void TileClosedEventHandler(object sender, TileClosedEventArgs e);
}
