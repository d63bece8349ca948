// Stand-in for the missing rest of the control library: a filter that picks the selection strategy of an item.
namespace Infragistics.Win
{
	/// <summary>A filter that picks the selection strategy of an item.</summary>
	public interface ISelectionStrategyFilter
	{
	}
}
