// Stand-in for the missing rest of the control library: event data raised before a drop-down button drops down; Cancel keeps it closed.
using System.ComponentModel;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>Event data raised before a drop-down button drops down; Cancel keeps it closed.</summary>
	public class BeforeEditorButtonDropDownEventArgs : CancelEventArgs
	{
		/// <summary>Creates the event data.</summary>
		public BeforeEditorButtonDropDownEventArgs(DropDownEditorButton button, object context)
		{
			this.Button = button;
			this.Context = context;
		}

		/// <summary>Gets the button.</summary>
		public DropDownEditorButton Button { get; private set; }

		/// <summary>Gets the editor's context.</summary>
		public object Context { get; private set; }
	}
}
