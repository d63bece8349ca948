// Stand-in for the missing rest of the control library: marks the rows collections of an UltraDataSource.
namespace Infragistics.Win.UltraWinDataSource
{
	/// <summary>Marks the rows collections of an UltraDataSource (a grid bound to one treats it as the data source's own list).</summary>
	public interface IUltraDataRowsCollection
	{
	}
}
