// Stand-in for the missing rest of the control library: the dock areas of a dock manager.
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>The dock areas of a dock manager.</summary>
	public class DockAreasCollection : SubObjectsCollectionBase
	{
		private readonly UltraDockManager manager;

		internal DockAreasCollection(UltraDockManager manager) { this.manager = manager; }

		/// <summary>The area at an index.</summary>
		public DockAreaPane this[int index] { get { return (DockAreaPane)this.GetItem(index); } }

		/// <summary>Adds an area.</summary>
		public int Add(DockAreaPane area)
		{
			area.manager = this.manager;
			int index = this.InternalAdd(area);
			this.manager.RegisterControlPanes(area);
			return index;
		}

		/// <summary>Adds areas.</summary>
		public void AddRange(DockAreaPane[] areas)
		{
			foreach (DockAreaPane area in areas)
				this.Add(area);
		}

		/// <summary>Removes an area.</summary>
		public void Remove(DockAreaPane area) { this.InternalRemove(area); }

		/// <summary>Removes all areas.</summary>
		public void Clear() { this.InternalClear(); }
	}
}
