// Stand-in for the missing rest of the control library: event data raised before an editor leaves edit mode.
using System.ComponentModel;

namespace Infragistics.Win
{
	/// <summary>Event data raised before an editor leaves edit mode; Cancel keeps it in edit mode.</summary>
	public class BeforeExitEditModeEventArgs : CancelEventArgs
	{
		/// <summary>Creates the event data.</summary>
		public BeforeExitEditModeEventArgs(bool forceExit, bool applyChanges)
		{
			this.ForceExit = forceExit;
			this.ApplyChanges = applyChanges;
		}

		/// <summary>Gets whether the exit is forced (cannot be cancelled).</summary>
		public bool ForceExit { get; private set; }

		/// <summary>Gets or sets whether the edited value is kept.</summary>
		public bool ApplyChanges { get; set; }
	}
}
