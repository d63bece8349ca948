// Stand-in for the missing rest of the control library: the option sets of a toolbars manager.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>The option sets of a toolbars manager, found by index or key.</summary>
	public class OptionSetsCollection : IEnumerable
	{
		private readonly List<OptionSet> list = new List<OptionSet>();

		/// <summary>The number of sets.</summary>
		public int Count { get { return this.list.Count; } }

		/// <summary>The set at an index.</summary>
		public OptionSet this[int index] { get { return this.list[index]; } }

		/// <summary>The set with a key.</summary>
		public OptionSet this[string key]
		{
			get
			{
				foreach (OptionSet set in this.list)
					if (string.Equals(set.Key, key, StringComparison.OrdinalIgnoreCase))
						return set;
				throw new ArgumentException("No option set with the key '" + key + "' exists.", "key");
			}
		}

		/// <summary>Whether a set with the key exists.</summary>
		public bool Exists(string key)
		{
			foreach (OptionSet set in this.list)
				if (string.Equals(set.Key, key, StringComparison.OrdinalIgnoreCase))
					return true;
			return false;
		}

		/// <summary>Adds a set.</summary>
		public int Add(OptionSet set) { this.list.Add(set); return this.list.Count - 1; }

		/// <summary>Adds a new set with the key.</summary>
		public OptionSet Add(string key) { OptionSet set = new OptionSet(key); this.list.Add(set); return set; }

		/// <summary>Adds a new set with the key; whether all its tools may be unchecked.</summary>
		public OptionSet Add(bool allowAllUp, string key) { OptionSet set = this.Add(key); set.AllowAllUp = allowAllUp; return set; }

		/// <summary>Removes all sets.</summary>
		public void Clear() { this.list.Clear(); }

		/// <summary>Enumerates the sets.</summary>
		public IEnumerator GetEnumerator() { return this.list.GetEnumerator(); }
	}
}
