// Stand-in for the missing rest of the control library: handles BeforeCheck (BeforeCheckEventHandler).
namespace Infragistics.Win.UltraWinTree
{
	/// <summary>Handles BeforeCheck.</summary>
	public delegate void BeforeCheckEventHandler(object sender, BeforeCheckEventArgs e);
}
