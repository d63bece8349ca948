// Stand-in for the missing rest of the control library: a sub-object with a string key.
using System;
using System.ComponentModel;

namespace Infragistics.Shared
{
	/// <summary>A sub-object with a string key, held by a keyed collection.</summary>
	[Serializable]
	public abstract class KeyedSubObjectBase : SubObjectBase, IKeyedSubObject
	{
		private string key;
		[NonSerialized]
		private KeyedSubObjectsCollectionBase primaryCollection;

		/// <summary>Creates the object with no key.</summary>
		protected KeyedSubObjectBase()
		{
		}

		/// <summary>Creates the object with a key.</summary>
		protected KeyedSubObjectBase(string key)
		{
			this.key = key;
		}

		/// <summary>The key.</summary>
		[DefaultValue(null)]
		public virtual string Key
		{
			get { return this.key; }
			set
			{
				if (this.key == value)
					return;
				if (this.primaryCollection != null && !string.IsNullOrEmpty(value))
					this.primaryCollection.ValidateKey(value, this);
				this.key = value;
				this.NotifyPropChange("Key");
			}
		}

		/// <summary>True if the key is set.</summary>
		protected bool ShouldSerializeKey() { return !string.IsNullOrEmpty(this.key); }

		/// <summary>Clears the key.</summary>
		public void ResetKey() { this.Key = null; }

		/// <summary>The collection that holds the object.</summary>
		public KeyedSubObjectsCollectionBase PrimaryCollection
		{
			get { return this.primaryCollection; }
		}

		/// <summary>Sets the collection that holds the object.</summary>
		protected internal virtual void InternalSetPrimaryCollection(KeyedSubObjectsCollectionBase collection)
		{
			this.primaryCollection = collection;
		}

		/// <summary>The key as text.</summary>
		public override string ToString()
		{
			return this.key ?? base.ToString();
		}
	}
}
