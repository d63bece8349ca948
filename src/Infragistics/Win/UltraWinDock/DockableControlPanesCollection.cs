using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Drawing.Text;

using Infragistics.Win.Layout;
using Infragistics.Win;
using Infragistics.Win.UltraWinDock;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// A collection of DockableControlPane instances.
	/// </summary>
	///	<remarks>
	///		<para class="body">
	///			The collection provides access to the DockableControlPane objects, Infragistics.Shared.KeyedSubObjectsCollectionBase provides
	///			the basic members and propetries to access the items in the collection.
	///		</para>
	///	</remarks>
	[Serializable]
	[Editor( typeof( DockablePanesCollectionEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
	[TypeConverter(typeof(PanesCollectionConverter))]
	public class DockableControlPanesCollection : KeyedSubObjectsCollectionBase, ISerializable, System.Collections.IEnumerable, IDeserializationCallback
	{
		#region Private Members

		/// <summary>
		/// The dock manager that the collection is associated with.
		/// </summary>
		[NonSerialized()]
		private UltraDockManager	manager = null;

		/// <summary>
		/// The initial capacity for the array.
		/// </summary>
		private int initialCapacity = 5;

		#endregion Private Members

		#region Constructor

		internal DockableControlPanesCollection()
		{
		}

		/// <summary>
		/// Protected constructor used with deserialization.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected DockableControlPanesCollection( SerializationInfo info, StreamingContext context )
		{
			//	loop over the serialization info and process each supported member
			//
			SerializationInfoEnumerator e = info.GetEnumerator( );
			// Entries are recognised by value type rather than name, so every DockableControlPane
			// entry is added in the order the info enumerates it, whatever its key.
			while ( e.MoveNext( ) )
			{
				//	get the current item
				//
				SerializationEntry se = e.Current;

				//	check for panes
				//
				if ( se.Value is DockableControlPane )
				{
					//	try to deserialize the pane
					//
					DockableControlPane pane = (DockableControlPane)Infragistics.Shared.Serialization.Utils.DeserializeProperty( se, typeof( DockableControlPane ), null );
					// Panes that come back null are dropped quietly. The SubObjectPropChanged hook
					// is attached later in OnDeserialization, not here.
					if ( pane != null )
						this.InternalAdd( pane );
				}
				else
				{
					//	process supported properties
					//
					switch ( se.Name )
					{
						case "Count" :
							// Count only raises the capacity and never lowers it below the default
							// of 5. For example, a stored 3 gives 5 and a stored 12 gives 12.
							this.initialCapacity = Math.Max( this.initialCapacity, (int)Infragistics.Shared.Serialization.Utils.DeserializeProperty( se, typeof( int ), this.initialCapacity ) );
							break;

						case "Tag":
							this.DeserializeTag( se );
							break;
					}
				}
			}
		}

		#endregion Constructor

		#region Base Class Overrides

			#region IsReadOnly

		/// <summary>
		/// Returns whether the collection is read only.
		/// </summary>
		public override bool IsReadOnly
		{
			get { return false; }
		}

			#endregion IsReadOnly

		#endregion Base Class Overrides

		#region Properties

			#region Public Properties

				#region Indices

		/// <summary>
		/// Returns the pane at the specified index.
		/// </summary>
		/// <param name="index">The index of the control pane in the collection.</param>
		public DockableControlPane this[int index] 
		{
			get
			{
				return this.GetItem(index) as DockableControlPane;
			}
		}

		/// <summary>
		/// Returns the pane with the specified key.
		/// </summary>
		/// <param name="key">The control pane with the specified key in the collection.</param>
		public DockableControlPane this[string key] 
		{
			get
			{
				return this.GetItem(key) as DockableControlPane;
			}
		}

		/// <summary>
		/// Returns the pane with the specified control.
		/// </summary>
		/// <param name="control">The control pane with the specified control in the collection.</param>
		public DockableControlPane this[Control control] 
		{
			get
			{
				// Linear search. It returns the first pane whose Control matches, and null when
				// none does, including for a null control when no pane has one.
				foreach (DockableControlPane pane in this)
				{
					if (pane.Control == control)
						return pane;
				}

				return null;
			}
		}

				#endregion Indices

			#endregion Public Properties

				#region Internal Properties

		internal UltraDockManager Manager { get { return this.manager; } }
					
		/// <summary>
		/// Must agree with ShouldSerializePane and with SerializableDockableControlPaneEnumerator,
		/// so that the count written at design time matches the number of panes the enumerator
		/// yields.
		/// </summary>
		internal int SerializablePaneCount 
		{
			get
			{
				if ( this.Manager == null || !this.Manager.IsDesignMode )
					return this.Count;

				int count = 0;
				for ( int i = 0, cur = this.Count; i < cur; i++ )
				{
					if ( this.ShouldSerializePane( this[i] ) )
						count++;
				}
				return count;
			}
		}

				#endregion Internal Properties
				
			#region Protected Properties

		/// <summary>
		/// Returns the initial capacity for this collection instance.
		/// </summary>
		protected override int InitialCapacity
		{
			get { return this.initialCapacity; }
		}

			#endregion Protected Properties

		#endregion Properties

		#region Methods

			#region Public Methods

		/// <summary>
		/// Determines whether the collection contains a pane with the specified control.
		/// </summary>
		/// <param name="control">A DockableControlPane object bound to the control within the collection.</param>
		/// <returns>Whether the collection contains a pane with the specified control.</returns>
		public	bool	Contains(System.Windows.Forms.Control control)
		{
			foreach (DockableControlPane pane in this)
			{
				if ( pane.Control == control )
					return true;
			}

			return false;
		}



		/// <summary>
		/// Adds an array of DockableControlPane objects to the end of the collection.
		/// </summary>
		/// <param name="panes">An array of DockableControlPane objects.</param>
		
		public void AddRange( DockableControlPane[] panes )
		{
			// Fire the notification once after all the panes have been inserted.
			//
			foreach ( DockableControlPane pane in panes )
				this.InternalInsertPane( pane, this.Count );

			// Fires a single ControlPaneAdded after the whole array has been inserted, even when
			// the array is empty.
			this.NotifyPropChange( PropertyIds.ControlPaneAdded );
		}
			
			
	
		/// <summary>
		/// Adds an DockableControlPane at the end of the collection.
		/// </summary>
		/// <param name="pane">The DockableControlPane to add.</param>
		/// <returns>Returns the index at which the item was inserted.</returns>
		
		public int Add( DockableControlPane pane )
		{
			int index = this.InternalInsertPane( pane, this.Count );

			this.NotifyPropChange( PropertyIds.ControlPaneAdded );
			return index;
		}

		/// <summary>
		/// Adds a DockableControlPane object to the end of the collection.
		/// </summary>
		public DockableControlPane Add()
		{
			return this.Add( (string)null, (Control)null );
		}

		/// <summary>
		/// Adds a DockableControlPane object to the end of the collection.
		/// </summary>
		/// <param name="key">The key of the DockableControlPane used to reference the DockableControlPane.</param>
		public DockableControlPane Add( string key )
		{
			return this.Add( key, (Control)null );
		}

		/// <summary>
		/// Adds a DockableControlPane object to the end of the collection.
		/// </summary>
		/// <param name="control">The control of the DockableControlPane.</param>
		public DockableControlPane Add( System.Windows.Forms.Control control )
		{
			return this.Add( null, control );
		}
		
		/// <summary>
		/// Adds a DockableControlPane object to the end of the collection.
		/// </summary>
		/// <param name="key">The key used to reference the DockableControlPane.</param>
		/// <param name="control">The control of the DockableControlPane.</param>
		/// 
		public DockableControlPane Add( string key, System.Windows.Forms.Control control )
		{
			return this.Add(key, string.Empty, control);
		}

		/// <summary>
		/// Adds a DockableControlPane object to the end of the collection.
		/// </summary>
		/// <param name="key">The key used to reference the DockableControlPane.</param>
		/// <param name="text">The text of the DockableControlPane.</param>
		/// <param name="control">The control of the DockableControlPane.</param>
		/// 
		public DockableControlPane Add( string key, string text, System.Windows.Forms.Control control )
		{
			DockableControlPane pane = new DockableControlPane( key, text, control);
			this.Add( pane );
			return pane;
		}



		/// <summary>
		/// Removes all the items from the collection.
		/// </summary>
		public void Clear()
		{
			// BeforeClear fires while the panes are still present. Listeners should not clear or
			// change the collection during this foreach.
			this.OnBeforeClear(System.EventArgs.Empty);

			// Without a manager, panes are dropped without being unsubscribed from
			// SubObjectPropChanged.
			if (this.manager != null)
			{
				foreach (DockableControlPane pane in this)
				{
					pane.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
					this.manager.ControlPaneRemoved(pane);
				}
			}

			this.InternalClear();

			this.NotifyPropChange( PropertyIds.ControlPaneClear );
			this.OnAfterClear(System.EventArgs.Empty);
		}

		/// <summary>
		/// Insert a DockableControlPane object before the specified position.
		/// </summary>
		/// <param name="pane">A DockableControlPane object.</param>
		/// <param name="index">The position at which to insert the value.</param>
		public void Insert( DockableControlPane pane, int index )
		{
			this.InternalInsertPane( pane, index );

			this.NotifyPropChange( PropertyIds.ControlPaneInsert );
		}

		/// <summary>
		/// Removes an item from the collection.
		/// </summary>
		/// <param name="pane">The DockableControlPane object to be removed from the list.</param>
		public void	Remove( DockableControlPane pane )
		{
			// The pane must not be null; null throws here. Remove(string) with an unknown key
			// passes null, so it throws too.
			pane.SubObjectPropChanged		-= this.SubObjectPropChangeHandler;

			// Notify the manager that the control pane has been removed.
			// 
			if ( null != this.manager )
				this.manager.ControlPaneRemoved( pane );

			// The manager is told about the removal before the pane leaves the list, so it can
			// still find the pane in this collection.
			this.InternalRemove( pane );

			this.NotifyPropChange( PropertyIds.ControlPaneRemoved );
		}

		/// <summary>
		/// Removes a DockableControlPane from the collection.
		/// </summary>
		/// <param name="control">The DockableControlPane to remove.</param>
		public void Remove( System.Windows.Forms.Control control )
		{
			// Only the first pane hosting the control is removed. If none is found, nothing
			// happens and no notification fires.
			DockableControlPane paneToRemove = null;
			foreach ( DockableControlPane pane in this )
			{
				if ( pane.Control == control )
				{
					paneToRemove = pane;
					break;
				}
			}
				
			// check for found item
			if ( null == paneToRemove)
				return;

			this.Remove(paneToRemove);		
		}

		/// <summary>
		/// Removes a DockableControlPane from the collection.
		/// </summary>
		/// <param name="key">The key of the DockableControlPane to remove.</param>
		public void Remove( string key ) 
		{
			// Get the indexed item ...
			//
			DockableControlPane pane = this[key];

			this.Remove(pane);		
		}

		/// <summary>
		/// Removes a DockableControlPane from the collection using its index.
		/// </summary>
		/// <param name="index">The index of the pane to remove from the collection.</param>
		public void RemoveAt( int index )
		{
			this.Remove(this[index]);
		}

		/// <summary>
		/// Returns an <see cref="DockableControlPaneEnumerator"/> of the objects in the collection.
		/// </summary>
		/// <returns>A <see cref="DockableControlPaneEnumerator"/>Enumerator</returns>
		public new DockableControlPaneEnumerator GetEnumerator() 
		{ 
			return new DockableControlPaneEnumerator( this ); 
		}

		#region IEnumerable

		/// <summary>
		/// Only the non-generic IEnumerable path switches to the filtered enumerator, so at design
		/// time a serializer walking the collection through IEnumerable sees only the panes
		/// ShouldSerializePane accepts, while foreach over this class uses the typed GetEnumerator
		/// and sees every pane.
		/// </summary>
		IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			if ( this.manager != null && this.manager.IsDesignMode )
				return new Infragistics.Win.UltraWinDock.SerializableDockableControlPaneEnumerator( this );

			return this.GetEnumerator();
		}

		#endregion IEnumerable

			#endregion Public Methods

			#region Internal Methods

		/// <summary>
		/// Setting the same manager again is ignored, so panes are not re-initialised needlessly.
		/// </summary>
		internal void InitControl( UltraDockManager manager )
		{
			if ( manager == this.manager )
				return;

			this.manager = manager;
			foreach (DockableControlPane pane in this)
				pane.InitControl( manager );
		}

		internal void SortSerializedControlPanes()
		{
			// Reorders the list by the index each pane was given when it was serialized, without
			// sending any change notification.
			this.List.Sort( new SerializedControlPaneComparer( ) );
		}

		/// <summary>
		/// Outside design mode every pane is kept. At design time a pane inherited from a base form
		/// is skipped while the manager is serializing, and a pane with a parent is skipped because
		/// it is written out through its parent rather than at this level.
		/// </summary>
		internal bool ShouldSerializePane( DockableControlPane pane )
		{
			if ( this.Manager == null || !this.Manager.IsDesignMode )
				return true;

			// We don't want to do this after the Manager gets serialized. In such case 
			// all the panes will get serialized regardless.
			// 
			if ( this.Manager != null && this.Manager.IsSerializing && this.Manager.IsInheritedPane( pane ) )
				return false;

			return !pane.HasParent;
		}

			#endregion Internal Methods

			#region Protected Methods

		/// <summary>
		/// Returns an array of DockableControlPanes.
		/// </summary>
		/// <returns></returns>
		protected override object[] CreateArray()
		{
			return new DockableControlPane[ this.Count ];
		}

		/// <summary>
		/// Notifies about the prop change that has occured.
		/// </summary>
		/// <param name="propChange"></param>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			// Changes from panes are forwarded upward as DockableControlPane changes, wrapping the
			// original change so listeners can see where it came from.
			if ( propChange.Source is DockableControlPane )
				this.NotifyPropChange( PropertyIds.DockableControlPane, propChange );
			
			base.OnSubObjectPropChanged( propChange );
		}


		#region InsertPane


		/// <summary>
		/// Shared by Add, AddRange and Insert. It does not fire a notification, so each caller
		/// fires its own once.
		/// </summary>
		private int InternalInsertPane( DockableControlPane pane, int index)
		{
			if ( pane == null )
				throw new ArgumentNullException( SR.GetString( "LE_V2_Exception_4" ) );

			// Adding a pane that is already present does nothing and returns its existing index,
			// so it is never subscribed twice.
			if (this.Contains(pane))
				return this.IndexOf(pane);

			// A pane already owned by a different manager cannot move into this one. This check
			// only applies when both sides have a manager.
			if ( pane.Manager != null && manager != null && pane.Manager != manager)
				throw new NotSupportedException( SR.GetString( "LE_V2_Exception_5" ) );
				
			// Out-of-range indexes are clamped to 0..Count rather than rejected. For example,
			// Insert(pane, 99) with 3 panes puts it at index 3.
			if (index > this.Count)
				index = this.Count;
			
			if (index < 0)
				index = 0;

			this.InternalInsert(index, pane);

			pane.SubObjectPropChanged += this.SubObjectPropChangeHandler;

			// Panes added before the collection has a manager are initialised later by
			// InitControl(manager).
			if ( this.manager != null )
				pane.InitControl( manager);
		
			return index;
		}

		#endregion InsertPane


		#region ISerializable

		/// <summary>
		/// Pane entries are named by their index in the list. Because of the skip below, those
		/// names can have gaps.
		/// </summary>
		[SecurityPermission(SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter)]
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "Count", this.Count );
			for ( int i = 0; i < this.Count; i++ )
			{
				DockableControlPane pane = this[i];
				// Panes with a parent are skipped here, but "Count" above still holds the full
				// count, so the stored count can be larger than the number of pane entries. The
				// constructor treats it only as a lower bound for capacity.
				if ( !pane.HasParent )
					Infragistics.Shared.Serialization.Utils.SerializeProperty( info, i.ToString( ), pane );
			}

			this.SerializeTag( info );
		}

		#endregion ISerializable
		#region OnBeforeClear
		internal event System.EventHandler	BeforeClear;

		internal void OnBeforeClear( EventArgs e )
		{
			if (this.BeforeClear != null)
				this.BeforeClear( this, e );
		}

		#endregion OnBeforeClear
		#region OnAfterClear
		internal event System.EventHandler	AfterClear;
		internal void OnAfterClear( EventArgs e )
		{
			if (this.AfterClear != null)
				this.AfterClear( this, e );
		}
		#endregion OnAfterClear
		#region IDeserializationCallback
		/// <summary>
		/// Reattaches the prop-change listener to every pane after deserialization, since the
		/// constructor added them through InternalAdd without subscribing.
		/// </summary>
		void IDeserializationCallback.OnDeserialization( object sender )
		{
			foreach ( DockableControlPane pane in this )
				pane.SubObjectPropChanged += this.SubObjectPropChangeHandler;
		}
		
		#endregion

			#endregion Protected Methods
				
		#endregion Methods

		#region SerializedControlPaneComparer Class

		private class SerializedControlPaneComparer : IComparer
		{
			#region IComparer Members

			int IComparer.Compare( object x, object y )
			{
				DockableControlPane pane1 = x as DockableControlPane;
				DockableControlPane pane2 = y as DockableControlPane;

				// Null entries sort first, so that the comparison stays consistent for Sort.
				if ( pane1 == null && pane2 == null )
					return 0;

				if ( pane1 == null )
					return -1;

				if ( pane2 == null )
					return 1;

				return pane1.SerializedControlPaneIndex.CompareTo( pane2.SerializedControlPaneIndex );
			}
			#endregion IComparer Members
		}

		#endregion SerializedControlPaneComparer Class
	}
	
	

}



namespace Infragistics.Win.UltraWinDock
{

	/// <summary>
	/// Enumerator for the <see cref="DockableControlPanesCollection"/>.
	/// </summary>
	public class DockableControlPaneEnumerator : Infragistics.Shared.DisposableObjectEnumeratorBase
	{
		#region Constructor
		/// <summary>
		/// Initializes a new <b>DockableControlPaneEnumerator</b> 
		/// </summary>
		/// <param name="collection">The collection to enumerate.</param>
		public DockableControlPaneEnumerator( DockableControlPanesCollection collection ) : base( collection )
		{
		}

		#endregion Constructor
		
		#region Base Class Overrides
		
		/// <summary>
		/// Returns the current pane.
		/// </summary>
        public new DockableControlPane Current { get { return (DockableControlPane)((System.Collections.IEnumerator)this).Current; } }
		
		#endregion Base Class Overrides
	}

	/// <summary>
	/// Enumerator for the <see cref="DockableControlPanesCollection"/>.
	/// </summary>
	public class SerializableDockableControlPaneEnumerator : IEnumerator
	{
		#region Private Vars

		private DockableControlPanesCollection	collection;
		private int								index = -1;

		#endregion Private Vars
		
		#region Constructor
		
		/// <summary>
		/// Creates a new SerializableDockableControlPaneEnumerator instance.
		/// </summary>
		/// <param name="collection">The collection to enumerate.</param>
		public SerializableDockableControlPaneEnumerator( DockableControlPanesCollection collection )
		{
			if ( collection == null )
				throw new ArgumentNullException( );

			this.collection = collection;
		}

		
		#endregion Constructor

		#region Base Class Overrides

		#region IEnumerator

		/// <summary>
		/// Advances past every pane that ShouldSerializePane rejects. Once the end is reached,
		/// index is left at the last accepted position, so calling MoveNext again keeps returning
		/// false rather than wrapping around.
		/// </summary>
		bool IEnumerator.MoveNext()
		{
			int i = this.index;
			while ( i < this.collection.Count )
			{
				i++;

				if ( i >= this.collection.Count )
					break;

				DockableControlPane pane = this.collection[i];
				if ( this.collection.ShouldSerializePane( pane ) )
					break;
			}

			if ( i < this.collection.Count )
			{
				this.index = i;
				return true;
			}
			
			return false;
		}
		/// <summary>
		/// Valid only after MoveNext has returned true. While index is -1, this[-1] is passed to
		/// GetItem.
		/// </summary>
		object IEnumerator.Current { get { return this.collection[this.index]; } }
		void IEnumerator.Reset() { this.index = -1; }

		#endregion IEnumerator

		#endregion Base Class Overrides

		#region Private Properties

		private DockableControlPane Current { get { return ( (IEnumerator)this).Current as DockableControlPane; } }
		
		#endregion Private Properties
	}
}
