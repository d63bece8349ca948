// Stand-in for the missing rest of the control library: base of the collections of keyed sub-objects.
using System;

namespace Infragistics.Shared
{
	/// <summary>A collection of keyed sub-objects, reachable by index or key.</summary>
	[Serializable]
	public abstract class KeyedSubObjectsCollectionBase : SubObjectsCollectionBase
	{
		/// <summary>Creates the collection.</summary>
		protected KeyedSubObjectsCollectionBase()
		{
		}

		/// <summary>True if two items may share a key.</summary>
		public virtual bool AllowDuplicateKeys { get { return false; } }

		/// <summary>True if keys must be set.</summary>
		public virtual bool AllowEmptyKeys { get { return true; } }

		/// <summary>The item with the key (case-insensitive), or null.</summary>
		protected virtual object GetItem(string key)
		{
			int index = this.IndexOf(key);
			return index >= 0 ? this.List[index] : null;
		}

		/// <summary>The index of the item with the key, or -1.</summary>
		public virtual int IndexOf(string key)
		{
			if (key == null)
				return -1;
			for (int i = 0; i < this.Count; i++)
			{
				IKeyedSubObject item = this.List[i] as IKeyedSubObject;
				if (item != null && string.Equals(item.Key, key, StringComparison.OrdinalIgnoreCase))
					return i;
			}
			return -1;
		}

		/// <summary>The index of the item, or of the item with the key when given a string.</summary>
		public override int IndexOf(object obj)
		{
			string key = obj as string;
			if (key != null)
				return this.IndexOf(key);
			return base.IndexOf(obj);
		}

		/// <summary>True if an item has the key.</summary>
		public virtual bool Exists(string key)
		{
			return this.IndexOf(key) >= 0;
		}

		/// <summary>Throws if the key is taken by another item.</summary>
		public virtual void ValidateKey(string key, IKeyedSubObject item)
		{
			if (this.AllowDuplicateKeys || string.IsNullOrEmpty(key))
				return;
			int index = this.IndexOf(key);
			if (index >= 0 && this.List[index] != item)
				throw new ArgumentException("Key already exists: " + key);
		}

		/// <summary>Adds an item after checking its key.</summary>
		protected override int InternalAdd(object item)
		{
			IKeyedSubObject keyed = item as IKeyedSubObject;
			if (keyed != null)
				this.ValidateKey(keyed.Key, keyed);
			return base.InternalAdd(item);
		}

		/// <summary>Inserts an item after checking its key.</summary>
		protected override void InternalInsert(int index, object item)
		{
			IKeyedSubObject keyed = item as IKeyedSubObject;
			if (keyed != null)
				this.ValidateKey(keyed.Key, keyed);
			base.InternalInsert(index, item);
		}
	}
}
