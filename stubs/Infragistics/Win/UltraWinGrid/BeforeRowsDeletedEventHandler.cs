// Stand-in for the missing rest of the control library: the handler of the event before grid rows are deleted.
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>Handles the event before grid rows are deleted.</summary>
	public delegate void BeforeRowsDeletedEventHandler( object sender, BeforeRowsDeletedEventArgs e );
}
