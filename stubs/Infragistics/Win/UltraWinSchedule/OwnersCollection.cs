// Stand-in for the missing rest of the control library: the owners of a calendar info.
using System;
using System.Collections;
using System.Collections.Generic;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The owners of a calendar info, by key; UnassignedOwner stands for activities of no owner.</summary>
	[Serializable]
	public class OwnersCollection : KeyedSubObjectsCollectionBase, IEnumerable<Owner>
	{
		private UltraCalendarInfo calendarInfo;
		private Owner unassignedOwner;
		private int version;
		private int versionOwnerVisibility;

		internal OwnersCollection( UltraCalendarInfo calendarInfo )
		{
			this.calendarInfo = calendarInfo;
		}

		/// <summary>The calendar info.</summary>
		public UltraCalendarInfo CalendarInfo
		{
			get { return this.calendarInfo; }
		}

		/// <summary>The owner of the activities that belong to no owner.</summary>
		public Owner UnassignedOwner
		{
			get
			{
				if ( this.unassignedOwner == null )
				{
					this.unassignedOwner = Owner.CreateUnassigned( this.calendarInfo );
					this.unassignedOwner.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				return this.unassignedOwner;
			}
		}

		/// <summary>Changes each time an owner is added, removed or moved.</summary>
		public int Version
		{
			get { return this.version; }
		}

		/// <summary>Changes each time an owner is shown or hidden.</summary>
		public int VersionOwnerVisibility
		{
			get { return this.versionOwnerVisibility; }
		}

		/// <summary>The owner at the index.</summary>
		public Owner this[ int index ]
		{
			get { return (Owner)this.GetItem( index ); }
		}

		/// <summary>The owner with the key.</summary>
		public Owner this[ string key ]
		{
			get
			{
				Owner owner = (Owner)this.GetItem( key );
				if ( owner == null )
					throw new ArgumentException( "No owner has the key " + key, "key" );
				return owner;
			}
		}

		/// <summary>The owners as an array.</summary>
		public override object[] All
		{
			get
			{
				Owner[] all = new Owner[ this.Count ];
				this.List.CopyTo( all, 0 );
				return all;
			}
			set { base.All = value; }
		}

		/// <summary>Adds an owner with a key.</summary>
		/// <summary>At design time, gives an empty collection two sample owners to show.</summary>
		internal void InitializeDesignTimeSampleOwners()
		{
			if ( this.Count > 0 )
				return;
			this.Add( "SampleOwner1", "Owner 1" );
			this.Add( "SampleOwner2", "Owner 2" );
		}

		public Owner Add( string key )
		{
			return this.Add( key, key );
		}

		/// <summary>Adds an owner with a key and a name.</summary>
		public Owner Add( string key, string name )
		{
			Owner owner = new Owner( key, name );
			this.Add( owner );
			return owner;
		}

		/// <summary>Adds an owner.</summary>
		public Owner Add( Owner owner )
		{
			if ( owner == null )
				throw new ArgumentNullException( "owner" );
			this.InternalAdd( owner );
			owner.InitCalendarInfo( this.calendarInfo );
			this.Changed();
			return owner;
		}

		/// <summary>Removes an owner; its appointments go with it.</summary>
		public void Remove( Owner owner )
		{
			if ( owner == null || !this.Contains( owner ) )
				return;
			if ( this.calendarInfo != null )
				this.calendarInfo.Appointments.RemoveAllAppointmentsForOwnerInternal( owner );
			this.InternalRemove( owner );
			this.Changed();
		}

		/// <summary>Removes the owner at the index.</summary>
		public void RemoveAt( int index )
		{
			this.Remove( this[ index ] );
		}

		/// <summary>Removes all owners.</summary>
		public void Clear()
		{
			for ( int i = this.Count - 1; i >= 0; i-- )
				this.Remove( this[ i ] );
		}

		/// <summary>Swaps the places of two owners.</summary>
		public void SwapOwners( Owner first, Owner second )
		{
			int a = this.IndexOf( first );
			int b = this.IndexOf( second );
			if ( a < 0 || b < 0 || a == b )
				return;
			this.List[ a ] = second;
			this.List[ b ] = first;
			this.Changed();
		}

		/// <summary>The owner with the key, else the first with the name, else null.</summary>
		public Owner FindOwner( string key, string name )
		{
			if ( !string.IsNullOrEmpty( key ) && this.Exists( key ) )
				return this[ key ];
			for ( int i = 0; i < this.Count; i++ )
				if ( string.Equals( this[ i ].Name, name, StringComparison.CurrentCultureIgnoreCase ) )
					return this[ i ];
			return null;
		}

		/// <summary>The first owner, or null.</summary>
		public Owner First
		{
			get { return this.Count > 0 ? this[ 0 ] : null; }
		}

		private void Changed()
		{
			this.version++;
			this.NotifyPropChange( PropertyIds.Owners );
		}

		/// <summary>Relays an owner's change.</summary>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			if ( propChange.PropId is PropertyIds && (PropertyIds)propChange.PropId == PropertyIds.Visible )
				this.versionOwnerVisibility++;
			this.NotifyPropChange( PropertyIds.Owner, propChange );
		}

		/// <summary>Returns a typed enumerator over the owners.</summary>
		public new OwnerEnumerator GetEnumerator()
		{
			return new OwnerEnumerator( this );
		}

		/// <summary>Typed enumerator over the owners of the collection.</summary>
		public class OwnerEnumerator : IEnumerator<Owner>
		{
			private readonly IEnumerator<Owner> inner;

			/// <summary>Enumerates a snapshot of the collection.</summary>
			public OwnerEnumerator( OwnersCollection collection )
			{
				this.inner = ( (IEnumerable<Owner>)collection ).GetEnumerator();
			}

			/// <summary>The current owner.</summary>
			public Owner Current { get { return this.inner.Current; } }

			object System.Collections.IEnumerator.Current { get { return this.inner.Current; } }

			/// <summary>Moves to the next owner.</summary>
			public bool MoveNext() { return this.inner.MoveNext(); }

			/// <summary>Starts over.</summary>
			public void Reset() { this.inner.Reset(); }

			/// <summary>Releases the enumerator.</summary>
			public void Dispose() { this.inner.Dispose(); }
		}

		IEnumerator<Owner> IEnumerable<Owner>.GetEnumerator()
		{
			foreach ( Owner owner in this.List.ToArray() )
				yield return owner;
		}
	}
}
