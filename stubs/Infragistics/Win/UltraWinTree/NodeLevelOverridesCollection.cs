// Stand-in for the missing rest of the control library: the settings of each level of nodes.
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>The settings of each level of nodes, by level.</summary>
	public class NodeLevelOverridesCollection : SubObjectsCollectionBase
	{
		private readonly UltraTree tree;

		internal NodeLevelOverridesCollection(UltraTree tree) { this.tree = tree; }

		/// <summary>The settings of a level, made on first use.</summary>
		public Override this[int level]
		{
			get
			{
				while (this.Count <= level)
					this.InternalAdd(new Override());
				return (Override)this.GetItem(level);
			}
		}

		/// <summary>Removes the settings of all levels.</summary>
		public void Clear() { this.InternalClear(); }

		/// <summary>The settings of a level if there are any, else null.</summary>
		internal Override GetIfAllocated(int level) { return level < this.Count ? (Override)this.GetItem(level) : null; }
	}
}
