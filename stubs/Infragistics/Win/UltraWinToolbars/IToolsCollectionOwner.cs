// Stand-in for the missing rest of the control library: the owner of a tools collection (the toolbars manager).
namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>The owner of a tools collection.</summary>
	public interface IToolsCollectionOwner
	{
	}
}
