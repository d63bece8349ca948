// Stand-in for the missing rest of the control library: the buttons shown on desktop alert windows.
using System.Collections;

namespace Infragistics.Win.Misc
{
	/// <summary>The buttons shown on desktop alert windows (by key).</summary>
	public class DesktopAlertButtonsCollectionBase : CollectionBase
	{
	}
}
