// Stand-in for the missing rest of the control library: event data raised before an immediate calculation or action.
using System.ComponentModel;

namespace Infragistics.Win.UltraWinEditors.UltraWinCalc
{
	/// <summary>Event data raised before an immediate calculation or action; handlers may change the value.</summary>
	public class OnCalculateImmediateEventArgs : CancelEventArgs
	{
		/// <summary>Creates the event data.</summary>
		public OnCalculateImmediateEventArgs(string currentValue, string operation)
		{
			this.CurrentValue = currentValue;
			this.Operator = operation;
		}

		/// <summary>Gets or sets the shown value.</summary>
		public string CurrentValue { get; set; }

		/// <summary>Gets the operator or action.</summary>
		public string Operator { get; private set; }
	}
}
