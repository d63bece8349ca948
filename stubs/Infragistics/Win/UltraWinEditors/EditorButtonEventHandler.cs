// Stand-in for the missing rest of the control library: handles a click on an editor button.
using System;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>Handles a click on an editor button.</summary>
	public delegate void EditorButtonEventHandler(object sender, EditorButtonEventArgs e);
}
