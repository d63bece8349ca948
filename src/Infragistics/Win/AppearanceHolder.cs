using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Security.Permissions;

using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win
{	
	/// <summary>
	/// A class used for holding an Appearance or an appearance from an <see cref="AppearancesCollection"/>.
	/// </summary>
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class AppearanceHolder : System.Runtime.Serialization.ISerializable, IDeserializationCallback, IDisposable
	{		
		#region Private variables

		// The collection that is used to resolve ids
		private AppearancesCollection collection;

		// flag to say if we created the appearance
		//
		private bool appearanceCreated = false;

		// The appearance instance
		//
		private AppearanceBase appearance = null;

		// The linked appearance that this AppearanceData instance
		// is creating a link to
		//
		private LinkedAppearance linkedAppearance = null;

		// the id of the Appearance in the collection that this AppearanceData instance
		// is creating a link to
		//
		private int internalId = 0;

		// member to hold reference to the SubObjectPropChanged delegate
		//
		private SubObjectPropChangeEventHandler propChangedDelegate = null;

		// This handler is used to track prop changes on owned appearances
		//
		private Infragistics.Shared.SubObjectPropChangeEventHandler subObjectPropChangeHandler = null;

		#endregion //Private variables

		#region Constructor

		/// <summary>
		/// Starts empty; the Appearance getter creates or resolves an appearance the first time it
		/// is read.
		/// </summary>
		public AppearanceHolder() 
		{
		}

		#endregion Constructor

		#region SubObjectPropChangedhandler

		/// <summary>
		/// Event that is called whenever <b>any</b> associated 
		/// <see cref="Infragistics.Win.AppearanceBase"/> instance is changed and 
		/// when properties of nested subobjects change.
		/// </summary>
		[Browsable(false)]
		public event SubObjectPropChangeEventHandler SubObjectPropChanged
		{
			// The first subscriber is stored directly and later ones are combined into the same
			// multicast delegate.
			add { if ( null == this.propChangedDelegate ) this.propChangedDelegate = value; else  this.propChangedDelegate += value; } 
			remove { if ( null != this.propChangedDelegate ) this.propChangedDelegate -= value; } 
		}

		/// <summary>
		/// The event handler for the SubObjectPropChanged event. Do not allocate this
		/// property's value manually. It gets lazy-allocated when the first listener is 
		/// hooked up to the SubObjectPropChanged event. Once the handler is allocated,
		/// the class starts tracking the changes the Appearance and its sub-objects.
		/// </summary>
		protected SubObjectPropChangeEventHandler SubObjectPropChangeHandler
		{
			get
			{
				// Cached so that every += and -= in this class uses the same delegate, bound to
				// this holder's OnSubObjectPropChanged.
				if ( null == this.subObjectPropChangeHandler )
					this.subObjectPropChangeHandler = new SubObjectPropChangeEventHandler( this.OnSubObjectPropChanged );

				return this.subObjectPropChangeHandler;
			}
		}

		/// <summary>
		/// This methods notifies via the SubObjectPropChanged event.
		/// </summary>
		/// <param name="propChange"></param>
		protected void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			if ( null != this.propChangedDelegate )
				this.propChangedDelegate( propChange );
		}

		#endregion // SubObjectPropChangedhandler

		/// <summary>
		/// The AppearancesCollection that is used to resolve ids in
		/// this AppearanceHolder instance
		/// </summary>
		public AppearancesCollection Collection { get { return this.collection; } set { this.collection = value; } }

		#region RootAppearance

		/// <summary>
		/// A snap shot of what the appearance really is if it is a
		/// LinkedApperance
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public AppearanceBase RootAppearance
		{
			get
			{
				// A LinkedAppearance is unwrapped to the appearance it points to; any other
				// appearance is returned as is.
				if ( this.Appearance is LinkedAppearance )
					return  ( (LinkedAppearance)this.Appearance ).RootAppearance;
				
				return this.Appearance;
			}
		}
		#endregion //RootAppearance

		#region AppearanceData

		/// <summary>
		/// Gets or sets the appearance.
		/// </summary>
		public AppearanceBase Appearance
		{
			// Resolution order is the held instance, then the id in Collection, then a clone of
			// the linked appearance's root, then a new Appearance. The getter never returns null,
			// and reading it allocates, so use HasAppearance to test without allocating.
			get 
			{
				if (this.appearance != null)
					return this.appearance;

				// An id of 0 means no id. An id that can't be found, or has no Collection to look
				// in, falls through to the later steps.
				if ((this.internalId != 0) && this.collection != null)
				{
					Appearance appearance = this.collection.GetAppearanceFromInternalID(this.internalId);
					if (appearance != null)
					{
						// The collection entry is wrapped rather than held directly, and the flag
						// marks the wrapper as created here so Dispose disposes the wrapper and
						// not the collection's appearance.
						this.appearance = new LinkedAppearance( this.internalId );
						this.appearanceCreated = true;
						((LinkedAppearance)this.appearance).Initialize(appearance);
						this.appearance.SubObjectPropChanged += SubObjectPropChangeHandler;
					    this.appearance.Holder = this;
					}
				}

				// Only reached when the id could not be resolved. The copy then holds the linked
				// root's data, with no live link.
				if ( this.appearance == null && null != this.linkedAppearance )
				{
					// Set our appearance to a newly populated copy of the actual data
					//
					this.appearance = this.linkedAppearance.RootAppearance.Clone() as AppearanceBase;
					this.appearanceCreated = true;
					this.appearance.SubObjectPropChanged += SubObjectPropChangeHandler;
					this.appearance.Holder = this;
				}

				if (this.appearance == null)
				{
					this.appearance = new Appearance();
					this.appearanceCreated = true;

					this.appearance.SubObjectPropChanged += SubObjectPropChangeHandler;

					this.appearance.Holder = this;
				}

				return this.appearance;
			}

			set
			{
				// Reset first, so the previous appearance is unhooked and any old id or link is
				// cleared before the new value is stored.
				this.Reset();

				if ( value is LinkedAppearance )
				{
					// A link with id 0 can't be resolved again later, so a copy of its root is
					// kept instead.
					if ( value.InternalID == 0 )
					{
						// Set our appearance to a newly populated copy of the root appearance
						//
						this.appearance = ( (LinkedAppearance)value ).RootAppearance.Clone() as AppearanceBase;
						this.appearance.SubObjectPropChanged += SubObjectPropChangeHandler;
						// An appearance that already has a Holder keeps it; this holder only
						// claims appearances that have none.
						if ( null == this.appearance.Holder )
							this.appearance.Holder = this;
					}
					else
					{
						// Track internalIds
						this.internalId = value.InternalID;
						// Only the id and link are kept; the getter builds the wrapper the first
						// time it is read.
						this.linkedAppearance = value as LinkedAppearance;
					}	
				}
					// If the value has an Appearances and this Appearance
					// should be tracked, just reference it
				else if ( value != null && value.InternalID != 0 
					&& this.Collection != null && this.Collection.Contains(value) )
				{
					// An appearance from the bound collection is kept by id only. The getter later
					// wraps it in a LinkedAppearance instead of holding the shared instance.
					this.internalId = value.InternalID;
				}
				else
				{
					// A null value leaves the holder empty, so HasAppearance becomes false.
					this.appearance = value;
					
					if (this.appearance != null)
					{
						// Hook up to prop chages so we can notify
						//
						this.appearance.SubObjectPropChanged += SubObjectPropChangeHandler;
						if ( null == this.appearance.Holder )
							this.appearance.Holder = this;
					}
				}
			}
		}
		
		/// <summary>
		/// Returns true if this AppearaceData instance has an Appearance.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable(false)]
		public bool HasAppearance 
		{
			get 
			{
				if ( null != this.appearance )
					return true;

				// An unresolved id counts as an appearance, so this check never allocates.
				return this.internalId != 0;
			}
		}
	
		#region Clone
		/// <summary>
		/// Creates a copy of this AppearancesData
		/// </summary>
		/// <returns>A new instance with the same <i>Appearance</i> as this instance</returns>
		public AppearanceHolder Clone()
		{
			AppearanceHolder data = null;
			// MemberwiseClone copies every field, including the id, Collection, link and created
			// flag. The handlers are cleared so the copy does not raise events to the original's
			// subscribers.
			data = (AppearanceHolder)this.MemberwiseClone();
			data.subObjectPropChangeHandler = null;
			data.propChangedDelegate = null;

			if ( null != this.appearance )
			{
				// Don't clone appearances who's collection
				// we are directly.
				//
				if ( null == this.collection || !this.collection.Contains(this.appearance) )
				{
					// The setter resets the copy, which clears the copied id and link. The
					// original's hook and Holder stay in place because the copy's handler is a
					// different delegate. Holder is assigned explicitly afterwards because the
					// setter keeps an existing Holder.
					data.Appearance = (AppearanceBase)this.appearance.Clone();
					data.Appearance.Holder = data;
				}
				else
					data.appearance = null;	
			}
			return data;
		}
		#endregion //Clone

		#endregion AppearanceData

		#region ShouldSerialize & Reset

		/// <summary>
		/// Returns true if the AppearanceData should be serialized.
		/// </summary>
		/// <returns>Returns true if the AppearanceData should be serialized.</returns>
		public bool ShouldSerialize()
		{
			if ( false == this.HasAppearance )
				return false;

			// If we have an internalID return true since the Appearance
			// will be resolved at load time
			//
			if ( internalId != 0 )
				return true;

			// Here the id is 0 and HasAppearance is true, so a held instance exists and the getter
			// does not allocate a default.
			return this.Appearance.ShouldSerialize() ;
		}

		/// <summary>
		/// Resets the Appearance
		/// </summary>
		public void Reset() 
		{
			if ( null != this.appearance )
			{
				// Holder is cleared only when this holder owns the appearance, which leaves an
				// appearance claimed by another holder untouched.
				if ( this.appearance.Holder == this )
					this.appearance.Holder = null;

				this.appearance.SubObjectPropChanged -= SubObjectPropChangeHandler;

				this.appearance = null;
			}

			this.linkedAppearance = null;
			this.internalId = 0;
			this.appearanceCreated = false;
		}
		#endregion ShouldSerialize & Reset

		#region Serialization

		// Private constructor for serialization
		//
		/// <summary>
		/// Constructor needed to support deserialization
		/// </summary>
		/// <param name="info">The SerializationInfo.</param>
		/// <param name="context">A StreamingContext that contains the source and destination of the serialized stream associated with the SerializationInfo.</param>
		protected AppearanceHolder( SerializationInfo info, StreamingContext context ) 
		{
			// Only "Id" and "Appearance" entries are read, and others are ignored. Collection is
			// not restored, so an id stays unresolved until Collection is set. The change handler
			// is hooked later in OnDeserialization.
			SerializationInfoEnumerator e = info.GetEnumerator( );

			while ( e.MoveNext() )
			{
				SerializationEntry entry = e.Current;

				switch ( entry.Name )
				{
					case "Id" :
						this.internalId = (int)Utils.DeserializeProperty( entry, typeof( int ), this.internalId );
						break;

					case "Appearance" :
						this.appearance = (Appearance)Utils.DeserializeProperty( entry, typeof( Appearance ), this.appearance );
						break;
				}
			}
		}

		/// <summary>
		/// Provides a GetObjectData method, which populates a provided SerializationInfo instance, called by the .NET serialization API.
		/// </summary>
		[SecurityPermission(SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter)]
		void System.Runtime.Serialization.ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			if ( null != this.appearance )
			{
				// If this is an id based entry or we are here with some appearances
				// that are not owned by us, then either save the appearance id or
				// the actual appearance accordingly.
				// 
				if ( 0 != this.appearance.InternalID
					&& null != this.Collection
					&& this.Collection.Contains( this.appearance ) )
					info.AddValue( "Id", this.appearance.InternalID );
				else
				{
					// If this is a LinkedAppearance serialize the root version
					//
					AppearanceBase localAppearance = this.appearance is LinkedAppearance ? ((LinkedAppearance)this.appearance).RootAppearance
						: this.appearance;

					info.AddValue( "Appearance", localAppearance );
				}
				return;
			}

			// If we have an internalId and no appearance then serialize
			// just the down level id.
			//
			if ( this.internalId != 0 )
				info.AddValue( "Id", this.internalId );

		}		

		/// <summary>
		/// Initializes this instance based on a 'source' instance
		/// </summary>
		/// <param name="source">source instance</param>
		/// <remarks>
		/// <p class="body">This implementation allows XmlSerialization to populate this instance without serializing the
		/// collection. If we have a ID in the nested Appearance we need to just set the ID value, since we can't resolve
		/// the Collection at deserialization time. IF we don't, then we will actually replace the actual instance from the
		/// collection with a clone, which is not correct since we should actually be pointing to an instance in the
		/// Appearances collection.
		/// </p>
		/// </remarks>
		public void InitializeFrom(AppearanceHolder source)
		{
			// Collection is not copied from the source, so a copied id resolves only once
			// Collection is set here.
			this.Reset();

			// If the source AppearanceHolder has a normal Appearance, we should just clone it. Otherwise, if it is from
			// a collection, just take the ID.
			if (source.appearance != null && source.appearance is Appearance && ((Appearance)source.appearance).Collection == null)
			{
				if (this.appearance != null)
				{
					this.appearance.SubObjectPropChanged -= SubObjectPropChangeHandler;
				}

				// The clone is hooked for change notices, but its Holder is not assigned here.
				this.appearance = source.appearance.Clone() as Appearance;
				this.appearance.SubObjectPropChanged += SubObjectPropChangeHandler;
			}
			else
			{
				this.internalId = source.internalId;
			}
		}

		#region IDeserializationCallback Members

		void IDeserializationCallback.OnDeserialization(System.Object sender)
		{
			// Hooked only after the whole graph is deserialized, when the appearance is complete.
			if ( null != this.appearance )
				this.appearance.SubObjectPropChanged += this.SubObjectPropChangeHandler;
		}

		#endregion

		#endregion Serialization

		#region Dispose

		#region Finalizer

		/// <summary>
		/// Finalizer
		/// </summary>
		~AppearanceHolder()
		{
			this.Dispose( );
		}

		#endregion Finalizer

		#region Dispose
		/// <summary>
		/// Releases resources used by the component.
		/// </summary>
		public void Dispose()
		{
			// Dispose can also run from the finalizer; after an explicit call, finalization is
			// skipped.
			System.GC.SuppressFinalize(this);

			if ( null != this.appearance )
			{
				this.appearance.Holder = null;
				this.appearance.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

				// Only appearances created by the getter are disposed. Instances passed to the
				// setter belong to the caller.
				if ( this.appearanceCreated )
					this.appearance.Dispose( );

				this.appearance = null;
			}

			// The id is kept, so HasAppearance can still report true after Dispose.
			this.collection = null;
			this.linkedAppearance = null;
		}
		#endregion Dispose

		#endregion Dispose
	}
}
