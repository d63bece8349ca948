// Stand-in for the missing rest of the control library: the groups of a band.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>The groups of a band, by index or key.</summary>
	public partial class GroupsCollection : IEnumerable<UltraGridGroup>
	{
		private readonly UltraGridBand band;
		private readonly List<UltraGridGroup> items = new List<UltraGridGroup>();

		internal GroupsCollection( UltraGridBand band )
		{
			this.band = band;
		}

		/// <summary>The band the groups belong to.</summary>
		public UltraGridBand Band { get { return this.band; } }

		/// <summary>The number of groups.</summary>
		public int Count { get { return this.items.Count; } }

		/// <summary>The group at an index.</summary>
		public UltraGridGroup this[int index] { get { return this.items[index]; } }

		/// <summary>The group with a key.</summary>
		public UltraGridGroup this[string key]
		{
			get
			{
				UltraGridGroup group = this.items.Find( g => string.Equals( g.Key, key, StringComparison.OrdinalIgnoreCase ) );
				if ( group == null )
					throw new ArgumentException( "No group with the key " + key + ".", "key" );
				return group;
			}
		}

		/// <summary>Whether a group with the key exists.</summary>
		public bool Exists( string key )
		{
			return this.items.Exists( g => string.Equals( g.Key, key, StringComparison.OrdinalIgnoreCase ) );
		}

		/// <summary>Whether the group is in the collection.</summary>
		public bool Contains( UltraGridGroup group )
		{
			return this.items.Contains( group );
		}

		/// <summary>Adds a group.</summary>
		public int Add( UltraGridGroup group )
		{
			this.items.Add( group );
			return this.items.Count - 1;
		}

		/// <summary>Removes a group.</summary>
		public void Remove( UltraGridGroup group )
		{
			this.items.Remove( group );
		}

		/// <summary>Removes all groups.</summary>
		public void Clear()
		{
			this.items.Clear();
		}

		/// <summary>Enumerates the groups.</summary>
		public IEnumerator<UltraGridGroup> GetEnumerator() { return this.items.GetEnumerator(); }

		IEnumerator IEnumerable.GetEnumerator() { return this.items.GetEnumerator(); }
	}
}
