// Stand-in for the missing rest of the control library: the switch that turns the events of a tree on and off.
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>Turns the events of a tree on and off, all of them or one at a time.</summary>
	public class TreeEventManager
	{
		private readonly UltraTree tree;
		private readonly HashSet<TreeEventIds> disabled = new HashSet<TreeEventIds>();
		private readonly Dictionary<TreeEventIds, int> inProgress = new Dictionary<TreeEventIds, int>();

		internal TreeEventManager(UltraTree tree) { this.tree = tree; }

		/// <summary>Whether any event is raised.</summary>
		public bool AllEventsEnabled { get; set; } = true;

		/// <summary>Whether an event is raised.</summary>
		public bool IsEnabled(TreeEventIds id) { return this.AllEventsEnabled && !this.disabled.Contains(id); }

		/// <summary>Turns an event on or off.</summary>
		public void SetEnabled(TreeEventIds id, bool enabled)
		{
			if (enabled)
				this.disabled.Remove(id);
			else
				this.disabled.Add(id);
		}

		/// <summary>Whether an event is being raised now.</summary>
		public bool InProgress(TreeEventIds id)
		{
			int count;
			return this.inProgress.TryGetValue(id, out count) && count > 0;
		}

		internal void IncrementInProgress(TreeEventIds id)
		{
			int count;
			this.inProgress.TryGetValue(id, out count);
			this.inProgress[id] = count + 1;
		}

		internal void DecrementInProgress(TreeEventIds id)
		{
			int count;
			if (this.inProgress.TryGetValue(id, out count))
				this.inProgress[id] = count - 1;
		}
	}
}
