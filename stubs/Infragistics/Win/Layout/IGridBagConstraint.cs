// Stand-in for the missing rest of the control library: an item that carries its own grid bag constraint.
namespace Infragistics.Win.Layout
{
	/// <summary>An item that carries its own grid bag constraint.</summary>
	public interface IGridBagConstraint
	{
		/// <summary>The constraint.</summary>
		GridBagConstraint GridBagConstraint { get; }
	}
}
