// Stand-in for the missing rest of the control library: handles a click on a spin button.
using System;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>Handles a click on a spin button.</summary>
	public delegate void SpinButtonClickEventHandler(object sender, SpinButtonClickEventArgs e);
}
