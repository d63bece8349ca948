// Stand-in for the missing rest of the control library: the label settings of a tree column set.
namespace Infragistics.Win.UltraWinTree
{
	/// <summary>Where the column labels of a column set show and how.</summary>
	public class UltraTreeColumnSetSettings
	{
		/// <summary>Where the labels show.</summary>
		public NodeLayoutLabelPosition LabelPosition { get; set; }

		/// <summary>Whether the labels show with the cells or in a header area.</summary>
		public NodeLayoutLabelStyle LabelStyle { get; set; }
	}
}
