// Stand-in for the missing rest of the control library: base of the collections of sub-objects.
using System;
using System.Collections;

namespace Infragistics.Shared
{
	/// <summary>Base of collections of sub-objects: an item list that tells listeners when it changes.</summary>
	[Serializable]
	public abstract class SubObjectsCollectionBase : DisposableObjectCollectionBase, ICollection, IEnumerable
	{
		private ArrayList list;

		/// <summary>Creates the collection.</summary>
		protected SubObjectsCollectionBase()
		{
		}

		/// <summary>The list that holds the items.</summary>
		protected ArrayList List
		{
			get
			{
				if (this.list == null)
					this.list = new ArrayList(Math.Max(0, this.InitialCapacity));
				return this.list;
			}
		}

		/// <summary>The capacity the list starts with.</summary>
		protected virtual int InitialCapacity { get { return 4; } }

		/// <summary>True if the application may not change the collection.</summary>
		public virtual bool IsReadOnly { get { return false; } }

		/// <summary>The number of items.</summary>
		public override int Count { get { return this.list == null ? 0 : this.list.Count; } }

		/// <summary>The items as an array.</summary>
		public virtual object[] All
		{
			get
			{
				object[] array = this.CreateArray();
				this.List.CopyTo(array, 0);
				return array;
			}
			set
			{
				this.InternalClear();
				if (value != null)
					foreach (object item in value)
						this.InternalAdd(item);
			}
		}

		/// <summary>Creates the array that <see cref="All"/> fills.</summary>
		protected virtual object[] CreateArray()
		{
			return new object[this.Count];
		}

		/// <summary>The item at the index.</summary>
		public virtual object GetItem(int index)
		{
			return this.List[index];
		}

		/// <summary>The index of the item, or -1.</summary>
		public virtual int IndexOf(object obj)
		{
			return this.list == null ? -1 : this.list.IndexOf(obj);
		}

		/// <summary>True if the collection holds the item.</summary>
		public virtual bool Contains(object obj)
		{
			return this.IndexOf(obj) >= 0;
		}

		/// <summary>Adds an item and returns its index.</summary>
		protected virtual int InternalAdd(object item)
		{
			int index = this.List.Add(item);
			this.HookItem(item);
			return index;
		}

		/// <summary>Inserts an item.</summary>
		protected virtual void InternalInsert(int index, object item)
		{
			this.List.Insert(index, item);
			this.HookItem(item);
		}

		/// <summary>Removes an item.</summary>
		protected virtual void InternalRemove(object item)
		{
			int index = this.IndexOf(item);
			if (index >= 0)
				this.InternalRemove(index);
		}

		/// <summary>Removes the item at the index.</summary>
		protected virtual void InternalRemove(int index)
		{
			object item = this.List[index];
			this.List.RemoveAt(index);
			this.UnhookItem(item);
		}

		/// <summary>Removes every item.</summary>
		protected virtual void InternalClear()
		{
			if (this.list == null)
				return;
			foreach (object item in this.list)
				this.UnhookItem(item);
			this.list.Clear();
		}

		private void HookItem(object item)
		{
			SubObjectBase sub = item as SubObjectBase;
			if (sub != null)
				sub.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			KeyedSubObjectBase keyed = item as KeyedSubObjectBase;
			if (keyed != null && this is KeyedSubObjectsCollectionBase && keyed.PrimaryCollection == null)
				keyed.InternalSetPrimaryCollection((KeyedSubObjectsCollectionBase)this);
		}

		private void UnhookItem(object item)
		{
			SubObjectBase sub = item as SubObjectBase;
			if (sub != null)
				sub.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
			KeyedSubObjectBase keyed = item as KeyedSubObjectBase;
			if (keyed != null && keyed.PrimaryCollection == this)
				keyed.InternalSetPrimaryCollection(null);
		}

		/// <summary>Passes a change of an item on to the collection's listeners.</summary>
		protected override void OnSubObjectPropChanged(PropChangeInfo propChange)
		{
			this.NotifyPropChange("Item", propChange);
		}

		/// <summary>Copies the items into an array.</summary>
		public override void CopyTo(Array array, int index)
		{
			this.List.CopyTo(array, index);
		}

		/// <summary>Enumerates the items.</summary>
		public override IEnumerator GetEnumerator()
		{
			return ((ArrayList)this.List.Clone()).GetEnumerator();
		}

		bool ICollection.IsSynchronized { get { return false; } }

		object ICollection.SyncRoot { get { return this; } }

		/// <summary>True if any item needs serializing.</summary>
		public override bool ShouldSerialize()
		{
			return this.Count > 0 || base.ShouldSerialize();
		}

		/// <summary>Removes the items.</summary>
		public override void Reset()
		{
			this.InternalClear();
		}

		/// <summary>Unhooks the items.</summary>
		protected override void OnDispose()
		{
			this.InternalClear();
			base.OnDispose();
		}
	}
}
