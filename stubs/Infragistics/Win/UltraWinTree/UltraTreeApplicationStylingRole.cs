// Stand-in for the missing rest of the control library: the application-style roles of the tree's elements.
namespace Infragistics.Win.UltraWinTree
{
	/// <summary>The application-style roles of the parts of a tree.</summary>
	public enum UltraTreeApplicationStylingRole
	{
		/// <summary>A node row.</summary>
		TreeNode,
	}
}
