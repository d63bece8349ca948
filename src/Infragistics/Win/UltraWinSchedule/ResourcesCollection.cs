/*
 * Keeps the owners assigned to a task as a list of owner key strings in the base list, and turns
 * those keys into Owner objects on demand through a bound OwnersCollection. Add, Remove, Clear,
 * Parse and deserialization change only the key list. Each of them then discards the resolved
 * owners and the cached display text, so the next read through OwnerList, IndexOf, enumeration or
 * ToString rebuilds them. A rebuild drops keys the bound collection cannot find and rewrites the
 * key list to match. ToString joins the resolved owners' names with the task list separator, and
 * Parse turns such text back into keys.
 */
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace Infragistics.Win.UltraWinSchedule
{
    #region ResourcesCollection Class
    
    /// <summary>
    /// A collection of <see cref="Owner"/>s that a particular <see cref="Task"/> is assigned to.
    /// </summary>
    [Serializable()]
    public class ResourcesCollection : SubObjectsCollectionBase, IEnumerable<Owner>, ISerializable
    {
        #region Member Variables

        /// <summary>
        /// The collection keys are resolved against. It stays null until a non-null instance is
        /// given to InitOwnersCollection or copied by InitializeFrom, and while it is null
        /// enumeration yields nothing.
        /// </summary>
        private OwnersCollection ownersCollection;
        /// <summary>
        /// Owner objects resolved from the key list, in key order; null means VerifyOwnerList must
        /// rebuild them.
        /// </summary>
        private List<Owner> owners;
        /// <summary>
        /// Joined display text built by ToString; null means it must be rebuilt, and it is cleared
        /// whenever the key list or the resolved owners change.
        /// </summary>
        private string cachedToString;

        /// <summary>
        /// Compared with the bound collection's VersionOwnerVisibility in VerifyOwnerList; a
        /// mismatch discards the resolved owners.
        /// </summary>
        private int ownersVersion = int.MinValue;

        #endregion Member Variables

        #region Constructor

        internal ResourcesCollection(OwnersCollection ownersCollection)
        {
            // A null argument leaves the collection unbound, which Clone relies on.
            this.InitOwnersCollection(ownersCollection);
        }

        /// <summary>
        /// Replaces this collection's keys and tag with those of source and takes source's owners
        /// collection. The field is assigned directly, so no SubObjectPropChanged handler is added
        /// here.
        /// </summary>
        internal void InitializeFrom(ResourcesCollection source)
        {
            this.ownersCollection = source.ownersCollection;
            this.tagValue = source.tagValue;

            this.ownersVersion = int.MinValue;

            // Clearing first makes the result an exact copy of source's keys rather than a merge.
            this.List.Clear();

            for (int i = 0; i < source.List.Count; i++)
                this.List.Add(source.List[i]);

            this.OnCollectionChanged();
        }

        #endregion //Constructor

        #region Owners List

        private List<Owner> OwnerList
        {
            get
            {
                this.VerifyOwnerList();
                return this.owners;
            }
        }

        /// <summary>
        /// Rebuilds the resolved owners when they are null or when the bound collection's
        /// visibility version differs from ownersVersion. Each key is looked up in the bound
        /// collection and keys not found are left out. The key list is then rewritten from the
        /// resolved owners, so the drop is permanent. For example, keys "a", "x", "b" with only a
        /// and b present give owners A, B, and the key list becomes "a", "b".
        /// </summary>
        private void VerifyOwnerList()
        {
            if ((null != this.ownersCollection
                    ? this.ownersCollection.VersionOwnerVisibility
                    : this.ownersVersion ) != this.ownersVersion)
            {
                this.owners = null;
            }

            if (null == this.owners)
            {
                ArrayList sourceList = this.List;

                int sourceCount = sourceList.Count;
                this.owners = new List<Owner>(sourceCount);

                for (int i = 0; i < sourceCount; i++)
                {
                    string ownerKey = sourceList[i] as string;

                    int index = this.ownersCollection.IndexOf(ownerKey);
                    if (index >= 0)
                    {
                        this.owners.Add(this.ownersCollection[index]);
                    }
                }

                // Rewriting the stored keys keeps the key list and the owners at matching indexes.
                sourceList.Clear();

                foreach (Owner owner in this.owners)
                {
                    sourceList.Add(owner.Key);
                }

                // The display text was built from the previous owners, so it is discarded with
                // them.
                this.cachedToString = null;
            }
        }

        #endregion Owners List

        #region Base Overrides

        #region InitialCapacity

        /// <summary>
        /// Returns an integer that indicates that initial capacity of the list that maintains the objects in the collection.
        /// </summary>
        /// <value>An integer that indicates the initial capacity of the list.</value>
        protected override int InitialCapacity
        {
            get { return 5; }
        }

        #endregion InitialCapacity

        #region IsReadOnly

        /// <summary>
        /// Indicates whether the collection is read only.
        /// </summary>
        /// <value>Returns false always since the collection can be modified.</value>
        public override bool IsReadOnly
        {
            get { return false; }
        }

        #endregion IsReadOnly

        #endregion Base Overrides

        #region Properties

        #region OwnersCollection

        internal OwnersCollection OwnersCollection
        {
            get { return this.ownersCollection; }
        }
        #endregion OwnersCollection

        #endregion Properties

        #region Methods

        #region InitOwnersCollection

        internal void InitOwnersCollection(OwnersCollection ownersCollection)
        {
            if (null == ownersCollection)
                return;

            // Only the first non-null collection is bound and subscribed to. Later calls are
            // expected to pass that same instance, which a debug assertion checks.
            if (null == this.ownersCollection)
            {
                this.ownersCollection = ownersCollection;
                this.ownersCollection.SubObjectPropChanged += this.SubObjectPropChangeHandler;
            }
            else
                System.Diagnostics.Debug.Assert(this.ownersCollection == ownersCollection, "We have been initialized to a different ownersCollection!");
        }
        #endregion InitOwnersCollection

        #region Add

        /// <summary>
        /// Adds an owner to the Owners collection for the <see cref="Task"/>.
        /// </summary>
        public void Add(string ownerKey)
        {
            this.AddHelper(ownerKey, true);
        }

        /// <summary>
        /// Adds an owner to the Owners collection for the <see cref="Task"/>.
        /// </summary>
        public void Add(Owner owner)
        {
            if (null == owner)
                throw new ArgumentNullException("owner");

            this.AddHelper(owner.Key, true);
        }

        /// <summary>
        /// Appends ownerKey unless IndexOf already finds it, so a duplicate is ignored and raises
        /// nothing. Passing notify false lets batch callers such as AddRange, Parse and
        /// deserialization raise one change afterward, or none.
        /// </summary>
        internal void AddHelper(string ownerKey, bool notify)
        {
            if (0 <= this.IndexOf(ownerKey)) 
                return;

            this.List.Add(ownerKey);

            this.OnCollectionChanged();

            if (notify)
                this.NotifyPropChange(TaskPropertyIds.Resources);
        }

        /// <summary>
        /// Skips null entries and adds each key without notifying, then raises one Resources change
        /// at the end, even when nothing was added.
        /// </summary>
        internal void AddRange(List<Owner> owners)
        {
            foreach (Owner owner in owners)
            {
                if (owner != null)
                    this.AddHelper(owner.Key, false);
            }

            this.NotifyPropChange(TaskPropertyIds.Resources);
        }
        #endregion Add

        #region Remove

        /// <summary>
        /// Removes an owner from the Owners collection for the <see cref="Task"/>.
        /// </summary>
        public void Remove(Owner owner)
        {
            if (null == owner)
                throw new ArgumentNullException("owner");

            this.RemoveHelper(owner.Key, true);
        }

        /// <summary>
        /// Removes an owner with a particular key from the Owners collection for the <see cref="Task"/>.
        /// </summary>
        public void Remove(string ownerKey)
        {
            this.RemoveHelper(ownerKey, true);
        }

        /// <summary>
        /// The caches are cleared and the change is raised whether or not the key was present.
        /// </summary>
        internal void RemoveHelper(string ownerKey, bool notify)
        {
            ArrayList list = this.List;

            int index = list.IndexOf(ownerKey);

            if (0 <= index)
                list.RemoveAt(index);

            this.OnCollectionChanged();

            if (notify)
                this.NotifyPropChange(TaskPropertyIds.Resources);
        }

        #endregion Remove

        #region OnCollectionChanged

        private void OnCollectionChanged()
        {
            this.owners = null;
            this.cachedToString = null;
        }
        #endregion OnCollectionChanged

        #region Clear

        /// <summary>
        /// Clears the owners collection for this task <see cref="Task"/>
        /// </summary>
        public void Clear()
        {
            this.Clear(true);
        }

        /// <summary>
        /// Raises the change under TaskPropertyIds.Resources, like Add and Remove.
        /// </summary>
        internal void Clear(bool notify)
        {
            this.List.Clear();
            this.OnCollectionChanged();

            if (notify)
                this.NotifyPropChange(TaskPropertyIds.Resources);
        }
        #endregion //Clear

        #region ShouldSerialize

        internal bool ShouldSerialize()
        {
            return this.Count > 0 || this.ShouldSerializeTag();
        }


        #endregion //ShouldSerialize	

        #region Reset

        /// <summary>
        /// Clears keys and tag. With notify true, Clear already raises one Resources change, and a
        /// second one follows after the tag is cleared.
        /// </summary>
        internal void Reset(bool notify)
        {
            this.Clear(notify);
            this.tagValue = null;

            if (notify)
                this.NotifyPropChange(TaskPropertyIds.Resources);
        }

        #endregion //Reset	

        #region OnSubObjectPropChanged

        /// <summary>
        /// Only the resolved owners are dropped here, when the change's trigger comes from the
        /// bound owners collection. The cached text still gets refreshed, because ToString calls
        /// VerifyOwnerList and its rebuild clears that text.
        /// </summary>
        protected override void OnSubObjectPropChanged(PropChangeInfo propChange)
        {
            if (this.ownersCollection != null)
            {
                PropChangeInfo ownerCollectionTrigger = propChange.FindTrigger(null);
                if (ownerCollectionTrigger != null && object.ReferenceEquals(ownerCollectionTrigger.Source, this.ownersCollection))
                {
                    this.owners = null;
                }
            }
        }

        #endregion OnSubObjectPropChanged	
    
        #region Clone

        internal ResourcesCollection Clone()
        {
            // Passing null leaves the clone unbound, so its enumeration is empty until
            // InitOwnersCollection is called. Keys and tag are copied; the caches are not.
            ResourcesCollection clone = new ResourcesCollection(null);

            ArrayList source = this.List;
            ArrayList destination = clone.List;

            for (int i = 0, count = source.Count; i < count; i++)
                destination.Add(source[i]);

            clone.tagValue = this.tagValue;

            return clone;
        }  
        #endregion Clone

        #region ToString

        /// <summary>
        /// Displays a string describing this object.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Runs before the cache check so that a rebuild of the owners also discards stale
            // text.
            this.VerifyOwnerList();

            if (null == this.cachedToString)
            {
                List<Owner> owners = this.OwnerList;
                int count = owners != null ? owners.Count : 0;
                // With no resolved owners, string.Empty is returned without filling the cache, so
                // the next call checks again.
                if (0 == count)
                    return string.Empty;

                // Owners are joined by the separator plus a space; if the separator were ";" and
                // the owners resolved to Ann and Bob, the text would be "Ann; Bob".
                string joiner = string.Format("{0} ", TaskDependenciesCollection.ListSeparator);
                StringBuilder sb = new StringBuilder();

                for (int i = 0; i < count; i++)
                {
                    Owner owner = owners[i];
                    if (owner != null)
                    {
                        string separator = i < count - 1 ? joiner : string.Empty;
                        sb.AppendFormat("{0}{1}", owner.NameResolved, separator);
                    }
                }

                this.cachedToString = sb.ToString();
                if (null == this.cachedToString)
                    this.cachedToString = string.Empty;
            }

            return this.cachedToString;
        }
        #endregion ToString

        #region Parse

        /// <summary>
        /// Replaces the contents with the owners named in value; null or empty text just clears.
        /// Otherwise the text is split on every character of the list separator, empty pieces are
        /// dropped, and each piece is trimmed and looked up with FindOwner, passing the same text
        /// as both arguments. Found keys replace the current ones, with duplicates collapsing in
        /// AddHelper. Names not found are gathered and reported by throwing after the valid keys
        /// are stored, so no notification is raised then. For "Ann; Zed" with no owner Zed, Ann's
        /// key is kept and the exception lists "Zed".
        /// </summary>
        internal void Parse(Task task, OwnersCollection owners, string value, bool notify)
        {
            if (string.IsNullOrEmpty(value))
                this.Clear(false);
            else
            {
                string[] elements = value.Split(TaskDependenciesCollection.ListSeparator.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                int count = elements.Length;

                List<string> ownerKeys = new List<string>(count);
                List<string> invalidNames = new List<string>(0);

                if (count > 0)
                {
                    int ownerCount = owners.Count;

                    for (int i = 0; i < count; i++)
                    {
                        string name = elements[i].Trim();

                        Owner owner = owners.FindOwner(name, name);

                        if (null != owner)
                        {
                            ownerKeys.Add(owner.Key);
                        }
                        else
                        {
                            invalidNames.Add(name);
                        }
                    }
                }

                // Clearing comes after every lookup, so the contents are untouched until all names
                // have been checked.
                this.Clear(false);

                if (ownerKeys.Count > 0)
                {
                    foreach (string ownerKey in ownerKeys)
                    {
                        this.AddHelper(ownerKey, false);
                    }
                }

                if ( invalidNames.Count > 0 )
                    throw TaskResourceParseException.GetInstance(task, value, invalidNames.ToArray());
            }

            if (notify)
                this.NotifyPropChange(TaskPropertyIds.Resources);
        }
        #endregion Parse	
    
        #region IndexOf

        /// <summary>
        /// Returns the index of an <see cref="Owner"/> or an owner key in the collection.
        /// </summary>
        /// <param name="obj">An owner or an owner key</param>
        /// <returns>The index of the owner, or -1 if it is not in the collection.</returns>
        public override int IndexOf(object obj)
        {
            // An Owner is located in OwnerList, which may first rebuild and prune the key list; a
            // string key is located in the raw keys as they stand. Null, an empty string or any
            // other type gives -1.
            Owner owner = obj as Owner;
            string ownerKey = owner != null ? null : obj as string;

            if (owner != null)
                return this.OwnerList.IndexOf(owner);

            if (string.IsNullOrEmpty(ownerKey) == false)
                return this.List.IndexOf(ownerKey);

            return -1;
        }

        #endregion IndexOf	
    
        #region IEnumerable<Owner> and IEnumerable Implementation

        IEnumerator<Owner> IEnumerable<Owner>.GetEnumerator()
        {
            // Without a bound owners collection the keys cannot be resolved, so nothing is
            // yielded.
            if (this.ownersCollection == null)
                yield break;

            List<Owner> list = this.OwnerList;

            // Get the count now rather than each time in the loop. The collection doesn't 
            // change while we're enumerating over it.
            int count = list.Count;

            for (int i = 0; i < count; i++)
                yield return list[i];
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable<Owner>)this).GetEnumerator();
        }
        #endregion IEnumerable<Owner> and IEnumerable Implementation

        #region All

        /// <summary>
        /// Gets or sets all the objects that belong to this list.
        /// </summary>
        public override object[] All
        {
            get
            {
                // Built from the enumeration, so it holds only resolved owners and is empty when
                // unbound; the key count only sizes the list.
                List<Owner> owners = new List<Owner>(this.List.Count);
                foreach (Owner owner in ((IEnumerable<Owner>)this))
                    owners.Add(owner);

                return owners.ToArray();
            }
            set { throw new NotSupportedException(); }
        }

        #endregion // All

        #endregion //Methods

        #region ISerializable

        /// <summary>
        /// Deserialization constructor.
        /// </summary>
        protected ResourcesCollection(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            SerializationInfoEnumerator e = info.GetEnumerator();

            while (e.MoveNext())
            {
                SerializationEntry entry = e.Current;

                // Every string-typed entry is read as an owner key and added without notification,
                // in the order the entries are enumerated. The collection stays unbound until
                // InitOwnersCollection is called.
                if (entry.ObjectType == typeof(string))
                {
                    string ownerKey = Utils.DeserializeProperty(entry, typeof(string), null) as string;
                    if (ownerKey != null)
                        this.AddHelper(ownerKey, false);
                }
                else if (entry.Name == "Tag")
                    this.DeserializeTag(entry);
            }
        }

        void ISerializable.GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            this.GetObjectData(info, context);
        }

        private void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // Keys are written under their index as the name, "0", "1" and so on. The stored key
            // list is written as it stands, without being resolved first.
            for (int i = 0; i < this.Count; i++)
                Utils.SerializeProperty(info, i.ToString(), this.List[i]);


            this.SerializeTag(info);
        }

        #endregion //ISerializable
    }

    #endregion // ResourcesCollection Class
}
