// Stand-in for the missing rest of the control library: tracks which events of the tabbed MDI manager are being raised.
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinTabbedMdi
{
	/// <summary>Tracks which events of the tabbed MDI manager are being raised, so handlers do not start the same work again.</summary>
	public class TabbedMdiEventManager
	{
		private readonly Dictionary<TabbedMdiEventIds, int> inProgress = new Dictionary<TabbedMdiEventIds, int>();

		/// <summary>Whether an event is being raised.</summary>
		public bool InProgress(TabbedMdiEventIds id)
		{
			int count;
			return this.inProgress.TryGetValue(id, out count) && count > 0;
		}

		/// <summary>Marks an event as being raised.</summary>
		internal void BeginEvent(TabbedMdiEventIds id)
		{
			int count;
			this.inProgress.TryGetValue(id, out count);
			this.inProgress[id] = count + 1;
		}

		/// <summary>Marks an event as raised.</summary>
		internal void EndEvent(TabbedMdiEventIds id)
		{
			int count;
			if (this.inProgress.TryGetValue(id, out count) && count > 0)
				this.inProgress[id] = count - 1;
		}
	}
}
