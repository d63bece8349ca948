// Stand-in for the missing rest of the control library: handles the BeforeNavigation event (BeforeNavigationEventHandler).
using System;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>Handles the BeforeNavigation event.</summary>
	public delegate void BeforeNavigationEventHandler(object sender, BeforeNavigationEventArgs e);
}
