// Stand-in for the missing rest of the control library: the arguments of the BeforeSelect event.
namespace Infragistics.Win.UltraWinTree
{
	/// <summary>Arguments of BeforeSelect: the proposed selection, which a handler may cancel.</summary>
	public class BeforeSelectEventArgs : SelectEventArgs
	{
		/// <summary>Creates the arguments for a proposed selection.</summary>
		public BeforeSelectEventArgs(SelectedNodesCollection newSelections, bool includeCollapsedDescendantsOnRangeSelection) : base(newSelections)
		{
			this.IncludeCollapsedDescendantsOnRangeSelection = includeCollapsedDescendantsOnRangeSelection;
		}

		/// <summary>Set to true to keep the current selection.</summary>
		public bool Cancel { get; set; }

		/// <summary>Whether a range selection takes in the collapsed descendants.</summary>
		public bool IncludeCollapsedDescendantsOnRangeSelection { get; set; }
	}
}
