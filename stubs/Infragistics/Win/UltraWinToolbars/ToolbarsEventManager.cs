// Stand-in for the missing rest of the control library: the switch that turns the events of a toolbars manager on and off.
namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>Turns the events of a toolbars manager on and off.</summary>
	public class ToolbarsEventManager
	{
		private bool allEventsEnabled = true;

		/// <summary>Whether any event is raised.</summary>
		public bool AllEventsEnabled { get { return this.allEventsEnabled; } set { this.allEventsEnabled = value; } }
	}
}
