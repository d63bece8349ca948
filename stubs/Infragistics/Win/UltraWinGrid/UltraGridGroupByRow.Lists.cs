// Stand-in for the missing rest of the control library: the value a group-by row groups its rows by.
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>The value the group-by row groups its rows by.</summary>
	partial class UltraGridGroupByRow
	{
		/// <summary>The value of the group's column that the rows share.</summary>
		public object Value { get; set; }
	}
}
