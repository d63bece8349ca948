// Stand-in for the missing rest of the control library: the child locations of a navigation bar location.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.Misc
{
	/// <summary>The child locations of a location, by index or key.</summary>
	public class UltraNavigationBarLocationsCollection : IEnumerable
	{
		private readonly UltraNavigationBarLocation owner;
		private readonly List<UltraNavigationBarLocation> list = new List<UltraNavigationBarLocation>();

		internal UltraNavigationBarLocationsCollection(UltraNavigationBarLocation owner) { this.owner = owner; }

		/// <summary>Gets the number of locations.</summary>
		public int Count { get { return this.list.Count; } }

		/// <summary>Gets the location at an index.</summary>
		public UltraNavigationBarLocation this[int index] { get { return this.list[index]; } }

		/// <summary>Gets the location with a key, or null.</summary>
		public UltraNavigationBarLocation this[string key]
		{
			get { return this.list.Find(l => string.Equals(l.Key, key, StringComparison.OrdinalIgnoreCase)); }
		}

		/// <summary>Whether a location with the key exists.</summary>
		public bool Exists(string key) { return this[key] != null; }

		/// <summary>Adds a location with a key and text.</summary>
		public UltraNavigationBarLocation Add(string key, string text)
		{
			UltraNavigationBarLocation location = new UltraNavigationBarLocation(key, text);
			this.Add(location);
			return location;
		}

		/// <summary>Adds a location.</summary>
		public void Add(UltraNavigationBarLocation location)
		{
			location.Parent = this.owner;
			this.list.Add(location);
		}

		/// <summary>Removes a location.</summary>
		public void Remove(UltraNavigationBarLocation location)
		{
			if (this.list.Remove(location))
				location.Parent = null;
		}

		/// <summary>Removes all locations.</summary>
		public void Clear()
		{
			foreach (UltraNavigationBarLocation location in this.list)
				location.Parent = null;
			this.list.Clear();
		}

		/// <summary>Enumerates the locations.</summary>
		public IEnumerator GetEnumerator() { return this.list.ToArray().GetEnumerator(); }
	}
}
