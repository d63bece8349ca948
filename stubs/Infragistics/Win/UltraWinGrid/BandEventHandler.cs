// Stand-in for the missing rest of the control library: the handler of a grid event about a band.
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>Handles a grid event about a band.</summary>
	public delegate void BandEventHandler( object sender, BandEventArgs e );
}
