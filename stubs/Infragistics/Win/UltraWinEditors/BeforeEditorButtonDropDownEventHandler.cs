// Stand-in for the missing rest of the control library: handles the event raised before a drop-down button drops down.
using System.ComponentModel;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>Handles the event raised before a drop-down button drops down.</summary>
	public delegate void BeforeEditorButtonDropDownEventHandler(object sender, BeforeEditorButtonDropDownEventArgs e);
}
