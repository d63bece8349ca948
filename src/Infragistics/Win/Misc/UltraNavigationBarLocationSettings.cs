using System;
using Infragistics.Win;
using Infragistics.Win.Misc;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Infragistics.Win.Misc
{
    using System.ComponentModel;
	using Infragistics.Shared;
	using Infragistics.Shared.Serialization;

	/// <summary>
	/// <para>Defines appearance settings for the <see cref="UltraNavigationBarLocation"/>.</para>
	/// </summary>
	[ TypeConverter( typeof( System.ComponentModel.ExpandableObjectConverter ) )]
	[LocalizedDescription("UltraNavigationBarLocationSettings_ClassDescription")]
	[Serializable()]
    public class UltraNavigationBarLocationSettings : UltraNavigationBarButtonAppearances, ISerializable
    {
		#region Private Members

		/// <summary>
		/// These indices are relative to base.AppearancePropertyCount. If the base holds, say, 4
		/// appearances, the slots used here are 4, 5 and 6.
		/// </summary>
		private const int ACTIVEAPPEARANCE_INDEX = 0;
		private const int SELECTEDAPPEARANCE_INDEX = 1;
		private const int LOCATIONSDROPDOWNLISTAPPEARANCE_INDEX = 2;
		/// <summary>
		/// Must equal the number of index constants above, because AppearancePropertyCount adds it
		/// to size the appearance array.
		/// </summary>
		private const int MY_APPEARANCE_PROPERTY_COUNT = 3;
		/// <summary>
		/// A value of -1 means the drop-down has no item limit; any value below it is rejected.
		/// </summary>
		internal const int defaultMaximumDropDownItems = -1;
		private int maximumTextButtonWidth;
		private int maximumDropDownItems = UltraNavigationBarLocationSettings.defaultMaximumDropDownItems;
		private Infragistics.Win.Misc.TextButtonDisplayStyle textButtonDisplayStyle;
		private Infragistics.Win.Misc.DropDownButtonVisible dropDownButtonVisible;

		#endregion // Private Members

		#region Constructor

		internal UltraNavigationBarLocationSettings(Infragistics.Win.Misc.UltraWinNavigationBar.ISubObjectOwner owner) : base( owner )
		{
		} // UltraNavigationBarLocationSettings()

		#endregion // Constructor

		#region ActiveAppearance

		/// <summary>
		/// Returns or sets the object that controls the display attributes of an active <see cref="UltraNavigationBarLocation"/>.
		/// </summary>
		/// <remarks>
		/// <para class="body">This property determines the appearance attributes (such as back color, font and forecolor) 
		/// of an active <see cref="UltraNavigationBarLocation"/>.</para>
		/// <seealso cref="ResetActiveAppearance"/>
		/// <seealso cref="HasActiveAppearance"/>
		/// </remarks>
		[LocalizedDescription("UltraNavigationBarLocationSettings_P_ActiveAppearance")]
		[LocalizedCategory("LC_Appearance")]
		public AppearanceBase ActiveAppearance
		{
			get
			{
				// The base count, not this class's count, gives the offset; using
				// this.AppearancePropertyCount would point past the end of the array.
				int propOfs = base.AppearancePropertyCount;
				return this.GetAppearance( propOfs + UltraNavigationBarLocationSettings.ACTIVEAPPEARANCE_INDEX );
			}

			set
			{
				int propOfs = base.AppearancePropertyCount;
				if ( this.SetAppearance( propOfs + UltraNavigationBarLocationSettings.ACTIVEAPPEARANCE_INDEX, value ) )
				{
					this.NotifyPropChange( NavigationBarPropertyIds.ActiveAppearance );
				}
			}
		} // ActiveAppearance

		/// <summary>
		/// Returns True if an instance of <see cref="AppearanceBase">AppearanceBase</see> object has been created and assigned to the <see cref="ActiveAppearance"/>.
		/// </summary>
		/// <seealso cref="ActiveAppearance"/>
		/// <seealso cref="ResetActiveAppearance"/>
		[Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool HasActiveAppearance
		{
			get
			{
				int propOfs = base.AppearancePropertyCount + UltraNavigationBarLocationSettings.ACTIVEAPPEARANCE_INDEX;
				return this.GetHasAppearance( propOfs );
			}
		} // HasActiveAppearance

		/// <summary>
		/// Returns true if the appearance object needs to be serialized.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		protected bool ShouldSerializeActiveAppearance()
		{
			int propOfs = base.AppearancePropertyCount + UltraNavigationBarLocationSettings.ACTIVEAPPEARANCE_INDEX;
			return this.GetShouldSerializeAppearance( propOfs );
		} // ShouldSerializeActiveAppearance()

		/// <summary>
		/// Resets the <see cref="ActiveAppearance"/> to its default value.
		/// </summary>
		/// <seealso cref="ActiveAppearance"/>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetActiveAppearance()
		{
			int propOfs = base.AppearancePropertyCount + UltraNavigationBarLocationSettings.ACTIVEAPPEARANCE_INDEX;
			this.ResetAppearance( propOfs );
		} // ResetActiveAppearance()

		#endregion // ActiveAppearance

		#region SelectedAppearance

		/// <summary>
		/// Returns or sets the object that controls the display attributes of a selected <see cref="UltraNavigationBarLocation"/>.
		/// </summary>
		/// <remarks>
		/// <para class="body">This property determines the appearance attributes (such as back color, font and forecolor) 
		/// of a selected <see cref="UltraNavigationBarLocation"/>.</para>
		/// <seealso cref="ResetSelectedAppearance"/>
		/// <seealso cref="HasSelectedAppearance"/>
		/// </remarks>
		[LocalizedDescription("UltraNavigationBarLocationSettings_P_SelectedAppearance")]
		[LocalizedCategory("LC_Appearance")]
		public AppearanceBase SelectedAppearance
		{
			get
			{
				int propOfs = base.AppearancePropertyCount;
				return this.GetAppearance( propOfs + UltraNavigationBarLocationSettings.SELECTEDAPPEARANCE_INDEX );
			}

			set
			{
				int propOfs = base.AppearancePropertyCount;
				if ( this.SetAppearance( propOfs + UltraNavigationBarLocationSettings.SELECTEDAPPEARANCE_INDEX, value ) )
				{
					this.NotifyPropChange( NavigationBarPropertyIds.SelectedAppearance );
				}
			}
		} // SelectedAppearance

		/// <summary>
		/// Returns True if an instance of <see cref="AppearanceBase">AppearanceBase</see> object has been created and assigned to the <see cref="SelectedAppearance"/>.
		/// </summary>
		/// <seealso cref="SelectedAppearance"/>
		/// <seealso cref="ResetSelectedAppearance"/>
		[Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool HasSelectedAppearance
		{
			get
			{
				int propOfs = base.AppearancePropertyCount + UltraNavigationBarLocationSettings.SELECTEDAPPEARANCE_INDEX;
				return this.GetHasAppearance( propOfs );
			}
		} // HasSelectedAppearance

		/// <summary>
		/// Returns true if the appearance object needs to be serialized.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		protected bool ShouldSerializeSelectedAppearance()
		{
			int propOfs = base.AppearancePropertyCount + UltraNavigationBarLocationSettings.SELECTEDAPPEARANCE_INDEX;
			return this.GetShouldSerializeAppearance( propOfs );
		} // ShouldSerializeSelectedAppearance()

		/// <summary>
		/// Resets the <see cref="SelectedAppearance"/> to its default value.
		/// </summary>
		/// <seealso cref="SelectedAppearance"/>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetSelectedAppearance()
		{
			int propOfs = base.AppearancePropertyCount + UltraNavigationBarLocationSettings.SELECTEDAPPEARANCE_INDEX;
			this.ResetAppearance( propOfs );
		} // ResetSelectedAppearance()

		#endregion // SelectedAppearance

		#region LocationsDropDownListAppearance

		/// <summary>
		/// Returns or sets the object that controls the display attributes of the locations drop down list.
		/// </summary>
		/// <remarks>
		/// <para class="body">This property determines the appearance attributes (such as back color, font and forecolor) 
		/// of the locations drop down list.</para>
		/// <seealso cref="ResetLocationsDropDownListAppearance"/>
		/// <seealso cref="HasLocationsDropDownListAppearance"/>
		/// </remarks>
		[LocalizedDescription("UltraNavigationBarLocationSettings_P_LocationsDropDownListAppearance")]
		[LocalizedCategory("LC_Appearance")]
		public AppearanceBase LocationsDropDownListAppearance
		{
			get
			{
				int propOfs = base.AppearancePropertyCount;
				return this.GetAppearance( propOfs + UltraNavigationBarLocationSettings.LOCATIONSDROPDOWNLISTAPPEARANCE_INDEX );
			}

			set
			{
				int propOfs = base.AppearancePropertyCount;
				if ( this.SetAppearance( propOfs + UltraNavigationBarLocationSettings.LOCATIONSDROPDOWNLISTAPPEARANCE_INDEX, value ) )
				{
					this.NotifyPropChange( NavigationBarPropertyIds.LocationsDropDownListAppearance );
				}
			}
		} // LocationsDropDownListAppearance

		/// <summary>
		/// Returns True if an instance of <see cref="AppearanceBase">AppearanceBase</see> object has been created for the locations drop down list.
		/// </summary>
		/// <seealso cref="LocationsDropDownListAppearance"/>
		/// <seealso cref="ResetLocationsDropDownListAppearance"/>
		[Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool HasLocationsDropDownListAppearance
		{
			get
			{
				int propOfs = base.AppearancePropertyCount + UltraNavigationBarLocationSettings.LOCATIONSDROPDOWNLISTAPPEARANCE_INDEX;
				return this.GetHasAppearance( propOfs );
			}
		} // HasLocationsDropDownListAppearance

		/// <summary>
		/// Returns true if the appearance object needs to be serialized.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		protected bool ShouldSerializeLocationsDropDownListAppearance()
		{
			int propOfs = base.AppearancePropertyCount + UltraNavigationBarLocationSettings.LOCATIONSDROPDOWNLISTAPPEARANCE_INDEX;
			return this.GetShouldSerializeAppearance( propOfs );
		} // ShouldSerializeLocationsDropDownListAppearance()

		/// <summary>
		/// Resets the <see cref="LocationsDropDownListAppearance"/> to its default value.
		/// </summary>
		/// <seealso cref="LocationsDropDownListAppearance"/>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetLocationsDropDownListAppearance()
		{
			int propOfs = base.AppearancePropertyCount + UltraNavigationBarLocationSettings.LOCATIONSDROPDOWNLISTAPPEARANCE_INDEX;
			this.ResetAppearance( propOfs );
		} // ResetLocationsDropDownListAppearance()

		#endregion // LocationsDropDownListAppearance

		#region Internal Methods

		/// <summary>
		/// Appearance slots stack up through the hierarchy. A subclass that adds appearances must
		/// start its indices at this value and add its own count in turn.
		/// </summary>
		internal protected override int AppearancePropertyCount
		{
			get
			{
				return base.AppearancePropertyCount + UltraNavigationBarLocationSettings.MY_APPEARANCE_PROPERTY_COUNT;
			}
		} // AppearancePropertyCount

		#endregion // Internal Methods

		#region MaximumTextButtonWidth

		/// <summary>
		/// Gets or sets the maximum width of the text button of an <see cref="UltraNavigationBarLocation"/>.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// Use this property to constrain the width of a text button to a specific number of pixels.
		/// </para>
		/// </remarks>
		/// <value>The maximum width of the text button in pixels.</value>
		/// <seealso cref="UltraNavigationBar"/>
		/// <seealso cref="UltraNavigationBarLocationSettings"/>
		[LocalizedDescription("UltraNavigationBarLocationSettings_P_MaximumTextButtonWidth")]
		[LocalizedCategory("LC_Behavior")]
		public int MaximumTextButtonWidth
		{
			get
			{
				return this.maximumTextButtonWidth;
			}
			set
			{
				if ( value != this.maximumTextButtonWidth )
				{
					// The check runs only when the value changes, so an unchanged value is
					// accepted even if it is negative.
					if ( value < 0 )
					{
						throw new System.ArgumentOutOfRangeException( );
					}

					this.maximumTextButtonWidth = value;

					// Clear cached metrics.
					//
					this.Owner.DirtyLocationTextButtonMetrics( );
					this.NotifyPropChange( NavigationBarPropertyIds.MaximumTextButtonWidth );
				}
			}
		}

		/// <summary>
		/// Returns true if the MaximumTextButtonWidth needs to be serialized.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		protected bool ShouldSerializeMaximumTextButtonWidth( )
		{
			// Zero is the default and is treated as no limit, which is why only positive values
			// are written out.
			return 0 < this.maximumTextButtonWidth;
		}

		/// <summary>
		/// Resets the MaximumTextButtonWidth to its default value.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// The method provides a convenient way of resetting the MaximumTextButtonWidth to its default value.
		/// </para>
		/// </remarks>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetMaximumTextButtonWidth( )
		{
			this.MaximumTextButtonWidth = 0;
		}

		#endregion MaximumTextButtonWidth

		#region MaximumDropDownItems

		/// <summary>
		/// Specifies the maximum number of navigation bar locations the drop down window will display before it starts scrolling.
		/// </summary>
		/// <remarks>
		/// <para class="body">Use this property to constrain the number of locations in the locations drop down window.</para>
		/// </remarks>
		/// <value>An integer containing the number of navigation bar locations used as a constraint for the height of the drop down window.</value>
		/// <seealso cref="ResetMaximumDropDownItems"/>
		[LocalizedDescription("UltraNavigationBarLocationSettings_P_MaximumDropDownItems")]
		[LocalizedCategory("LC_Behavior")]
		public int MaximumDropDownItems
		{
			get { return this.maximumDropDownItems; }
			set
			{
				if (value != this.maximumDropDownItems)
				{
					// -1, meaning no limit, and any count of zero or more are allowed.
					if (value < UltraNavigationBarLocationSettings.defaultMaximumDropDownItems)
						throw new System.ArgumentOutOfRangeException("value", SR.GetString("UltraNavigationBarLocationSettings_Exception_MaximumDropDownItems"));

					this.maximumDropDownItems = value;
					this.NotifyPropChange(NavigationBarPropertyIds.MaximumDropDownItems);
				}
			}
		}

		/// <summary>
		/// Returns true if the MaximumDropDownItems needs to be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeMaximumDropDownItems()
		{
			return this.maximumDropDownItems > UltraNavigationBarLocationSettings.defaultMaximumDropDownItems;
		}

		/// <summary>
		/// Resets the MaximumDropDownItems to its default value.
		/// </summary>
		/// <remarks>
		/// <para class="body">The method provides a convenient way of resetting the MaximumDropDownItems</para>
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetMaximumDropDownItems()
		{
			this.MaximumDropDownItems = UltraNavigationBarLocationSettings.defaultMaximumDropDownItems;
		}

		#endregion // MaximumDropDownItems

		#region TextButtonDisplayStyle

		/// <summary>
		/// Determines whether the text is shown in the <see cref="UltraNavigationBarLocation"/> text button.
		/// </summary>
		/// <value>A <see cref="T:Infragistics.Win.Misc.TextButtonDisplayStyle"/> value that determines whether the text is shown in the text button.</value>
		/// <seealso cref="Infragistics.Win.Misc.TextButtonDisplayStyle"/>
		[LocalizedDescription("UltraNavigationBarLocationSettings_P_TextButtonDisplayStyle")]
		[LocalizedCategory("LC_Behavior")]
		public Infragistics.Win.Misc.TextButtonDisplayStyle TextButtonDisplayStyle
		{
			get
			{
				return this.textButtonDisplayStyle;
			}
			set
			{
				if (value != this.textButtonDisplayStyle)
				{
					this.textButtonDisplayStyle = value;
					this.NotifyPropChange(NavigationBarPropertyIds.TextButtonDisplayStyle);
				}
			}
		}

		/// <summary>
		/// Returns true if the TextButtonDisplayStyle needs to be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeTextButtonDisplayStyle()
		{
			return TextButtonDisplayStyle.Default != this.textButtonDisplayStyle;
		}

		/// <summary>
		/// Resets the TextButtonDisplayStyle to its default value.
		/// </summary>
		/// <remarks>
		/// <para class="body">The method provides a convenient way of resetting the TextButtonDisplayStyle</para>
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetTextButtonDisplayStyle()
		{
			this.TextButtonDisplayStyle = Infragistics.Win.Misc.TextButtonDisplayStyle.Default;
		}

		#endregion // TextButtonDisplayStyle

		#region DropDownButtonVisible

		/// <summary>
		/// Determines how the <see cref="UltraNavigationBarLocation"/> drop down button is displayed.
		/// </summary>
		/// <value>A <see cref="T:Infragistics.Win.Misc.DropDownButtonVisible"/> value that determines how the drop down button is displayed.</value>
		/// <seealso cref="Infragistics.Win.Misc.DropDownButtonVisible"/>
		[LocalizedDescription("UltraNavigationBarLocationSettings_P_DropDownButtonVisible")]
		[LocalizedCategory("LC_Behavior")]
		public Infragistics.Win.Misc.DropDownButtonVisible DropDownButtonVisible
		{
			get
			{
				// On the root location the button is displayed at all times.
				//
				if (this.Owner is UltraNavigationBarRootLocation)
					return Infragistics.Win.Misc.DropDownButtonVisible.Always;

				return this.dropDownButtonVisible;
			}
			set
			{
				// Compared with the stored field, not the getter, so on the root a matching stored
				// value passes through without throwing.
				if (value != this.dropDownButtonVisible)
				{
					// Only Always and Default are accepted for the root; the getter reports
					// Always for the root in either case.
					if (this.Owner is UltraNavigationBarRootLocation &&
						value != Infragistics.Win.Misc.DropDownButtonVisible.Always &&
						value != Infragistics.Win.Misc.DropDownButtonVisible.Default)
					{
						throw new NotSupportedException( SR.GetString("UltraNavigationBarRootLocation_Exception_CannotSetDropDownButtonVisible"));
					}

					this.dropDownButtonVisible = value;
					this.NotifyPropChange(NavigationBarPropertyIds.DropDownButtonVisible);
				}
			}
		}

		/// <summary>
		/// Returns true if the DropDownButtonVisible needs to be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeDropDownButtonVisible()
		{
			// Reads the stored field, so the forced Always value reported for the root is never
			// written out.
			return Infragistics.Win.Misc.DropDownButtonVisible.Default != this.dropDownButtonVisible;
		}

		/// <summary>
		/// Resets the DropDownButtonVisible to its default value.
		/// </summary>
		/// <remarks>
		/// <para class="body">The method provides a convenient way of resetting the DropDownButtonVisible</para>
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDropDownButtonVisible()
		{
			this.DropDownButtonVisible = Infragistics.Win.Misc.DropDownButtonVisible.Default;
		}

		#endregion // DropDownButtonVisible

		#region OnSubObjectPropChanged

		/// <summary>
		/// Called when a property of a sub object owned by this object has changed.
		/// </summary>
		/// <param name="propChange">Contains information about what property of which object changed and how.</param>
		/// <remarks>
		/// <p class="body">This method is called when a property of a sub object (any object that implements <see cref="ISubObjectToBeOwned"/>) owned by this object changes.</p>
		/// </remarks>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			// The base class handles its own appearance slots first; this override then maps a
			// change in one of its three slots to the matching property id.
			base.OnSubObjectPropChanged( propChange );

			NavigationBarPropertyIds interiorId = NavigationBarPropertyIds.Undefined;

			int propOfs = base.AppearancePropertyCount;
			int activeAppearanceIndex = propOfs + UltraNavigationBarLocationSettings.ACTIVEAPPEARANCE_INDEX;
			int selectedAppearanceIndex = propOfs + UltraNavigationBarLocationSettings.SELECTEDAPPEARANCE_INDEX;
			int ldbAppearanceIndex = propOfs + UltraNavigationBarLocationSettings.LOCATIONSDROPDOWNLISTAPPEARANCE_INDEX;

			// The holder array is created lazily and may still be null when none of these
			// appearances has been used.
			if (null != this.appearanceHolder)
			{
				if (null != this.appearanceHolder[activeAppearanceIndex] &&
					propChange.Source == this.appearanceHolder[activeAppearanceIndex].RootAppearance)
				{
					interiorId = NavigationBarPropertyIds.ActiveAppearance;
				}
				else if (null != this.appearanceHolder[selectedAppearanceIndex] &&
					propChange.Source == this.appearanceHolder[selectedAppearanceIndex].RootAppearance)
				{
					interiorId = NavigationBarPropertyIds.SelectedAppearance;
				}
				else if (null != this.appearanceHolder[ldbAppearanceIndex] &&
					propChange.Source == this.appearanceHolder[ldbAppearanceIndex].RootAppearance)
				{
					interiorId = NavigationBarPropertyIds.LocationsDropDownListAppearance;
				}
			}

			// Changes from sources that are not one of these three appearances were already passed
			// to the base class and are not raised a second time.
			if (NavigationBarPropertyIds.Undefined != interiorId)
				this.NotifyPropChange(interiorId, propChange);
		}

		#endregion // OnSubObjectPropChanged

		#region OnDispose

		/// <summary>
		/// Called right before this object gets disposed.
		/// </summary>
		protected override void OnDispose()
		{
			base.OnDispose();
		}

		#endregion // OnDispose

		#region Reset

		/// <summary>
		/// Resets the UltraNavigationBarLocationSettings properties to their default values. 
		/// </summary>
		public virtual void Reset()
		{
			// Resets the properties kept by the base class before this class's own properties.
			this.ResetHelper();
			this.ResetActiveAppearance();
			this.ResetSelectedAppearance();
			this.ResetLocationsDropDownListAppearance();
			this.ResetMaximumDropDownItems();
			this.ResetMaximumTextButtonWidth();
			base.ResetTag();

			this.ResetDropDownButtonVisible();
			this.ResetTextButtonDisplayStyle();
		}

		#endregion // Reset

		#region ShouldSerialize

		/// <summary>
		/// Returns a boolean value indicating if any of the properties have to be serialized.  This method is called by code gen.
		/// </summary>
		public virtual bool ShouldSerialize()
		{
			// The check stops at the first true result, so the order matters only for cost; every
			// item here must also appear in Reset.
			return
				this.ShouldSerializeHelper()
				|| this.ShouldSerializeActiveAppearance()
				|| this.ShouldSerializeSelectedAppearance()
				|| this.ShouldSerializeLocationsDropDownListAppearance()
				|| this.ShouldSerializeMaximumDropDownItems()
				|| this.ShouldSerializeMaximumTextButtonWidth()
				|| this.ShouldSerializeDropDownButtonVisible()
				|| this.ShouldSerializeTextButtonDisplayStyle()
				|| this.ShouldSerializeTag();
		}

		#endregion // ShouldSerialize

		#region GetObjectData
		/// <summary>
		/// The appearance holders are written directly rather than through the getters, because the
		/// getters would create an appearance even when none exists.
		/// </summary>
		[SecurityPermission( SecurityAction.Demand, Flags = SecurityPermissionFlag.SerializationFormatter )]
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			// The base class's button appearances are written too; its deserialization
			// constructor reads them back.
			this.GetObjectDataHelper( info, context );

			int propOfs = base.AppearancePropertyCount;
			int activeAppearanceIndex = propOfs + UltraNavigationBarLocationSettings.ACTIVEAPPEARANCE_INDEX;
			int selectedAppearanceIndex = propOfs + UltraNavigationBarLocationSettings.SELECTEDAPPEARANCE_INDEX;
			int ldbAppearanceIndex = propOfs + UltraNavigationBarLocationSettings.LOCATIONSDROPDOWNLISTAPPEARANCE_INDEX;

			if ( this.ShouldSerializeActiveAppearance( ) )
				Utils.SerializeProperty( info, "ActiveAppearance", this.appearanceHolder[activeAppearanceIndex] );

			if ( this.ShouldSerializeSelectedAppearance( ) )
				Utils.SerializeProperty( info, "SelectedAppearance", this.appearanceHolder[selectedAppearanceIndex] );

			if ( this.ShouldSerializeLocationsDropDownListAppearance( ) )
				Utils.SerializeProperty( info, "LocationsDropDownListAppearance", this.appearanceHolder[ldbAppearanceIndex] );

			if ( this.ShouldSerializeMaximumTextButtonWidth( ) )
				Utils.SerializeProperty( info, "MaximumTextButtonWidth", this.MaximumTextButtonWidth );

			if ( this.ShouldSerializeMaximumDropDownItems( ) )
				Utils.SerializeProperty( info, "MaximumDropDownItems", this.MaximumDropDownItems );

			if (this.ShouldSerializeTextButtonDisplayStyle())
				Utils.SerializeProperty(info, "TextButtonDisplayStyle", this.TextButtonDisplayStyle);

			if (this.ShouldSerializeDropDownButtonVisible())
				Utils.SerializeProperty(info, "DropDownButtonVisible", this.DropDownButtonVisible);

			// Written without a check, since SerializeTag makes its own decision about whether
			// there is anything to write.
			this.SerializeTag(info);
		}

		/// <summary>
		/// Deserialization constructor. Deserializes the object.
		/// </summary>
		protected UltraNavigationBarLocationSettings(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			// The whole array is sized to include this class's slots, while the indices are offset
			// from the base count, as in the property accessors.
			int propOfs = this.AppearancePropertyCount;
			int activeAppearanceIndex = base.AppearancePropertyCount + UltraNavigationBarLocationSettings.ACTIVEAPPEARANCE_INDEX;
			int selectedAppearanceIndex = base.AppearancePropertyCount + UltraNavigationBarLocationSettings.SELECTEDAPPEARANCE_INDEX;
			int ldbAppearanceIndex = base.AppearancePropertyCount + UltraNavigationBarLocationSettings.LOCATIONSDROPDOWNLISTAPPEARANCE_INDEX;

			// Entries can come in any order and unknown names are skipped. Fields are assigned
			// directly, bypassing the validation and change notifications in the setters.
			SerializationInfoEnumerator enumerator = info.GetEnumerator( );
			while ( enumerator.MoveNext( ) )
			{
				SerializationEntry item = enumerator.Current;
				switch ( item.Name )
				{
					case "ActiveAppearance":
						// Created on demand, so if there are no appearance entries the array stays
						// null, just as in a newly constructed instance.
						this.CreateAppearanceHolderArray( propOfs );
						this.appearanceHolder[activeAppearanceIndex] = (AppearanceHolder)Utils.DeserializeProperty( item, typeof( AppearanceHolder ), null );
						break;
					case "SelectedAppearance":
						this.CreateAppearanceHolderArray( propOfs );
						this.appearanceHolder[selectedAppearanceIndex] = (AppearanceHolder)Utils.DeserializeProperty( item, typeof( AppearanceHolder ), null );
						break;
					case "LocationsDropDownListAppearance":
						this.CreateAppearanceHolderArray( propOfs );
						this.appearanceHolder[ldbAppearanceIndex] = (AppearanceHolder)Utils.DeserializeProperty( item, typeof( AppearanceHolder ), null );
						break;
					case "MaximumTextButtonWidth":
						this.maximumTextButtonWidth = (int)Utils.DeserializeProperty( item, typeof( int ), this.maximumTextButtonWidth );
						break;
					case "MaximumDropDownItems":
						this.maximumDropDownItems = (int)Utils.DeserializeProperty(item, typeof(int), this.maximumDropDownItems);
						break;
					case "TextButtonDisplayStyle":
						this.textButtonDisplayStyle = (TextButtonDisplayStyle)Utils.DeserializeProperty(item, typeof(TextButtonDisplayStyle), this.textButtonDisplayStyle);
						break;
					case "DropDownButtonVisible":
						this.dropDownButtonVisible = (DropDownButtonVisible)Utils.DeserializeProperty(item, typeof(DropDownButtonVisible), this.dropDownButtonVisible);
						break;
					case "Tag":
						this.DeserializeTag(item);
						break;
				}
			}
		}
		#endregion GetObjectData
    }
}
