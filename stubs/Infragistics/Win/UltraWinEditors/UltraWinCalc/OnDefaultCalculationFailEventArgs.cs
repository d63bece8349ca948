// Stand-in for the missing rest of the control library: event data of a failed calculation.
using System.ComponentModel;

namespace Infragistics.Win.UltraWinEditors.UltraWinCalc
{
	/// <summary>Event data of a failed calculation; handlers may change the shown error text.</summary>
	public class OnDefaultCalculationFailEventArgs : CancelEventArgs
	{
		/// <summary>Creates the event data.</summary>
		public OnDefaultCalculationFailEventArgs(string errorMessage, string[] values, string operation)
		{
			this.ErrMsg = errorMessage;
			this.Values = values;
			this.Operation = operation;
		}

		/// <summary>Gets or sets the error text shown.</summary>
		public string ErrMsg { get; set; }

		/// <summary>Gets the operands.</summary>
		public string[] Values { get; private set; }

		/// <summary>Gets the operation.</summary>
		public string Operation { get; private set; }
	}
}
