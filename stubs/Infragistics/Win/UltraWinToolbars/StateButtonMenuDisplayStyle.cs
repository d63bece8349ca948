// Stand-in for the missing rest of the control library: how a state button shows its state in a menu (StateButtonMenuDisplayStyle).
namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>How a state button shows its state in a menu.</summary>
	public enum StateButtonMenuDisplayStyle { Default, DisplayCheckmark, DisplayToolImage, CheckBox }
}
