// Stand-in for the missing rest of the control library: how nodes are drawn (NodeStyle).
namespace Infragistics.Win.UltraWinTree
{
	/// <summary>How nodes are drawn.</summary>
	public enum NodeStyle { Default, Standard, CheckBox, CheckBoxTriState, OptionButton, Synchronized }
}
