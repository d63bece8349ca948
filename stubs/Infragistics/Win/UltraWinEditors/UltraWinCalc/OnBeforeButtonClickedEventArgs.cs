// Stand-in for the missing rest of the control library: event data raised before a calculator button is handled.
using System.ComponentModel;

namespace Infragistics.Win.UltraWinEditors.UltraWinCalc
{
	/// <summary>Event data raised before a calculator button is handled; Cancel ignores the button.</summary>
	public class OnBeforeButtonClickedEventArgs : CancelEventArgs
	{
		/// <summary>Creates the event data.</summary>
		public OnBeforeButtonClickedEventArgs(CalculatorButton button) { this.Button = button; }

		/// <summary>Gets the button.</summary>
		public CalculatorButton Button { get; private set; }
	}
}
