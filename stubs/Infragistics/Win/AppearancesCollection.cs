// Stand-in for the missing rest of the control library: the named appearances of a component.
using System;
using System.Collections;
using Infragistics.Shared;

namespace Infragistics.Win
{
	/// <summary>The named appearances of a component; appearances get an id for links to them.</summary>
	[Serializable]
	public class AppearancesCollection : KeyedSubObjectsCollectionBase
	{
		[NonSerialized]
		private IImageListProvider imageListProvider;
		private int nextId = 1;

		/// <summary>Creates the collection.</summary>
		public AppearancesCollection(IImageListProvider imageListProvider)
		{
			this.imageListProvider = imageListProvider;
		}

		/// <summary>Creates the collection.</summary>
		public AppearancesCollection() : this(null)
		{
		}

		/// <summary>The provider of the image list appearance images index into.</summary>
		public IImageListProvider ImageListProvider { get { return this.imageListProvider; } set { this.imageListProvider = value; } }

		/// <summary>The appearance at the index.</summary>
		public Appearance this[int index] { get { return (Appearance)this.GetItem(index); } }

		/// <summary>The appearance with the key (created if missing).</summary>
		public Appearance this[string key]
		{
			get
			{
				Appearance appearance = (Appearance)this.GetItem(key);
				return appearance ?? this.Add(key);
			}
		}

		/// <summary>The keys of the appearances.</summary>
		public ICollection Keys
		{
			get
			{
				ArrayList keys = new ArrayList();
				foreach (AppearanceBase appearance in this.List)
					keys.Add(appearance.Key);
				return keys;
			}
		}

		/// <summary>True if an appearance has the key.</summary>
		public bool ContainsKey(string key) { return this.Exists(key); }

		/// <summary>Adds a new appearance with the key.</summary>
		public Appearance Add(string key)
		{
			Appearance appearance = new Appearance(key);
			this.Add(appearance);
			return appearance;
		}

		/// <summary>Adds an appearance and returns its index.</summary>
		public int Add(Appearance appearance)
		{
			if (appearance.InternalID == 0)
				appearance.SetInternalID(this.nextId++);
			else if (appearance.InternalID >= this.nextId)
				this.nextId = appearance.InternalID + 1;
			int index = this.InternalAdd(appearance);
			this.NotifyPropChange(AppearancePropIds.Appearances);
			return index;
		}

		/// <summary>Adds appearances.</summary>
		public void AddRange(Appearance[] appearances)
		{
			foreach (Appearance appearance in appearances)
				this.Add(appearance);
		}

		/// <summary>Removes an appearance.</summary>
		public void Remove(AppearanceBase appearance)
		{
			this.InternalRemove(appearance);
			this.NotifyPropChange(AppearancePropIds.Appearances);
		}

		/// <summary>Removes the appearance at the index.</summary>
		public void RemoveAt(int index)
		{
			this.InternalRemove(index);
			this.NotifyPropChange(AppearancePropIds.Appearances);
		}

		/// <summary>Removes every appearance.</summary>
		public void Clear()
		{
			this.InternalClear();
			this.NotifyPropChange(AppearancePropIds.Appearances);
		}

		/// <summary>True if the collection holds the appearance.</summary>
		public bool Contains(AppearanceBase appearance)
		{
			return appearance != null && this.List.Contains(appearance);
		}

		/// <summary>The appearance with the id, or null.</summary>
		public Appearance GetAppearanceFromInternalID(int id)
		{
			foreach (Appearance appearance in this.List)
			{
				if (appearance.InternalID == id)
					return appearance;
			}
			return null;
		}

		/// <summary>Adds copies of another collection's appearances.</summary>
		public void CloneAndAppendContents(AppearancesCollection source)
		{
			if (source == null)
				return;
			foreach (Appearance appearance in source.List)
			{
				Appearance copy = (Appearance)appearance.Clone();
				copy.SetInternalID(0);
				this.Add(copy);
			}
		}

		/// <summary>Creates the array of appearances.</summary>
		protected override object[] CreateArray()
		{
			return new Appearance[this.Count];
		}

		/// <summary>The number of appearances.</summary>
		public override string ToString()
		{
			return "(Count = " + this.Count + ")";
		}
	}
}
