// Stand-in for the missing rest of the control library: the margins of the explorer bar.
namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>The margins around the groups.</summary>
	public class Margins
	{
		/// <summary>The left margin.</summary>
		public int Left { get; set; }
		/// <summary>The top margin.</summary>
		public int Top { get; set; }
		/// <summary>The right margin.</summary>
		public int Right { get; set; }
		/// <summary>The bottom margin.</summary>
		public int Bottom { get; set; }
	}
}
