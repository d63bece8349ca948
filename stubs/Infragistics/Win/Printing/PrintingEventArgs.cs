// Stand-in for the missing rest of the control library: event data raised before printing starts.
using System.ComponentModel;

namespace Infragistics.Win.Printing
{
	/// <summary>Event data raised before printing starts; Cancel stops it.</summary>
	public class PrintingEventArgs : CancelEventArgs
	{
		/// <summary>Creates the event data.</summary>
		public PrintingEventArgs() { }
	}
}
