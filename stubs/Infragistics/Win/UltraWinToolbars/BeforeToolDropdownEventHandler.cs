// Stand-in for the missing rest of the control library: handles the BeforeToolDropdown event (BeforeToolDropdownEventHandler).
using System;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>Handles the BeforeToolDropdown event.</summary>
	public delegate void BeforeToolDropdownEventHandler(object sender, BeforeToolDropdownEventArgs e);
}
