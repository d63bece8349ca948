// Stand-in for the missing rest of the control library: what a toolbars manager offers its toolbars.
namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>What a toolbars manager offers its toolbars.</summary>
	public interface IToolbarsManager
	{
	}
}
