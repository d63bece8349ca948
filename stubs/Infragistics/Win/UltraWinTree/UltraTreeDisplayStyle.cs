// Stand-in for the missing rest of the control library: the look of the tree (UltraTreeDisplayStyle).
namespace Infragistics.Win.UltraWinTree
{
	/// <summary>The look of the tree.</summary>
	public enum UltraTreeDisplayStyle { Default, Standard, WindowsVista, Office, Office2007 }
}
