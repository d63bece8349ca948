// Stand-in for the missing rest of the control library: the embeddable check box editor (its events' delegate).
using System.ComponentModel;

namespace Infragistics.Win
{
	/// <summary>The check box editor.</summary>
	public class CheckEditor : System.IDisposable
	{
		/// <summary>Releases the editor (it holds nothing to release).</summary>
		public void Dispose() { }

		/// <summary>Handles the event raised before the check state changes; a cancel keeps the state.</summary>
		public delegate void BeforeCheckStateChangedHandler(object sender, CancelEventArgs e);
	}
}
