// Stand-in for the missing rest of the control library: a tab control with pages, a WinForms TabControl.
namespace Infragistics.Win.UltraWinTabControl
{
	/// <summary>A tab control whose tabs each show a page.</summary>
	public class UltraTabControl : UltraTabControlBase
	{
	}
}
