// Stand-in for the missing rest of the control library: how items are drawn.
namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>how items are drawn.</summary>
	public enum ItemStyle { Default, Button, StateButton, Label, FilledSingleColumn, MultiLine, CheckBox, Separator }
}
