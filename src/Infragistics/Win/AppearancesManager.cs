using System;
using System.Security.Permissions;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using SysRes = System.Runtime.Serialization;

namespace Infragistics.Win
{
	/// <summary>
	/// Class to vend and manage Appearance properties.
	/// </summary>
	[Serializable()]
	public class AppearancesManager : SubObjectBase, System.Runtime.Serialization.ISerializable, SysRes.IDeserializationCallback, IDisposable
	{
		/// <summary>
		/// Holder slots match appearancePropIds by index. A slot stays null until that appearance
		/// is first read or set.
		/// </summary>
		private AppearanceHolder[] appearanceHolders;
		private Enum[] appearancePropIds;
		private AppearancesCollection appearances;

		/// <summary>
		/// Instantiates the AppearancesManager
		/// </summary>
		/// <param name="appearancePropertyIds">Array of enums which define each appearance property</param>
		/// <exception cref="ArgumentNullException">An ArgumentNullException is thrown if argument appearancePropertyIds is null.</exception>
		public AppearancesManager( Enum[] appearancePropertyIds ) : this( null, appearancePropertyIds )
		{
		}

		/// <summary>
		/// Instantiates the AppearancesManager
		/// </summary>
		/// <param name="collection">The AppearancesCollection where appearances get their definitions from</param> 
		/// <param name="appearancePropertyIds">Array of enums which define each appearance property</param>
		/// <exception cref="ArgumentNullException">An ArgumentNullException is thrown if argument appearancePropertyIds is null.</exception>
		public AppearancesManager( AppearancesCollection collection, Enum[] appearancePropertyIds )
		{
			if ( null == appearancePropertyIds )
				throw new ArgumentNullException( "appearancePropertyIds" );

			appearances = collection;
			appearancePropIds = appearancePropertyIds;

			// Setting the length of the array is analogous to calling
			// Initialize()
			//
			appearanceHolders = new AppearanceHolder[ appearancePropertyIds.Length ];
		}

		#region Serialization

		/// <summary>
		/// Constructor needed to support deserialization
		/// </summary>
		protected AppearancesManager( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context )
		{
			// The holder entries depend on "Count" coming first, because this array sets the valid
			// index range. GetObjectData writes "Count" before any holder.
			this.appearanceHolders = new AppearanceHolder[ 0 ];

			System.Runtime.Serialization.SerializationInfoEnumerator eEnum = info.GetEnumerator();
			
			while  ( eEnum.MoveNext( ) )
			{
				SysRes.SerializationEntry entry = eEnum.Current;
				if ( entry.ObjectType == typeof( AppearanceHolder ) )
				{
					// The entry name is the slot index written by GetObjectData. An index outside
					// the array is dropped.
					int index = int.Parse( entry.Name );
					AppearanceHolder holder = (AppearanceHolder)Utils.DeserializeProperty( entry, typeof( AppearanceHolder ), null );
					if ( null != holder && index >= 0 && index < this.appearanceHolders.Length )
						this.appearanceHolders[ index ] = holder;
				}
				else if ( entry.Name == "Count" )
				{
					int count = (int)Utils.DeserializeProperty( entry, typeof( int ), 0 );
					this.appearanceHolders = new AppearanceHolder[ count ];
				}
			}
		}
		/// <summary>
		/// Provides a GetObjectData method, which populates a provided SerializationInfo instance, called by the .NET serialization API.
		/// </summary>
		[SecurityPermission(SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter)]
		void SysRes.ISerializable.GetObjectData( SysRes.SerializationInfo info, SysRes.StreamingContext context )
		{
			// Save the number of property ids in the list
			Utils.SerializeProperty( info, "Count", this.appearanceHolders.Length );

			// Save each serializable appearance
			//
			for ( int i = 0; i < this.appearanceHolders.Length; i++ )
			{
				// Slots with nothing worth saving are skipped and come back as null.
				if ( ShouldSerializeAppearance( i ) )
					Utils.SerializeProperty( info, i.ToString(), this.appearanceHolders[ i ] );
			}
		}

		/// <summary>
		/// Allocates the property id array and hooks up to the deserialized appearance holders.
		/// </summary>
		/// <param name="sender">The object that initiated the callback.</param>
		void SysRes.IDeserializationCallback.OnDeserialization( object sender )
		{
			// Property ids are not serialized, so this array holds only nulls until Initialize
			// supplies real ids.
			this.appearancePropIds = new Enum[ this.appearanceHolders.Length ];

			// Initialize tracking all sub object changes for each one of them
			//
			for ( int i = 0; i < this.appearanceHolders.Length; i++ )
			{
				if ( this.appearanceHolders[ i ] != null )
				{
					// The holders' Collection is not restored here; it is applied through
					// Appearances or Initialize.
					this.appearanceHolders[ i ].SubObjectPropChanged += base.SubObjectPropChangeHandler;
				}
			}
		}

		#endregion // Serialization

		/// <summary>
		/// The AppearancesCollection that is used to resolve ids in
		/// all the appearance holders
		/// </summary>
		public AppearancesCollection Appearances 
		{
			get { return this.appearances; }
			set 
			{
				// Assigning the same collection again does not walk the holders.
				if ( value != this.appearances )
				{
					this.appearances = value;

					// update the collection property on all the
					// appearance holders
					//
					for ( int i=0; i < this.appearanceHolders.Length; i++ )
					{
						if ( this.appearanceHolders[ i ] != null )
							this.appearanceHolders[ i ].Collection = value;
					}
				}
			}
		}
		
		/// <summary>
		/// Returns the Appearance instance specified by index
		/// </summary>
		/// <param name="index">Index of the appearance</param>
		/// <returns>An Appearance instance</returns>
		public AppearanceBase GetAppearance( int index )
		{
			// Allocates the holder, and through its getter the appearance, so this never returns
			// null. An out-of-range index throws.
			if ( null == this.appearanceHolders[ index ] )
			{
				this.appearanceHolders[ index ] = new AppearanceHolder();
				this.appearanceHolders[ index ].SubObjectPropChanged += base.SubObjectPropChangeHandler;
				this.appearanceHolders[ index ].Collection = this.Appearances;
			}

			return this.appearanceHolders[ index ].Appearance;
		}

		/// <summary>
		/// Whether the specified appearance index has an Appearance
		/// </summary>
		/// <param name="index">Index of the appearance</param>
		/// <returns>True if the appearance was allocated.</returns>
		public bool HasAppearance( int index )
		{
			// This check never allocates a holder or an appearance.
			if ( null != this.appearanceHolders &&
				null != this.appearanceHolders[ index ] &&
				this.appearanceHolders[ index ].HasAppearance )
				return true;

			return false;
		}

		/// <summary>
		/// Initializes the appearance array
		/// </summary>
		/// <param name="collection">AppearancesCollection</param>
		/// <param name="propertyIds">Array of enums that define each appearance entry</param>
		public void Initialize ( AppearancesCollection collection, Enum[] propertyIds )
		{
			if ( null == propertyIds )
				throw new ArgumentNullException( "propertyIds" );

			this.appearancePropIds = propertyIds;

			// If the number of entries is different, allocate a new array and copy
			// the existing entries.
			//
			if ( propertyIds.Length != this.appearanceHolders.Length )
			{
				// Resizing keeps the first min(new, old) slots. With 5 holders and 3 ids, slots 0
				// to 2 are kept and slots 3 and 4 are unhooked and dropped without being disposed.
				AppearanceHolder[] tmp = this.appearanceHolders;
				this.appearanceHolders = new AppearanceHolder[ propertyIds.Length ];
				int len = Math.Min( propertyIds.Length, tmp.Length );

				for ( int i = 0; i < len; i++ )
				{
					this.appearanceHolders[ i ] = tmp[ i ];
				}
				// Unhook from prop changes for unused appearance lists
				//
				for ( int i = len; i < tmp.Length; i++ )
				{
					if ( null != tmp[ i ] )
						tmp[ i ].SubObjectPropChanged -= base.SubObjectPropChangeHandler;
				}
			}

			// Set the collection last so appearance holders have the right number of 'things'
			// allocated when they set themselves
			//
			this.Appearances = collection;
		}
		
		/// <summary>
		/// Resets all of the appearances
		/// </summary>
		public void Reset()
		{
			for ( int i=0; i < this.appearanceHolders.Length; i++ ) 
				this.ResetAppearance(i);
		}

		/// <summary>
		/// Resets the object Appearance
		/// </summary>
		public void ResetAppearance( int index ) 
		{
			// An empty slot gives no reset and no change notice.
			if ( false == this.HasAppearance( index ) )
				return;
			
			if ( null != this.appearanceHolders[ index ] )
			{
				this.appearanceHolders[ index ].Reset();

				this.NotifyPropChange( this.appearancePropIds[ index ] );
			}
		}

		/// <summary>
		/// Appends the Appearance specified by index to the active appearances
		/// </summary>
		/// <param name="index">The AppearanceManager index of the appearance to use.</param>
		/// <param name="appearanceData">Reference to the AppearanceDatastructure in the Control</param>
		/// <param name="requestedPropFlags">Reference to the AppearancePropFlags in the Control</param>
		public void MergeAppearance( int index, 
			ref AppearanceData appearanceData, 
			ref AppearancePropFlags requestedPropFlags )
		{
			Infragistics.Win.AppearanceBase appearance =
				this.GetAppearanceIfAllocated( index );

			if ( null != appearance )
				appearance.MergeData( ref appearanceData, ref requestedPropFlags  );
		}

		/// <summary>
		/// Sets the Appearance specified by index
		/// </summary>
		/// <param name="index">Index of the appearance</param>
		/// <param name="appearance">The appearance to set</param>
		public void SetAppearance(int index, AppearanceBase appearance)
		{
			if ( this.appearanceHolders[index] == null )
			{
				this.appearanceHolders[index] = new AppearanceHolder();
				this.appearanceHolders[index].SubObjectPropChanged += base.SubObjectPropChangeHandler;
			}

			// Reading the holder's Appearance here allocates an appearance when the holder is
			// empty.
			if ( ( null != appearance && false == this.appearanceHolders[index].HasAppearance )
				|| appearance != this.appearanceHolders[index].Appearance )
			{
				// The collection is set before the assignment so the setter can recognize
				// collection members and store only their id.
				this.appearanceHolders[ index ].Collection = this.Appearances;
				
				// If it isn't resolvable use it
				//
				this.appearanceHolders[ index ].Appearance = appearance;

				this.NotifyPropChange( this.appearancePropIds[ index ], (PropChangeInfo)null );
			}
		}

		/// <summary>
		/// Returns true if any of the appearances should be serialized.
		/// </summary>
		/// <returns>True if any appearance should be serialized.</returns>
		public bool ShouldSerialize()
		{ 
			for ( int i = 0; i < this.appearanceHolders.Length; i++ )
			{
				if ( this.ShouldSerializeAppearance( i ) )
					return true;
			}

			return false; 
		}
		
		/// <summary>
		/// Returns true if the appearance at the specified index should be serialized.
		/// </summary>
		/// <param name="index">Index of the appearance</param>
		/// <returns>True if the appearance should be serialized.</returns>
		public bool ShouldSerializeAppearance( int index )
		{
			// HasAppearance is checked first so that GetAppearance does not allocate empty slots.
			return this.HasAppearance( index ) && this.GetAppearance( index ).ShouldSerialize(); 
		}

		private AppearanceBase GetAppearanceIfAllocated( int index )
		{
			if ( null != this.appearanceHolders )
			{
				// The index is not range-checked, so an out-of-range value throws.
				AppearanceHolder appearanceHolder = this.appearanceHolders[ index ];

				if ( null != appearanceHolder && appearanceHolder.HasAppearance )
					return appearanceHolder.Appearance;
			}

			return null;
		}

		/// <summary>
		/// Overridden. Called from IDisposable::Dispose and dispose the property objects.
		/// </summary>
		protected override void OnDispose()
		{
			if ( null != this.appearanceHolders )
			{
				for ( int i = 0; i < this.appearanceHolders.Length; i++ ) 
				{
					if ( null != this.appearanceHolders[ i ] )
					{
						this.appearanceHolders[ i ].SubObjectPropChanged -= base.SubObjectPropChangeHandler;
						// Reset clears the holder's appearance, so the Dispose that follows finds
						// no appearance and disposes none.
						this.appearanceHolders[ i ].Reset( );
						this.appearanceHolders[ i ].Dispose( );
						this.appearanceHolders[ i ] = null;
					}
				}
			}

			base.OnDispose( );
		}

		/// <summary>
		/// Overriden. Called when sub-object's property changes.
		/// </summary>
		/// <param name="propChange"></param>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			int index = -1;

			// Maps the changed appearance back to its slot. This may resolve id-based holders
			// while checking them.
			for ( int i = 0; i < this.appearanceHolders.Length; i++ )
			{
				if ( this.HasAppearance( i ) && this.GetAppearance( i ).Equals( propChange.Source ) )
				{
					index = i;
					break;
				}
			}
			
			// An unmatched source (index -1) is forwarded without a property id.
			if ( index >= 0 && null != this.appearancePropIds )
				this.NotifyPropChange( this.appearancePropIds[ index ], propChange );
			else
				this.NotifyPropChange( propChange );
		}

		#region Dispose

		/// <summary>
		/// Releases resources used by the component.
		/// </summary>
		public void Dispose()
		{
			System.GC.SuppressFinalize( this );

			this.OnDispose( );
		}

		#region Finalizer

		/// <summary>
		/// Destroys an instance of AppearancesManager.
		/// </summary>
		~AppearancesManager()
		{
			// Runs the same OnDispose cleanup as an explicit Dispose.
			this.Dispose( );
		}

		#endregion Finalizer

		#endregion Dispose
	}
}
