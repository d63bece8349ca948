// Stand-in for the missing rest of the control library: event data of a click on a spin button.
using System;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>Event data of a click on a spin button.</summary>
	public class SpinButtonClickEventArgs : EditorButtonEventArgs
	{
		/// <summary>Creates the event data.</summary>
		public SpinButtonClickEventArgs(SpinEditorButton button, SpinButtonItem buttonType, object context) : base(button, context)
		{
			this.ButtonType = buttonType;
		}

		/// <summary>Gets which spin button was clicked.</summary>
		public SpinButtonItem ButtonType { get; private set; }

		/// <summary>Gets or sets whether the click was handled.</summary>
		public bool Handled { get; set; }
	}
}
