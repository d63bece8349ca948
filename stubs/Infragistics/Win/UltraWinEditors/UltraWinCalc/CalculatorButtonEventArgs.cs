// Stand-in for the missing rest of the control library: event data naming a calculator button.
using System;

namespace Infragistics.Win.UltraWinEditors.UltraWinCalc
{
	/// <summary>Event data naming a calculator button.</summary>
	public class CalculatorButtonEventArgs : EventArgs
	{
		/// <summary>Creates the event data.</summary>
		public CalculatorButtonEventArgs(CalculatorButton button) { this.Button = button; }

		/// <summary>Gets the button.</summary>
		public CalculatorButton Button { get; private set; }
	}
}
