// Stand-in for the missing rest of the control library: event data of a click on an editor button.
using System;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>Event data of a click on an editor button.</summary>
	public class EditorButtonEventArgs : EventArgs
	{
		/// <summary>Creates the event data.</summary>
		public EditorButtonEventArgs(EditorButtonBase button, object context)
		{
			this.Button = button;
			this.Context = context;
		}

		/// <summary>Gets the clicked button.</summary>
		public EditorButtonBase Button { get; private set; }

		/// <summary>Gets the editor's context (the editor control).</summary>
		public object Context { get; private set; }
	}
}
