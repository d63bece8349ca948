// Stand-in for the missing rest of the control library: an item a layout manager places.
using System.Drawing;

namespace Infragistics.Win.Layout
{
	/// <summary>An item a layout manager places.</summary>
	public interface ILayoutItem
	{
		/// <summary>The size the item would like.</summary>
		Size PreferredSize { get; }

		/// <summary>The smallest size the item can have.</summary>
		Size MinimumSize { get; }

		/// <summary>True if the item takes part in the layout.</summary>
		bool IsVisible { get; }
	}
}
