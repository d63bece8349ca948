// Stand-in for the missing rest of the control library: handles the event raised before a calculator button is handled.
namespace Infragistics.Win.UltraWinEditors.UltraWinCalc
{
	/// <summary>Handles the event raised before a calculator button is handled.</summary>
	public delegate void BeforeButtonClickedEventHandler(object sender, OnBeforeButtonClickedEventArgs e);
}
