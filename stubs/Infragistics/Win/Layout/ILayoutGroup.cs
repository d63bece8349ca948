// Stand-in for the missing rest of the control library: a group of layout items.
namespace Infragistics.Win.Layout
{
	/// <summary>A group of layout items laid out together.</summary>
	public interface ILayoutGroup
	{
	}
}
