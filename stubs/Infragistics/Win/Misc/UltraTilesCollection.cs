// Stand-in for the missing rest of the control library: the tiles of a tile panel.
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.Misc
{
	/// <summary>The tiles of a tile panel.</summary>
	public class UltraTilesCollection : IEnumerable
	{
		private readonly UltraTilePanel owner;
		private readonly List<UltraTile> list = new List<UltraTile>();

		internal UltraTilesCollection(UltraTilePanel owner) { this.owner = owner; }

		/// <summary>Gets the number of tiles.</summary>
		public int Count { get { return this.list.Count; } }

		/// <summary>Gets the tile at an index.</summary>
		public UltraTile this[int index] { get { return this.list[index]; } }

		/// <summary>Adds a tile to the panel.</summary>
		public void Add(UltraTile tile)
		{
			this.list.Add(tile);
			tile.Panel = this.owner;
			tile.ApplySettings(this.owner.TileSettings);
			this.owner.Controls.Add(tile);
		}

		/// <summary>Removes a tile from the panel.</summary>
		public void Remove(UltraTile tile)
		{
			if (this.list.Remove(tile))
			{
				this.owner.Controls.Remove(tile);
				tile.Panel = null;
			}
		}

		/// <summary>Removes all tiles.</summary>
		public void Clear()
		{
			foreach (UltraTile tile in this.list.ToArray())
				this.Remove(tile);
		}

		/// <summary>Enumerates the tiles.</summary>
		public IEnumerator GetEnumerator() { return this.list.ToArray().GetEnumerator(); }
	}
}
