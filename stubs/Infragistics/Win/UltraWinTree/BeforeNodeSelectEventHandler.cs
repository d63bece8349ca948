// Stand-in for the missing rest of the control library: handles BeforeSelect (BeforeNodeSelectEventHandler).
namespace Infragistics.Win.UltraWinTree
{
	/// <summary>Handles BeforeSelect.</summary>
	public delegate void BeforeNodeSelectEventHandler(object sender, BeforeSelectEventArgs e);
}
