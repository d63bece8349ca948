// Stand-in for the missing rest of the control library: what the grid tells its designer.
namespace Infragistics.Win.UltraWinGrid.Design
{
	/// <summary>
	/// What the grid tells its designer; the grid's designer is not part of the stand-in.
	/// </summary>
	public interface IGridDesignInfo
	{
	}
}
