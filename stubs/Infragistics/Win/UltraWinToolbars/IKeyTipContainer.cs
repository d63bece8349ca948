// Stand-in for the missing rest of the control library: an item whose own items show key tips once it is activated.
namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>An item (a popup, a tab) whose own items show their key tips once it was activated from the keyboard.</summary>
	internal interface IKeyTipContainer
	{
	}
}
