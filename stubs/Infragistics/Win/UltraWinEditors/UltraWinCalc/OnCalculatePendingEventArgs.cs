// Stand-in for the missing rest of the control library: event data raised before a pending calculation.
using System.ComponentModel;

namespace Infragistics.Win.UltraWinEditors.UltraWinCalc
{
	/// <summary>Event data raised before a pending calculation; handlers may change the operands.</summary>
	public class OnCalculatePendingEventArgs : CancelEventArgs
	{
		/// <summary>Creates the event data.</summary>
		public OnCalculatePendingEventArgs(string currentValue, string previousValue, string operation)
		{
			this.CurrentValue = currentValue;
			this.PreviousValue = previousValue;
			this.Operator = operation;
		}

		/// <summary>Gets or sets the current (right) operand.</summary>
		public string CurrentValue { get; set; }

		/// <summary>Gets or sets the previous (left) operand.</summary>
		public string PreviousValue { get; set; }

		/// <summary>Gets the operator.</summary>
		public string Operator { get; private set; }
	}
}
