using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Security.Permissions;

using Infragistics.Shared.Serialization;
using Infragistics.Shared;

namespace Infragistics.Win.Misc
{
	#region UltraNavigationBarPreviousLocationsSettings Class

	/// <summary>
	/// Object that stores information that is used to to configure the
	/// <see cref="UltraNavigationBar"/> object's display of previously visited <see cref="Group"/>s and <see cref="Item"/>s in a drop-down list and from a drop-down button.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Serializable()]
	[LocalizedDescription("UltraNavigationBarPreviousLocationsSettings_ClassDescription")]
	[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible", Justification = "NavigationBarPreviousLocations is a hierarchical data structure")]
	public class UltraNavigationBarPreviousLocationsSettings : ButtonAppearancesBase, ISerializable
	{

        #region Private Variables

        internal const bool defaultDropDownButtonVisible = true;
        private DefaultableBoolean dropDownButtonVisible;
        internal const int defaultMaximumDropDownItems = 14;
		private int maximumDropDownItems = defaultMaximumDropDownItems;
		internal const int defaultMaximumItems = 25;
		private int maximumItems = defaultMaximumItems;
		/// <summary>
		/// The default tooltip comes from a localized resource and is read once, when the type is
		/// initialized. Persistence and reset compare against this value.
		/// </summary>
		internal static readonly String defaultDropDownButtonToolTipText = SR.GetString("UltraNavigationBar_PreviousLocationsDropDownButtonToolTipText");
		private string dropDownButtonToolTipText = defaultDropDownButtonToolTipText;

        #endregion	// Private Variables

        #region Constructor

        /// <summary>
        /// The owner is passed to the base class, which uses it for change notifications and for
        /// reaching the control.
        /// </summary>
        internal UltraNavigationBarPreviousLocationsSettings(UltraWinNavigationBar.ISubObjectOwner owner) : base(owner)
		{
		}

		#endregion	// Constructor

		#region Base class overrides
		
		/// <summary>
		/// This maps the base class's button appearance slot to the bar's DropDownButtonAppearance
		/// property id used in its notifications.
		/// </summary>
		internal override NavigationBarPropertyIds AppearancePropId
		{
			get { return NavigationBarPropertyIds.DropDownButtonAppearance; }
		}

		/// <summary>
		/// This maps the base hot-track slot to DropDownButtonHotTrackAppearance.
		/// </summary>
		internal override NavigationBarPropertyIds HotTrackAppearancePropId
		{
			get { return NavigationBarPropertyIds.DropDownButtonHotTrackAppearance; }
		}

		/// <summary>
		/// This maps the base pressed slot to DropDownButtonPressedAppearance.
		/// </summary>
		internal override NavigationBarPropertyIds PressedAppearancePropId
		{
			get { return NavigationBarPropertyIds.DropDownButtonPressedAppearance; }
		}
		#endregion // Base class overrides

		#region DropDownButtonVisible
		/// <summary>
		/// Returns or sets whether the drop-down button that provides access to previously visited locations is visible.
		/// </summary>
		/// <remarks>
		/// <para class="body">The <see cref="UltraNavigationBarPreviousLocationsSettings.DropDownButtonVisible"/> property determines whether the drop-down button that provides access to previously visited locations is displayed.</para>
		/// </remarks>
        [LocalizedDescription("UltraNavigationBarPreviousLocationsSettings_P_DropDownButtonVisible")]
		[LocalizedCategory("LC_PreviousLocations")]
		public DefaultableBoolean DropDownButtonVisible
		{
			get { return this.dropDownButtonVisible; }
			set
			{
				// Setting the same value again raises no change notification. The same applies to
				// the other setters in this class.
				if (value != this.dropDownButtonVisible)
				{
					this.dropDownButtonVisible = value;
					
					this.NotifyPropChange(NavigationBarPropertyIds.DropDownButtonVisible);
				}
			}
		}

		/// <summary>
		/// Determines whether the DropDownButtonVisible property should be persisted.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeDropDownButtonVisible()
		{
			// Default is the unset state. DropDownButtonVisibleResolved treats it as visible, so
			// only True or False is persisted.
			return this.dropDownButtonVisible != DefaultableBoolean.Default;
		}

		/// <summary>
		/// Resets the DropDownButtonVisible to its default (unset) value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDropDownButtonVisible()
		{
			this.DropDownButtonVisible = DefaultableBoolean.Default;
		}

		/// <summary>
		/// Computed value for <b>DropDownButtonVisible</b> property based on the properties that have been set on this instance.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool DropDownButtonVisibleResolved
		{
			// The drop-down button is hidden only when the property is explicitly set to False.
			//
			get { return (this.DropDownButtonVisible != DefaultableBoolean.False ); }
		}
		#endregion // DropDownButtonVisible

		#region MaximumDropDownItems

		/// <summary>
		/// A value indicating the maximum number of items to show in the drop-down list
		/// that has access to previously visited locations.
		/// </summary>
		[LocalizedDescription("UltraNavigationBarPreviousLocationsSettings_P_MaximumDropDownItems")]
		[LocalizedCategory("LC_PreviousLocations")]
		public int MaximumDropDownItems
		{
			get
			{
				return this.maximumDropDownItems;
			}
			set
			{
				// No range is enforced here, and 0 is read as unlimited by
				// MaximumDropDownItemsLimited.
				if (value != this.maximumDropDownItems)
				{
					this.maximumDropDownItems = value;
					
					this.NotifyPropChange(NavigationBarPropertyIds.MaximumDropDownItems);
				}
			}
		}

		/// <summary>
		/// Determines whether the MaximumDropDownItems property should be persisted.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeMaximumDropDownItems()
		{
			return this.maximumDropDownItems != defaultMaximumDropDownItems;
		}

		/// <summary>
		/// Resets the MaximumDropDownItems to its default (unset) value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetMaximumDropDownItems()
		{
			MaximumDropDownItems = defaultMaximumDropDownItems;
		}

		/// <summary>
		/// A value of 0 means the drop-down list has no item limit.
		/// </summary>
		internal bool MaximumDropDownItemsLimited
		{
			get { return this.MaximumDropDownItems != 0; }
		}

		#endregion	// MaximumDropDownItems

		#region MaximumItems

		/// <summary>
		/// A value indicating the maximum number of <see linkend="NavigationBarPreviousLocations"/> 
		/// in the <see cref="UltraNavigationBar.PreviousLocations"/> collection.
		/// </summary>
		[LocalizedDescription("UltraNavigationBarPreviousLocationsSettings_P_MaximumItems")]
		[LocalizedCategory("LC_PreviousLocations")]
		public int MaximumItems
		{
			get
			{
				return this.maximumItems;
			}
			set
			{
				// The new value is stored before the collection is checked, so the check sees the
				// new limit.
				if (value != this.maximumItems)
				{
					this.maximumItems = value;

					// Control can be null, for example before the settings belong to a bar. In
					// that case only the stored value changes.
					UltraNavigationBar navBar = this.Control;
					NavigationBarPreviousLocationsCollection previousLocations = navBar != null ? navBar.PreviousLocations : null;

					// When the limit changes and the collection has entries, the collection is
					// asked to check its size against the new limit. Nothing is checked while it
					// is empty.
					if (previousLocations != null && previousLocations.Count > 0)
						previousLocations.VerifyCollectionSize();
					
					this.NotifyPropChange(NavigationBarPropertyIds.MaximumItems);
				}
			}
		}

		/// <summary>
		/// Determines whether the MaximumItems property should be persisted.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeMaximumItems()
		{
			return this.maximumItems != defaultMaximumItems;
		}

		/// <summary>
		/// Resets the MaximumItems to its default (unset) value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetMaximumItems()
		{
			MaximumItems = defaultMaximumItems;
		}

		/// <summary>
		/// A value of 0 means the PreviousLocations collection has no size limit.
		/// </summary>
		internal bool MaximumItemsLimited
		{
			get { return this.MaximumItems != 0; }
		}

		#endregion	// MaximumItems

		#region DropDownButtonAppearance

		/// <summary>
		/// Returns or sets the appearance for the drop-down button that provides access to previously visited locations.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use the <see cref="UltraNavigationBarButtonSettings.DropDownButtonAppearance"/> to control the appearance of the drop-down button.</p>
		/// </remarks>
        [LocalizedDescription("UltraNavigationBarPreviousLocationsSettings_P_DropDownButtonAppearance")]
		[LocalizedCategory("LC_Appearance")]
		public AppearanceBase DropDownButtonAppearance { get { return this.GetAppearance(BUTTON_APPEARANCE_INDEX); } set { if (this.SetAppearance(BUTTON_APPEARANCE_INDEX, value)) { NotifyPropChange(NavigationBarPropertyIds.Appearance); } } }

		/// <summary>
		/// Indicates whether the <see cref="AppearanceBase"/> object has a <b>DropDownButtonAppearance</b> .
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool HasDropDownButtonAppearance { get { int i = BUTTON_APPEARANCE_INDEX; return this.GetHasAppearance(i); } }

		/// <summary>
		/// Determines whether the <b>DropDownButtonAppearance</b> property should be persisted.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeDropDownButtonAppearance()
		{
			// The button appearance slot belongs to the base class, so it is used without the base
			// offset.
			int i = BUTTON_APPEARANCE_INDEX; 
			return GetShouldSerializeAppearance(i);
		}

		/// <summary>
		/// Resets the DropDownButtonAppearance to its default (unset) value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDropDownButtonAppearance()
		{
			int i = BUTTON_APPEARANCE_INDEX; 
			this.ResetAppearance(i);
		}
		#endregion // DropDownButtonAppearance

		#region DropDownButtonHotTrackAppearance

		/// <summary>
		/// Returns or sets the appearance for the drop-down button that provides access to previously visited locations in the hot track state.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use the <see cref="UltraNavigationBarButtonSettings.DropDownButtonHotTrackAppearance"/> to control the appearance of the drop-down button.</p>
		/// </remarks>
		[LocalizedDescription("UltraNavigationBarPreviousLocationsSettings_P_DropDownButtonHotTrackAppearance")]
		[LocalizedCategory("LC_Appearance")]
		public AppearanceBase DropDownButtonHotTrackAppearance { get { return this.GetAppearance(BUTTON_HOTTRACK_APPEARANCE_INDEX); } set { if (this.SetAppearance(BUTTON_HOTTRACK_APPEARANCE_INDEX, value)) { NotifyPropChange(NavigationBarPropertyIds.Appearance); } } }

		/// <summary>
		/// Indicates whether the <see cref="AppearanceBase"/> object has a <b>DropDownButtonHotTrackAppearance</b> .
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool HasDropDownButtonHotTrackAppearance { get { int i = BUTTON_HOTTRACK_APPEARANCE_INDEX; return this.GetHasAppearance(i); } }

		/// <summary>
		/// Determines whether the <b>DropDownButtonHotTrackAppearance</b> property should be persisted.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeDropDownButtonHotTrackAppearance()
		{
			int i = BUTTON_HOTTRACK_APPEARANCE_INDEX; 
			return GetShouldSerializeAppearance(i);
		}

		/// <summary>
		/// Resets the DropDownButtonHotTrackAppearance to its default (unset) value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDropDownButtonHotTrackAppearance()
		{
			int i = BUTTON_HOTTRACK_APPEARANCE_INDEX; 
			this.ResetAppearance(i);
		}
		#endregion // DropDownButtonHotTrackAppearance

		#region DropDownButtonPressedAppearance

		/// <summary>
		/// Returns or sets the appearance for the drop-down button that provides access to previously visited locations when in the pressed state.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use the <see cref="UltraNavigationBarButtonSettings.DropDownButtonPressedAppearance"/> to control the appearance of the drop-down button.</p>
		/// </remarks>
		[LocalizedDescription("UltraNavigationBarPreviousLocationsSettings_P_DropDownButtonPressedAppearance")]
		[LocalizedCategory("LC_Appearance")]
		public AppearanceBase DropDownButtonPressedAppearance { get { return this.GetAppearance(BUTTON_PRESSED_APPEARANCE_INDEX); } set { if (this.SetAppearance(BUTTON_PRESSED_APPEARANCE_INDEX, value)) { NotifyPropChange(NavigationBarPropertyIds.Appearance); } } }

		/// <summary>
		/// Indicates whether the <see cref="AppearanceBase"/> object has a <b>DropDownButtonPressedAppearance</b> .
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool HasDropDownButtonPressedAppearance { get { int i = BUTTON_PRESSED_APPEARANCE_INDEX; return this.GetHasAppearance(i); } }

		/// <summary>
		/// Determines whether the <b>DropDownButtonPressedAppearance</b> property should be persisted.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeDropDownButtonPressedAppearance()
		{
			int i = BUTTON_PRESSED_APPEARANCE_INDEX; 
			return GetShouldSerializeAppearance(i);
		}

		/// <summary>
		/// Resets the DropDownButtonPressedAppearance to its default (unset) value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDropDownButtonPressedAppearance()
		{
			int i = BUTTON_PRESSED_APPEARANCE_INDEX; 
			this.ResetAppearance(i);
		}
		#endregion // DropDownButtonPressedAppearance

		#region DropDownListAppearance

		/// <summary>
		/// Returns or sets the appearance for the drop-down list that provides access to previously visited locations.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use the <see cref="UltraNavigationBarButtonSettings.DropDownButtonAppearance"/> to control the appearance of the drop-down list.</p>
		/// </remarks>
        [LocalizedDescription("UltraNavigationBarPreviousLocationsSettings_P_DropDownListAppearance")]
		[LocalizedCategory("LC_Appearance")]
		public AppearanceBase DropDownListAppearance { get { int i = base.AppearancePropertyCount + DROPDOWNLISTAPPEARANCE_INDEX; return this.GetAppearance(i); } set { int i = base.AppearancePropertyCount + DROPDOWNLISTAPPEARANCE_INDEX; if (this.SetAppearance(i, value)) { NotifyPropChange(NavigationBarPropertyIds.DropDownListAppearance); } } }

		/// <summary>
		/// Indicates whether the <see cref="AppearanceBase"/> object has a <b>DropDownListAppearance</b> .
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool HasDropDownListAppearance { get { int i = base.AppearancePropertyCount + DROPDOWNLISTAPPEARANCE_INDEX; return this.GetHasAppearance(i); } }

		/// <summary>
		/// Determines whether the <b>DropDownListAppearance</b> property should be persisted.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeDropDownListAppearance()
		{
			// The list appearance slot sits after the base slots; see the index rule in
			// OnSubObjectPropChanged.
			int i = base.AppearancePropertyCount + DROPDOWNLISTAPPEARANCE_INDEX; 
			return GetShouldSerializeAppearance(i);
		}

		/// <summary>
		/// Resets the <see cref="DropDownListAppearance"/> to its default (unset) value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDropDownListAppearance()
		{
			// Resetting clears only this class's slot; the base button appearances are untouched.
			int i = base.AppearancePropertyCount + DROPDOWNLISTAPPEARANCE_INDEX; 
			this.ResetAppearance(i);
		}
		#endregion // DropDownListAppearance

		#region AppearancePropertyCount

		/// <summary>
		/// Adding another appearance owned by this class requires raising this count and giving the
		/// new appearance its own index after DROPDOWNLISTAPPEARANCE_INDEX.
		/// </summary>
		private const int MY_APPEARANCE_PROPERTY_COUNT = 1;

		private const int DROPDOWNLISTAPPEARANCE_INDEX = 0;

		/// <summary>
		/// Returns the number of appearances owned by this class and to collate the property indexes.
		/// </summary>
		protected internal override int AppearancePropertyCount { get { return base.AppearancePropertyCount + MY_APPEARANCE_PROPERTY_COUNT; } }

		#endregion // AppearancePropertyCount

		#region DropDownButtonToolTipText

		/// <summary>
		/// Gets/sets the tooltip that will be displayed for the drop-down button.
		/// </summary>
		[LocalizedDescription("UltraNavigationBarPreviousLocationsSettings_P_DropDownButtonToolTipText")]
		[LocalizedCategory("LC_PreviousLocations")]
		public string DropDownButtonToolTipText
		{
			get
			{
				// A stored null is reported as an empty string. The field itself stays null, so it
				// still differs from the default and is persisted.
				if (null != this.dropDownButtonToolTipText)
					return this.dropDownButtonToolTipText;
				else
					return String.Empty;
			}
			set
			{
				if (value != this.dropDownButtonToolTipText)
				{
					this.dropDownButtonToolTipText = value;
					this.NotifyPropChange(NavigationBarPropertyIds.DropDownButtonToolTipText);
				}
			}
		}

		/// <summary>
		/// Determines whether the DropDownButtonToolTipText property should be persisted.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeDropDownButtonToolTipText()
		{
			// String inequality compares the text, not the references. A text equal to the
			// localized default is therefore not persisted.
			return (this.dropDownButtonToolTipText != defaultDropDownButtonToolTipText);
		}

		/// <summary>
		/// Resets the DropDownButtonToolTipText to its default (unset) value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDropDownButtonToolTipText()
		{
			DropDownButtonToolTipText = defaultDropDownButtonToolTipText;
		}

		/// <summary>
		/// A tooltip only counts as present when it differs from the localized default, so the
		/// default text returns false here.
		/// </summary>
		internal bool HasDropDownButtonToolTipText
		{
			get { return this.ShouldSerializeDropDownButtonToolTipText(); }
		}

		#endregion DropDownButtonToolTipText

		#region OnSubObjectPropChanged
		/// <summary>
		/// Virtual method called when a SubObject of this object instance has been modified.
		/// </summary>
		/// <param name="propChange">Object describing the change.</param>
		protected override void OnSubObjectPropChanged(PropChangeInfo propChange)
		{
			// call the base class to do the validity stamping
			base.OnSubObjectPropChanged(propChange);

			// determine if this is from a src we recognize 
			NavigationBarPropertyIds notifySource = NavigationBarPropertyIds.Undefined;

			// The list appearance lives in the slot just past the ones the base class owns. For
			// example, if the base owns 3 slots, the list appearance is slot 3. That index must
			// match the one used by the property, the reset, the serialization methods and the
			// deserialization constructor, or changes will be matched against the wrong holder.
			int indDropDownListAppearance = base.AppearancePropertyCount + DROPDOWNLISTAPPEARANCE_INDEX; 

			// Only a change raised by the list appearance's root appearance is forwarded here, and
			// it is tagged DropDownListAppearance. The appearance holder array and that slot may
			// not exist yet, so both are checked before being read.
			if (null != this.appearanceHolder && null != appearanceHolder[indDropDownListAppearance] &&
				((object) propChange.Source == (object) appearanceHolder[indDropDownListAppearance].RootAppearance)) notifySource = NavigationBarPropertyIds.DropDownListAppearance;

			// notify our owner about the change
			if ( notifySource != NavigationBarPropertyIds.Undefined )
				this.NotifyPropChange( notifySource, propChange );
		}

		#endregion // OnSubObjectPropChanged
		
		#region OnDispose

		/// <summary>
		/// Called when the object is being disposed.
		/// </summary>
		protected override void OnDispose()
		{
			base.OnDispose();
		}

		#endregion // OnDispose

		#region Reset

		/// <summary>
		/// Resets all of the properties on this instance to their default (unset) values.
		/// </summary>
		public void Reset()
		{
			// ResetHelper resets the appearances handled by the base. The list appearance sits in
			// this class's own slot and is reset separately below. Each reset goes through its
			// setter, so a change notification is raised only for values that were not already
			// default.
			this.ResetHelper();
            this.ResetDropDownButtonToolTipText();
            this.ResetDropDownButtonVisible();			
			this.ResetDropDownListAppearance();
			this.ResetMaximumDropDownItems();
			// Resetting MaximumItems back to 25 can trim PreviousLocations through the setter when
			// the collection holds entries.
			this.ResetMaximumItems();
		}

		#endregion // Reset

		#region ShouldSerialize

		/// <summary>
		/// Determines whether any properties on this instance require persistence.
		/// </summary>
		/// <returns>True if there are any properties require persistence</returns>
		public bool ShouldSerialize()
		{
			// This returns true as soon as any one value differs from its default. The base
			// appearances are covered by ShouldSerializeHelper.
			return this.ShouldSerializeHelper() ||
				this.ShouldSerializeDropDownButtonToolTipText() ||
				this.ShouldSerializeDropDownButtonVisible() ||
				this.ShouldSerializeMaximumDropDownItems() ||
				this.ShouldSerializeMaximumItems() ||
				this.ShouldSerializeDropDownListAppearance();
		}

		#endregion // ShouldSerialize

		#region ISerializable implementation

		/// <summary>
		/// Constructor used during deserialization.
		/// </summary>
		/// <param name="info">The SerializationInfo instance holding the instance data.</param>
		/// <param name="context">The contextual information about the source of the deserialization.</param>
		protected UltraNavigationBarPreviousLocationsSettings( SerializationInfo info, StreamingContext context )
			: base( info, context )
		{
			// The holder array is sized by the total count, including this class's slot. Sizing it
			// by the base count would leave the list appearance index outside the array.
			int count = this.AppearancePropertyCount;
			// This uses the same slot rule as the property: the base count plus this class's
			// offset.
			int indDropDownListAppearance = base.AppearancePropertyCount + DROPDOWNLISTAPPEARANCE_INDEX; 

			SerializationInfoEnumerator enumerator = info.GetEnumerator();

			while ( enumerator.MoveNext() )
			{
				SerializationEntry entry = enumerator.Current;

				switch ( entry.Name )
				{
					case "DropDownListAppearance":
						// The holder array has to exist before the list appearance can be stored
						// at its index. The entry may arrive before or after the base class
						// allocates the array.
						this.CreateAppearanceHolderArray( count );
						this.appearanceHolder[indDropDownListAppearance] = (AppearanceHolder) Utils.DeserializeProperty( entry, typeof( AppearanceHolder ), null );
						break;
					case "DropDownButtonToolTipText":
						// The current field value is passed as the fallback. Field initializers
						// run before the base constructor, so a missing or unreadable entry keeps
						// the localized default.
						this.dropDownButtonToolTipText = (string) Utils.DeserializeProperty( entry, typeof( string ), this.dropDownButtonToolTipText );
						break;
					case "DropDownButtonVisible":
						// A missing entry leaves the field at its initial value, which is the
						// Default state unless something set it.
						this.dropDownButtonVisible = (DefaultableBoolean) Utils.DeserializeProperty( entry, typeof( DefaultableBoolean ), this.dropDownButtonVisible );
						break;
					case "MaximumDropDownItems":
						// A missing entry keeps the field initializer's default of 14.
						this.maximumDropDownItems = (int) Utils.DeserializeProperty( entry, typeof( int ), this.maximumDropDownItems );
						break;
					case "MaximumItems":
						// A missing entry keeps the field initializer's default of 25. Any
						// trimming of PreviousLocations does not happen here, because the field is
						// written directly and the setter is not called.
						this.maximumItems = (int) Utils.DeserializeProperty( entry, typeof( int ), this.maximumItems );
						break;
					// These props are handled by the base class (ButtonAppearancesBase).
					case "Appearance":       
					case "HotTrackAppearance":      
					case "PressedAppearance":      
						break;
				}
			}
		}

		/// <summary>
		/// Used to serialize instance data.
		/// </summary>
		/// <param name="info">The SerializationInfo instance for storing the instance data.</param>
		/// <param name="context">The contextual information about the source or destination of the serialization.</param>
		[SecurityPermission(SecurityAction.Demand, Flags=SecurityPermissionFlag.SerializationFormatter)]
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			// handle possibility of ShouldSerialize methods returning false, or this 
			// instance not having appearances allocated
			this.GetObjectDataHelper( info, context );
			// The index is computed the same way as in the deserialization constructor, so the
			// value written here is read back into the same slot.
			int indDropDownListAppearance = base.AppearancePropertyCount + DROPDOWNLISTAPPEARANCE_INDEX; 

			// Each value is written only when it differs from its default. On reading, an absent
			// entry falls back to the default.
			if ( this.ShouldSerializeDropDownListAppearance() )
				Utils.SerializeProperty( info, "DropDownListAppearance", this.appearanceHolder[indDropDownListAppearance] );

			if ( this.ShouldSerializeDropDownButtonToolTipText() )
				Utils.SerializeProperty( info, "DropDownButtonToolTipText", this.dropDownButtonToolTipText );

			if ( this.ShouldSerializeDropDownButtonVisible() )
				Utils.SerializeProperty( info, "DropDownButtonVisible", this.dropDownButtonVisible );

			if ( this.ShouldSerializeMaximumDropDownItems() )
				Utils.SerializeProperty( info, "MaximumDropDownItems", this.maximumDropDownItems );

			if ( this.ShouldSerializeMaximumItems() )
				Utils.SerializeProperty( info, "MaximumItems", this.maximumItems );
		}

		#endregion // ISerializable implementation
	}

	#endregion // UltraNavigationBarPreviousLocationsSettings
}
