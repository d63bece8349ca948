using System;
using System.Security;
using System.Security.Permissions;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing;
using System.ComponentModel;
using Infragistics.Shared;

using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win
{
	/// <summary>
	/// An embeddable editor that uses arbitrary controls for rendering and editing values.
	/// </summary>
	public class ControlContainerEditor : EmbeddableEditorBase, IDisposable
	{
		private Dictionary<ControlType, ControlInfo> controlInfos;

		private Infragistics.Win.UltraWinEditors.ControlContainerEditorHost controlContainerEditorHost;
		private Type dataType = typeof(object);
		private bool enteringEditFromMouseClick;

		private Infragistics.Win.UltraWinEditors.EnterEditModeMouseBehavior enterEditModeMouseBehavior;
		/// <summary>
		/// Starts as an object instance held nowhere else, so the first SetEditorValueInternal call
		/// compares against a value no caller can pass in.
		/// </summary>
		private object lastEditorValue = new object();
		private Infragistics.Win.UltraWinEditors.RenderingControlHost renderingControlHost;
		private UIRole cachedNullTextRole;

		#region class ControlInfo

		private class ControlInfo
		{
			private System.Windows.Forms.Control control;

			private bool applyOwnerAppearance = true;
			private bool isPropertyChangeHooked;

			private string propertyName;
			private string lastHookedPropertyName;
			private Color originalBackColor;
			private bool supportTransparentBackColor = true;

			#region ControlInfo INTERNAL

			internal enum ControlProperty
			{
				BackColor,
				ForeColor,
				BackgroundImage,
				BackgroundImageLayout,
			}

			internal bool DoesPropertyExist()
			{
				return this.DoesPropertyExist( this.PropertyNameResolved );
			}

			internal bool DoesPropertyExist(string propertyName)
			{
				if (this.control == null || propertyName == null || propertyName.Length == 0)
					return false;

				if ( this.control.GetType().GetProperty( propertyName ) == null )
					return false;

				return true;
			}

			#endregion ControlInfo INTERNAL
			#region ControlInfo PRIVATE

			/// <summary>
			/// Built lazily with every ControlProperty set to true. The Control setter discards it,
			/// so a new control starts with all properties allowed again.
			/// </summary>
			private Dictionary<ControlProperty, bool> ShouldSetPropertiesDictionary
			{
				get
				{
					if (this.shouldSetPropertiesDictionary == null)
					{
						ControlProperty[] cps = (ControlProperty[])Enum.GetValues(typeof(ControlProperty));
						this.shouldSetPropertiesDictionary = new Dictionary<ControlProperty, bool>(cps.Length);

						foreach (ControlProperty cp in cps)
						{
							this.shouldSetPropertiesDictionary[cp] = true;
						}
					}

					return this.shouldSetPropertiesDictionary;
				}
			}

			public void SetShouldSetProperty(ControlProperty controlProperty, bool shouldSet)
			{
				this.ShouldSetPropertiesDictionary[controlProperty] = shouldSet;
			}

			public bool ShouldSetProperty(ControlProperty controlProperty)
			{
				return this.ShouldSetPropertiesDictionary[controlProperty];
			}

			private Dictionary<ControlProperty, bool> shouldSetPropertiesDictionary;

			#endregion ControlInfo PRIVATE

			#region ControlInfo PUBLIC

			public bool ApplyOwnerAppearance
			{
				get{ return this.applyOwnerAppearance; }
				set
				{
					this.applyOwnerAppearance = value;
				}
			}

			public System.Windows.Forms.Control Control
			{
				get{ return this.control; }
				set
				{
					if ( this.control == value )
						return;

					this.control = value;

					if ( this.control != null )
						this.originalBackColor = this.control.BackColor;
					else
						this.originalBackColor = Color.Empty;

					// A new control gets another chance at transparent colours, and
					// OriginalBackColor is captured from it before the owner's appearance changes
					// it.
					this.supportTransparentBackColor = true;

					this.shouldSetPropertiesDictionary = null;
				}
			}

			public bool IsPropertyChangeHooked
			{
				get{ return this.isPropertyChangeHooked; }
				set
				{
					this.isPropertyChangeHooked = value;

					// The resolved name is stored at hook time so the handler can be removed later
					// from the same "XChanged" event, even if PropertyName or the control's
					// properties resolve differently by then.
					if ( this.isPropertyChangeHooked )
						this.LastHookedPropertyName = this.PropertyNameResolved;
					else
						this.LastHookedPropertyName = null;
				}
			}

			public string LastHookedPropertyName
			{
				get{ return this.lastHookedPropertyName; }
				set
				{
					this.lastHookedPropertyName = value;
				}
			}

			public Color OriginalBackColor { get { return this.originalBackColor; } }

			public string PropertyName
			{
				get{ return this.propertyName; }
				set
				{
					this.propertyName = value;
				}
			}

			public string PropertyNameResolved
			{
				get
				{
					// Resolution order is the explicit name, then "Value", then "Text". If none
					// applies, the unset name itself (null or empty) is returned, and
					// DoesPropertyExist then reports false.
					if ( this.propertyName != null && this.propertyName.Length > 0 )
						return this.propertyName;

					// If Value property doesn't exist but Text does, then always use the Text 
					// property. Note that we always look for Value property first and then next
					// Text property.
					// 
					if ( this.DoesPropertyExist( "Value" ) )
						return "Value";

					if ( this.DoesPropertyExist( "Text" ) )
						return "Text";

					return this.propertyName;
				}
			}

			public bool SupportTransparentBackColor
			{
				get{ return this.supportTransparentBackColor; }
				set
				{
					this.supportTransparentBackColor = value;
				}
			}

			#endregion ControlInfo PUBLIC
		}

		#endregion class ControlInfo

		#region enum ControlType

		/// <summary>
		/// An enumeration that specifies whether a control is used for rendering or for editing.
		/// </summary>
		public enum ControlType
		{
			/// <summary>
			/// Control used for rendering the editor.
			/// </summary>
			Rendering,

			/// <summary>
			/// Control used when editing.
			/// </summary>
			Editing
		}

		#endregion // enum ControlType

		/// <summary>
		/// Constructor.
		/// </summary>
		public ControlContainerEditor() : base()
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="defaultOwner">The default owner for the editor.</param>
		public ControlContainerEditor( EmbeddableEditorOwnerBase defaultOwner ): base( defaultOwner )
		{
		}

		#region Public Properties/Methods

		/// <summary>
		/// Determines whether or not the BackColor, ForeColor, BackgroundImage and BackgroundImageLayout properties 
		/// of the editing control will be changed by the BackColor, ForeColor, BackgroundImage and BackgroundImageLayout properties
		/// with styles specified through EmbeddableEditorOwnerBase instance's RenderAppearance, HotTrackAppearance and Style properties, 
		/// as well as the Nulltext appearance as specified in the Style by the EditorStyles.NullText, etc.
		/// <p class="body">Setting this property to false will cause the editing control to always draw with its default BackColor, ForeColor, BackgroundImage
		/// and BackgroundImageLayout properties.</p>
		/// </summary>
		/// <remarks>
		/// <p class="note"><b>Note: </b></p>The TransparencyKey property of the editing 
		/// control should be set to a flat color and not the BackColor. TransparencyKey 
		/// property is not supported at design time for some container editors, and for 
		/// those cases, some other mechanism should be used to set that property at runtime
		/// (such as a subclassed control). Beginning in v2009 volume 1, TransparencyKey property is
		/// supported at design time for TextEditor, MaskedTextEditor, CurrencyEditor, PercentEditor and
		/// NumberEditor. 
		/// </remarks>
		/// <seealso cref="ApplyOwnerAppearanceToRenderingControl"/>
		/// <seealso cref="RenderingControlPropertyName"/>
		public bool ApplyOwnerAppearanceToEditingControl
		{
			get
			{
				return this.ControlInfos[ ControlType.Editing ].ApplyOwnerAppearance;
			}
			set
			{
				this.ControlInfos[ ControlType.Editing ].ApplyOwnerAppearance = value;
			}
		}

		/// <summary>
		/// Determines whether or not the BackColor, ForeColor, BackgroundImage and BackgroundImageLayout properties 
		/// of the rendering control will be changed by the BackColor, ForeColor, BackgroundImage and BackgroundImageLayout properties
		/// with styles specified through EmbeddableEditorOwnerBase instance's RenderAppearance, HotTrackAppearance and Style properties, 
		/// as well as the Nulltext appearance as specified in the Style by the EditorStyles.NullText, etc.
		/// <p class="body">Setting this property to false will cause the rendering control to always draw with its default BackColor, ForeColor, BackgroundImage
		/// and BackgroundImageLayout properties.</p>
		/// </summary>
		/// <remarks>
		/// <p class="note"><b>Note: </b></p>The TransparencyKey property of the rendering 
		/// control should be set to a flat color and not the BackColor. TransparencyKey 
		/// property is not supported at design time for some container editors, and for 
		/// those cases, some other mechanism should be used to set that property at runtime
		/// (such as a subclassed control). Beginning in v2009 volume 1, TransparencyKey property is
		/// supported at design time for TextEditor, MaskedTextEditor, CurrencyEditor, PercentEditor and
		/// NumberEditor. 
		/// </remarks>
		/// <seealso cref="ApplyOwnerAppearanceToEditingControl"/>
		/// <seealso cref="EditingControlPropertyName"/>
		public bool ApplyOwnerAppearanceToRenderingControl
		{
			get
			{
				return this.ControlInfos[ ControlType.Rendering ].ApplyOwnerAppearance;
			}
			set
			{
				this.ControlInfos[ ControlType.Rendering ].ApplyOwnerAppearance = value;
			}
		}
		/// <summary>
		/// Gets or sets the Control that will be used when the element is in edit mode.
		/// </summary>
		/// <remarks>
		/// <p class="note">While the editor is in edit mode the control specified here will appear as a child of a
		/// control that will be positioned over the cell allowing editing. This control will typically be a TextBox
		/// control like a <see cref="TextBox"/> or a <see cref="Infragistics.Win.UltraWinEditors.UltraNumericEditor"/>, although
		/// any custom control can be used. Once the editor has assigned its value to this control, it will call
		/// the control's <b>Focus</b> method to give the control focus. </p>
		/// </remarks>
		public System.Windows.Forms.Control EditingControl
		{
			get
			{
				return this.ControlInfos[ ControlType.Editing ].Control;
			}
			set
			{
				ControlInfo controlInfo = this.ControlInfos[ ControlType.Editing ];
				if ( controlInfo.Control == value )
					return;

				// One control cannot be both the rendering and the editing control, because each
				// is parented and made visible or hidden independently.
				if ( value != null && value == this.ControlInfos[ ControlType.Rendering ].Control )
					throw new ArgumentException( SR.GetString("LE_ArgumentException_189") );

				// Handlers must come off the old control before it is replaced. Otherwise the
				// unhook methods would act on the new control.
				this.UnHookEvents( ControlType.Editing );
				this.UnHookPropertyChanged( ControlType.Editing );

				controlInfo.Control = value;
				// A newly assigned editing control is hidden until edit mode shows it. In design
				// mode SetControlVisibility leaves it alone.
				this.SetControlVisibility( ControlType.Editing, false );

				this.HookPropertyChanged( ControlType.Editing );
				this.HookEvents( ControlType.Editing );
			}
		}
		/// <summary>
		/// Gets or sets the name of the property on the editing control for this editor that represents the value
		/// that the editor should be managing. 
		/// </summary>
		/// <remarks>
		/// <p class="body">By default this editor will set the EditingControl's 'Text' 
		/// property. However, in cases where the underlying data type is not a string 
		/// but the control that handles text input/output has a different property, such
		/// as a 'Value' property, then the editor needs to be notified which property
		/// it needs to set on the EditingControl. It will use reflection to get and set 
		/// the default property (such as the Text property), however by setting this 
		/// value you can define any property to be set on the EditingControl.</p>
		/// </remarks>
		public string EditingControlPropertyName
		{
			get
			{
				return this.ControlInfos[ ControlType.Editing ].PropertyName;
			}
			set
			{
				ControlInfo controlInfo = this.ControlInfos[ ControlType.Editing ];
				if ( controlInfo.PropertyName == value )
					return;

				this.UnHookPropertyChanged( ControlType.Editing );

				controlInfo.PropertyName = value;

				this.HookPropertyChanged( ControlType.Editing );
			}
		}
		/// <summary>
		/// Determines what action the editor should take when it recieves a MouseDown message when it 
		/// is not in edit mode.
		/// </summary>
		/// <remarks>
		/// <p class="body">This property allows you to specify what should happen when a click is done is this
		/// editor when it is not in edit mode. The default setting for this is <b>DontEnterEditModeOrClick</b>.</p>
		/// <p class="note">The parent control must be an descendant of <see cref="Infragistics.Win.UltraWinGrid.UltraGrid"/> or <see cref="Infragistics.Win.UltraWinDataSource.UltraDataSource"/>.</p>
		/// <p class="note">Note: the behavior of the <b>EnterEditModeAndClick</b> setting will not always work as expected because the way things are processed on mouse down. In some cases, the element clicked on is different than the element that is currently being edited because the process is asynchronous and another action is executed before the mouse down completes. To define how these details are handled, attach a delegate to the UltraGridControlContainerEditor or UltraDataSourceControlContainerEditor BeforeEnterEditMode event in which additional checking is done to determine if the simulated click should take place. Because of these details, the recommended setting for this property is to leave it set to the default setting of <b>DontEnterEditModeOrClick</b>.</p>
		/// </remarks>
		public Infragistics.Win.UltraWinEditors.EnterEditModeMouseBehavior EnterEditModeMouseBehavior
		{
			get
			{
				return this.enterEditModeMouseBehavior;
			}
			set
			{
				if ( ! Enum.IsDefined( typeof( Infragistics.Win.UltraWinEditors.EnterEditModeMouseBehavior ), value ) )
					throw new System.ComponentModel.InvalidEnumArgumentException( "EnterEditModeMouseBehavior", ( int )value, typeof( Infragistics.Win.UltraWinEditors.EnterEditModeMouseBehavior ) );

				this.enterEditModeMouseBehavior = value;
			}
		}

		/// <summary>
		/// Gets or sets the Control that will be used to render the grid element when the element is not being edited.
		/// </summary>
		/// <remarks>
		/// <p class="note">When the grid element associated with the element is not being edited, the editor's 
		/// CreateEmbeddableElement method will ask this editor to tell it what should be rendered in the grid element. 
		/// This method will take the value of the underlying data for the grid element and assign it to the Control 
		/// specified in this property. This will add the control as a child of a placeholder control and will draw it to
		/// the grid element using the ControlPaint.DrawToBitmap method. </p> 
		/// <p class="body">The control can be any Windows.Control, although since this control will not actually be parented
		/// on the grid element, you may have difficulty controlling the size of the control or setting it to match
		/// the exact size of the element and will also have problems with any control that responds to the Visible = false
		/// message (e.g. it won't draw until it's visible).</p>
		/// </remarks>
		public System.Windows.Forms.Control RenderingControl
		{
			get
			{
				return this.ControlInfos[ ControlType.Rendering ].Control;
			}
			set
			{
				ControlInfo controlInfo = this.ControlInfos[ ControlType.Rendering ];

				// The conflict check comes before the equality check, so assigning the editing
				// control here always throws, even when the value matches.
				if ( value != null && value == this.ControlInfos[ ControlType.Editing ].Control )
					throw new ArgumentException( SR.GetString("LE_ArgumentException_189") );

				if ( controlInfo.Control == value )
					return;

				this.UnHookEvents( ControlType.Rendering );

				controlInfo.Control = value;
				this.SetControlVisibility( ControlType.Rendering, false );
				this.HookEvents( ControlType.Rendering );
			}
		}
		/// <summary>
		/// Gets or sets the name of the property on the rendering control for this editor that represents the value
		/// that the editor should be managing. 
		/// </summary>
		/// <remarks>
		/// <p class="body">By default this editor will set the EditingControl's 'Text' 
		/// property. However, in cases where the underlying data type is not a string 
		/// but the control that handles text input/output has a different property, such
		/// as a 'Value' property, then the editor needs to be notified which property
		/// it needs to set on the RenderingControl. It will use reflection to get and set 
		/// the default property (such as the Text property), however by setting this 
		/// value you can define any property to be set on the RenderingControl.</p>
		/// </remarks>
		public string RenderingControlPropertyName
		{
			get
			{
				return this.ControlInfos[ ControlType.Rendering ].PropertyName;
			}
			set
			{
				ControlInfo controlInfo = this.ControlInfos[ ControlType.Rendering ];
				if ( controlInfo.PropertyName == value )
					return;

				this.UnHookPropertyChanged( ControlType.Rendering );

				controlInfo.PropertyName = value;

				this.HookPropertyChanged( ControlType.Rendering );
			}
		}



		#endregion // Public Properties/Methods

		#region Private/Internal Methods/Properties

		internal virtual Infragistics.Win.UltraWinEditors.ControlContainerEditorHost ControlContainerEditorHost
		{
			get
			{
				if ( this.controlContainerEditorHost == null && ! this.Disposed )
				{
					try
					{
						// Creating the host that has UI permissions requires asserting the
						// unmanaged-code permission. If that fails, the plain host is used
						// instead, and SimulateMouseDown then finds no
						// ControlContainerEditorHostWithUIPermissions and does nothing.
						SecurityPermission perm = new SecurityPermission( SecurityPermissionFlag.UnmanagedCode );
						if( Utilities.CanAssert )
							perm.Assert();

                        this.CreateControlHostContainerWithUIPermissions();
					}
					catch
					{
						this.controlContainerEditorHost = new Infragistics.Win.UltraWinEditors.ControlContainerEditorHost( this );
					}

					// The host is parked off-screen when it is created. OnBeforeEnterEditMode
					// later moves it over the cell with SetBounds.
					this.controlContainerEditorHost.Location = new Point( -10000, -10000 );
				}

				return this.controlContainerEditorHost;
			}
		}

        private void CreateControlHostContainerWithUIPermissions()
        {
            this.controlContainerEditorHost = new Infragistics.Win.UltraWinEditors.ControlContainerEditorHostWithUIPermissions(this);   
        }

		private Dictionary<ControlType, ControlInfo> ControlInfos
		{
			get
			{
				if ( this.controlInfos == null )
				{
					this.controlInfos = new Dictionary<ControlType, ControlInfo>( 2 );

					ControlInfo controlInfo;

					controlInfo = new ControlInfo();
					this.controlInfos.Add( ControlType.Rendering, controlInfo );

					controlInfo = new ControlInfo();
					this.controlInfos.Add( ControlType.Editing, controlInfo );
				}

				return this.controlInfos;
			}
		}

		/// <summary>
		/// Gets or sets the value of the editing control.
		/// </summary>
		protected internal virtual object EditorValue
		{
			get
			{
				return this.GetControlValue( ControlType.Editing );
			}
			set
			{
				this.SetControlValue( ControlType.Editing, value );
				// The value is read back from the control, so lastEditorValue holds what the
				// control actually stores. For example, "5" set into an int property is stored as
				// 5.
				this.lastEditorValue = this.EditorValue;
			}
		}

		internal bool EnteringEditFromMouseClick
		{
			get
			{
				return this.enteringEditFromMouseClick;
			}
			set
			{
				this.enteringEditFromMouseClick = value;
			}
		}

		private object GetControlValue( ControlType controlType )
		{
			ControlInfo controlInfo = this.ControlInfos[ controlType ];
	 
			PropertyDescriptorCollection properties = TypeDescriptor.GetProperties( controlInfo.Control );
			System.ComponentModel.PropertyDescriptor prop = properties[ controlInfo.PropertyNameResolved ];

			if ( prop == null )
				throw new ArgumentException( SR.GetString("LE_ArgumentException_190",
					controlInfo.PropertyNameResolved, controlInfo.Control.GetType() ) );

			return prop.GetValue( controlInfo.Control );
		}

		/// <summary>
		/// Visible is set through TypeDescriptor, and a control without a "Visible" property is
		/// skipped.
		/// </summary>
		private void SetControlVisibility( ControlType controlType, bool visible )
		{
			ControlInfo controlInfo = ControlInfos[ controlType ];

			if ( controlInfo.Control == null )
				return;

			// Don't modify the visibility of the control if being designed in a designer.
			//
			if ( controlInfo.Control.Site != null && controlInfo.Control.Site.DesignMode )
				return;

			PropertyDescriptor visibleProp = TypeDescriptor.GetProperties( controlInfo.Control )[ "Visible" ];
			if ( visibleProp == null )
				return;
	 
			visibleProp.SetValue( controlInfo.Control, visible );
		}

		internal Infragistics.Win.UltraWinEditors.RenderingControlHost RenderingControlHost
		{
			get
			{
				if ( this.renderingControlHost == null )
				{
					this.renderingControlHost = new Infragistics.Win.UltraWinEditors.RenderingControlHost();
				}

				return this.renderingControlHost;
			}
		}

		/// <summary>
		/// Gets or sets the value of the rendering control.
		/// </summary>
		protected internal virtual object RendererValue
		{
			get
			{
				return this.GetControlValue( ControlType.Rendering );
			}
			set
			{
				this.SetControlValue( ControlType.Rendering, value );
			}
		}

		private void SetControlValue( ControlType controlType, object newValue )
		{
			ControlInfo controlInfo = ControlInfos[ controlType ];

			if ( ! controlInfo.DoesPropertyExist() )
				return;

			// Don't modify the value of the control if being designed in a designer.
			//
			if ( controlInfo.Control.Site != null && controlInfo.Control.Site.DesignMode )
				return;
	 
			PropertyDescriptorCollection properties = TypeDescriptor.GetProperties( controlInfo.Control );
			PropertyDescriptor prop = properties[ controlInfo.PropertyNameResolved ];

			if ( prop == null )
				throw new ArgumentException( SR.GetString("LE_ArgumentException_190",
					controlInfo.PropertyNameResolved, controlInfo.Control.GetType() ) );

			// The value is converted to the target property's type first. A null value is passed
			// through unconverted.
			object localVal = newValue;

			if ( newValue != null )
				localVal = ValueConstraint.ValueToDataValue( newValue, prop.PropertyType, null, null );

			// We need a backup logic to handle DBNulls on value types that are not Nullable. As well as the reverse.
			//
			try
			{
				prop.SetValue( controlInfo.Control, localVal );
			}
			catch
			{
				// Second attempt: a DBNull that a string or Nullable property refused is turned
				// into null. Any other value is retried as is. If the retry also fails, the
				// control keeps its previous value.
				try
				{
					if ( localVal is System.DBNull )
					{
						// Nulltext set in the Embeddable will convert the value to DBNull(which.Value will return also). Just so we wont have to too much coding,
						// and we wont need to check if value is DBNull anywhere else.
						//
						if ( prop.PropertyType == typeof( string ) || Utilities.IsNullableType( prop.PropertyType ) )
						{
							localVal = null;
						}
					}

					prop.SetValue( controlInfo.Control, localVal );
				}
				catch
				{
				}
			}
		}

		internal bool ShouldRenderRenderingControl
		{
			get
			{
				// Don't render anything if being designed in a designer.
				//
				System.Windows.Forms.Control  control = this.RenderingControl;

				if ( control == null )
					return false;

				return ! (control.Site != null && control.Site.DesignMode);
			}
		}

		private void HookPropertyChanged( ControlType controlType )
		{
			ControlInfo controlInfo = this.ControlInfos[ controlType ];

			if ( controlInfo.IsPropertyChangeHooked )
				return;

			controlInfo.IsPropertyChangeHooked = false;
			if ( controlInfo.Control == null )
				return;

			// The event name is formed by appending "Changed" to the resolved property name, for
			// example "ValueChanged".
			EventDescriptor eventDescriptor =  TypeDescriptor.GetEvents( controlInfo.Control )[ controlInfo.PropertyNameResolved + "Changed" ];

			if ( eventDescriptor == null )
				return;

			// Only "<Property>Changed" events of type EventHandler are hooked. Any other signature
			// leaves the property unhooked, and no ValueChanged is raised from it.
			if ( eventDescriptor.EventType != typeof( System.EventHandler ) )
				return;

			eventDescriptor.AddEventHandler( controlInfo.Control, new System.EventHandler( this.control_PropertyChanged ) );
			controlInfo.IsPropertyChangeHooked = true;
		}

		private void UnHookPropertyChanged( ControlType controlType )
		{
			ControlInfo controlInfo = this.ControlInfos[ controlType ];

			if ( ! controlInfo.IsPropertyChangeHooked )
				return;

			if ( controlInfo.Control == null )
				return;

			// Looks up the event by the name recorded when hooking, not the current name. Callers
			// unhook before changing PropertyName.
			EventDescriptor eventDescriptor =  TypeDescriptor.GetEvents( controlInfo.Control )[ controlInfo.LastHookedPropertyName + "Changed" ];

			if ( eventDescriptor == null )
				return;

			eventDescriptor.RemoveEventHandler( controlInfo.Control, new System.EventHandler( this.control_PropertyChanged ) );
			controlInfo.IsPropertyChangeHooked = false;
		}

		private bool IsControlNull( ControlType controlType )
		{
			switch ( controlType )
			{
				case ( ControlType.Rendering ):
				{
					return this.RenderingControl == null;
				}
				case ( ControlType.Editing ):
				{
					return this.EditingControl == null;
				}
				default:
				{
					throw new ArgumentException( "Unknown ControlType" );
				}
			}
		}

		internal bool ResolveNullTextAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps, EmbeddableEditorOwnerBase owner, object ownerContext, bool isHotTracking)
		{
			if (null == owner)
				return false;

			EmbeddableUIElementBase elem = this.ElementBeingEdited;
			if (null != elem && elem.Owner == owner && elem.OwnerContext == ownerContext)
				return false;

			string nullText = string.Empty;
			if (!owner.GetNullText(ownerContext, out nullText) || nullText == null || nullText.Length <= 0)
				return false;

			object value = this.GetDataFilteredDestinationValue(ConversionDirection.OwnerToEditor, owner, ownerContext);
			if (value != null && value != DBNull.Value)
				return false;

			ResolutionOrderInfo orderInfo;
			UIRole role = StyleUtilities.GetCachedRoleHelper(ref cachedNullTextRole, owner, ownerContext, "NullText", out orderInfo);

			StyleUtilities.ResolveAppearance(true, orderInfo, role, ref appearance, ref requestedProps, RoleState.Normal);
			if (orderInfo.UseControlInfo)
				owner.ResolveAppearance(ownerContext, ref appearance, ref requestedProps, EmbeddableEditorArea.NullText, isHotTracking);
			StyleUtilities.ResolveAppearance(false, orderInfo, role, ref appearance, ref requestedProps, RoleState.Normal);

			return false;
		}

		internal override void ResolveOwnerNullTextAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps, EmbeddableEditorOwnerBase owner, object ownerContext )
		{
			this.ResolveNullTextAppearance( ref appearance, ref requestedProps, owner, ownerContext, false );
		}

		internal static AppearanceData ResolveOwnerAppearance( EmbeddableEditorOwnerBase owner, object ownerContext )
		{
			AppearancePropFlags requestedProps = AppearancePropFlags.AllRender;
			AppearanceData appearance = new AppearanceData();

			owner.ResolveAppearance( ownerContext, ref appearance, ref requestedProps );

			return appearance;
		}

		internal bool SetFocusWithValidation()
		{
			// If focus cannot be moved to the editing control, edit mode is left without applying
			// changes, and the owner keeps the value.
			if ( this.EditingControl.Focused )
				return true;

			bool gotFocus = Utilities.FocusControl( this.EditingControl );
			
			// They didn't get focus properly, so kick it out of edit mode.  We can
			// leave the value in the editor and let the containing grid deal with it.
			//
			if ( ! gotFocus )
				this.ExitEditMode( false, true );

			return gotFocus;
		}

		private void SimulateMouseDown()
		{
			// The as-cast gives null for the plain host created in the fallback path, so no click
			// is simulated in that case.
			Infragistics.Win.UltraWinEditors.ControlContainerEditorHostWithUIPermissions host = this.ControlContainerEditorHost as Infragistics.Win.UltraWinEditors.ControlContainerEditorHostWithUIPermissions;
			
			if ( host !=  null )
				host.SimulateLButtonDown();
		}

		private void HookEvents( ControlType controlType )
		{
			this.UnHookEvents( controlType );

			ControlInfo controlInfo = this.ControlInfos[ controlType ];
			if ( controlInfo.Control == null )
				return;

			switch ( controlType )
			{
				case ( ControlType.Rendering ):
				{
					controlInfo.Control.Disposed += new EventHandler( this.RenderingControl_Disposed );
					break;
				}
				case ( ControlType.Editing ):
				{
					controlInfo.Control.Disposed += new EventHandler( this.EditingControl_Disposed );
					break;
				}
				default:
				{
					throw new ArgumentException( "Unknown ControlType" );
				}
			}
		}

		private void UnHookEvents( ControlType controlType )
		{
			ControlInfo controlInfo = this.ControlInfos[controlType];
			if (controlInfo.Control == null)
				return;

			switch ( controlType )
			{
				case ( ControlType.Rendering ):
				{
					controlInfo.Control.Disposed -= new EventHandler( this.RenderingControl_Disposed );
					break;
				}
				case ( ControlType.Editing ):
				{
					controlInfo.Control.Disposed -= new EventHandler( this.EditingControl_Disposed );
					break;
				}
				default:
				{
					throw new ArgumentException( "Unknown ControlType" );
				}
			}
		}

		/// <summary>
		/// Set the properties on the specified owner's control 
		/// </summary>
		/// <param name="controlType">Specifies whether the rendering or the editing control is affected.</param>
		/// <param name="appearance"></param>
		protected internal void ApplyOwnerAppearance( ControlType controlType, ref AppearanceData appearance )
		{
			ControlInfo controlInfo = this.ControlInfos[ controlType ];
			if ( ! controlInfo.ApplyOwnerAppearance )
				return;

			Control control = controlInfo.Control;

			// Each flag turns false for good once its setter has thrown on this control. It is
			// reset only when a different control is assigned.
			bool shouldSetBackColor = controlInfo.ShouldSetProperty( ControlInfo.ControlProperty.BackColor );
			bool shouldSetForeColor = controlInfo.ShouldSetProperty( ControlInfo.ControlProperty.ForeColor );
			bool shouldSetBackgroundImage = controlInfo.ShouldSetProperty( ControlInfo.ControlProperty.BackgroundImage );
			bool shouldSetBackgroundImageLayout = controlInfo.ShouldSetProperty( ControlInfo.ControlProperty.BackgroundImageLayout );
			
			if ( shouldSetBackColor )
			{
				bool appliedBackColor = false;

				// An opaque colour (alpha 255) is applied directly. Any other colour is tried only
				// while the control has not yet refused transparency.
				if ( appearance.BackColor.A == 255 )
				{
					try
					{
						control.BackColor = appearance.BackColor;
						appliedBackColor = true;
					}
					catch
					{
						controlInfo.SetShouldSetProperty( ControlInfo.ControlProperty.BackColor, false );
					}
				}
				else if ( controlInfo.SupportTransparentBackColor )
				{
					try
					{
						control.BackColor = appearance.BackColor;
						appliedBackColor = true;
					}
					catch ( ArgumentException )
					{
						controlInfo.SupportTransparentBackColor = false;
					}
					catch
					{
						controlInfo.SetShouldSetProperty( ControlInfo.ControlProperty.BackColor, false );
					}
				}

				// This fallback runs when the colour could not be applied but BackColor is still
				// allowed. An empty or transparent colour restores the colour the control had when
				// it was assigned. Any other colour loses its alpha, so ARGB(128, 255, 0, 0)
				// becomes (255, 255, 0, 0).
				if ( controlInfo.ShouldSetProperty( ControlInfo.ControlProperty.BackColor ) && ! appliedBackColor )
				{
					if ( appearance.BackColor.IsEmpty || appearance.BackColor == Color.Transparent )
					{
						control.BackColor = controlInfo.OriginalBackColor;
					}
					else
					{
						control.BackColor = Color.FromArgb( appearance.BackColor.R, appearance.BackColor.G, appearance.BackColor.B );
					}
				}
			}

			if ( shouldSetForeColor )
			{
				try
				{
					control.ForeColor = appearance.ForeColor;
				}
				catch
				{
					controlInfo.SetShouldSetProperty( ControlInfo.ControlProperty.ForeColor, false );
				}
			}
			
			if ( shouldSetBackgroundImage )
			{
				try
				{
					control.BackgroundImage = appearance.ImageBackground;
				}
				catch
				{
					controlInfo.SetShouldSetProperty( ControlInfo.ControlProperty.BackgroundImage, false );
				}
			}
			
			if ( shouldSetBackgroundImageLayout )
			{
				try
				{
					switch ( appearance.ImageBackgroundStyle )
					{
						case ImageBackgroundStyle.Centered:
							control.BackgroundImageLayout = ImageLayout.Center;
							break;
						case ImageBackgroundStyle.Stretched:
							control.BackgroundImageLayout = ImageLayout.Stretch;
							break;
						case ImageBackgroundStyle.Tiled:
							control.BackgroundImageLayout = ImageLayout.Tile;
							break;
						default:
							control.BackgroundImageLayout = ImageLayout.None;
							break;
					}
				}
				catch
				{
					controlInfo.SetShouldSetProperty( ControlInfo.ControlProperty.BackgroundImageLayout, false );
				}
			}
		}

		#endregion Private/Internal Methods/Properties

		#region GetRendererImage

		/// <summary>
		/// Gets an image for the specified size from the control used in rendering.
		/// </summary>
		/// <param name="imageSize">Desired dimensions of the resulting image.</param>
		/// <param name="owner">Owner from which appearance resolution will be forwarded.</param>
		/// <param name="ownerContext">Contextual information relating to the request.</param>
		/// <param name="controlContainerEmbeddableUIElement">The embeddable element the image is rendered for.</param>
		/// <returns>An image displayed with the specified cell appearance.</returns>
		/// <seealso cref="RenderingControl"/>
		public Image GetRendererImage(Size imageSize, EmbeddableEditorOwnerBase owner, object ownerContext, ControlContainerEmbeddableUIElement controlContainerEmbeddableUIElement )
		{
			Control rendererControl = this.RenderingControl;

			if ( rendererControl == null ) 
				return null;

			rendererControl.Size = imageSize;

			AppearanceData appearance = ControlContainerEditor.ResolveOwnerAppearance( owner, ownerContext );
			this.ApplyOwnerAppearance( ControlType.Rendering, ref appearance );

			object val = this.GetDataFilteredDestinationValue( ConversionDirection.OwnerToEditor, owner, ownerContext );
			this.RendererValue = val;

			RenderingControlHost renderingControlHost = null;
			// Without a parent control the rendering control is drawn unparented. As the property
			// remarks note, some controls may not paint then.
			Control parent = owner.GetControl( ownerContext );

			if ( parent != null )
			{
				renderingControlHost = this.RenderingControlHost;

                renderingControlHost.SetEmbeddableElement(controlContainerEmbeddableUIElement);

				// Puts the host far outside the parent's visible area, so the rendering control
				// can be drawn into a bitmap without ever showing on screen.
				renderingControlHost.SetBounds( int.MinValue + 1, int.MinValue + 1, imageSize.Width, imageSize.Height );

				if ( ! parent.Controls.Contains( renderingControlHost ) )

					parent.Controls.Add( renderingControlHost );

				rendererControl.Dock = DockStyle.Fill;

				if ( !renderingControlHost.Controls.Contains( rendererControl ) )
					renderingControlHost.Controls.Add( rendererControl );

				if ( !rendererControl.Visible )
					this.SetControlVisibility( ControlType.Rendering, true );
			}

			Bitmap image = new Bitmap(imageSize.Width, imageSize.Height);
			rendererControl.DrawToBitmap(image, new Rectangle(Point.Empty, imageSize));

			// The element is attached only while drawing. The caller owns the returned bitmap and
			// must dispose it.
			if (renderingControlHost != null)
			{
				renderingControlHost.SetEmbeddableElement(null);
			}
		
			return image;
		}

		#endregion // GetRendererImage

		#region Base class overrides

		/// <summary>
		/// Returns a boolean indicating if the editor can be used to edit the specified data type.
		/// </summary>
		/// <param name="type">The type that must be supported to edit.</param>
		/// <returns>True if the editor can edit the specified type, false otherwise.</returns>
		public override bool CanEditType( Type type )
		{
			if ( this.EditingControl == null )
				return false;

			// Editing needs an editing control. Beyond that there is no data type restriction.
			return ( this.CanRenderType( type ) );
		}

		/// <summary>
		/// Returns a boolean determining if the editors active edit element within a context
		/// can receive focus.
		/// </summary>
		/// <returns>True if the editor can receive focus, otherwise false.</returns>
		/// <remarks>The control ensures that a focusable element is only in edit mode if it is capable
		/// of receiving focus.</remarks>
		public override bool CanFocus
		{
			get
			{
				return ( this.EditingControl != null );
			}
		}

		/// <summary>
		/// Returns a boolean indicating if the editor can be used to render the specified data type.
		/// </summary>
		/// <param name="type">The type that must be supported to render.</param>
		/// <returns>Control containers don't have any type restrictions.</returns>
		public override bool CanRenderType( Type type )
		{
			return true;
		}

		/// <summary>
		/// Throws a NotSupportedException exception. Some editors that exist for an 
		/// embeddable editor owner on all of its rows (e.g. data rows and template 
		/// add-row) must exist for all the rows and can't exist for a specific row.
		/// </summary>
		/// <param name="defaultOwner">The default owner for the editor.</param>
		/// <returns></returns>
		public override EmbeddableEditorBase Clone(EmbeddableEditorOwnerBase defaultOwner)
		{
			// This editor cannot be cloned per row. Share one instance instead.
			throw new NotSupportedException();
		}

		/// <summary>
		/// Returns a string containing the edit text for the current value.
		/// </summary>
		/// <returns>A string containing the current text representing the current value.</returns>
		/// <remarks>This method can only be invoked when the editor is in edit mode... An exception will be
		/// thrown if this method is invoked when the editor is not in edit mode.</remarks>
		public override string CurrentEditText
		{
			get
			{
				if ( ! this.IsInEditMode )
					throw new ArgumentException( SR.GetString("LE_ArgumentException_15") );

				EmbeddableUIElementBase embeddableElement = this.ElementBeingEdited;

				return this.DataValueToText( this.EditorValue, embeddableElement.Owner, embeddableElement.OwnerContext );
			}
		}

		/// <summary>
		/// Sets the input focus on the active activeElementBeingEdited. 
		/// </summary>
		/// <returns>True if the editor could be focused, otherwise false.</returns>
		public override bool Focus()
		{
			if ( this.EditingControl == null )
				return false;

			if ( !this.IsInEditMode )
				return false;

			if ( this.Focused || this.EditingControl.ContainsFocus )
				return true;

			return this.EditingControl.Focus();
		}

		/// <summary>
		/// Returns true if the editors active editElement has the input focus.
		/// </summary>
		public override bool Focused
		{
			get
			{
				if ( this.EditingControl == null )
					return false;

				if ( !this.IsInEditMode )
					return false;

				return this.EditingControl.Focused;
			}
		}

		/// <summary>
		/// Determines the automatically converted destination value getter.
		/// </summary>
		/// <param name="direction">The source and destinations are specified by this parameter.</param>
		/// <param name="sourceVal">The source value, which the method will convert to a destination value.</param>
		/// <param name="destinationType">The type of the destination value.</param>
		/// <param name="isValidConversion">The method will set it to true if the specified source/destination conversion is valid (supported by the editor), otherwise false.</param>
		/// <param name="owner">The owner scopes the appearance, DataType, etc. to the part of the UI that the editor element belongs to.</param>
		/// <param name="ownerContext">Identifies a place within the owner that the editor element belongs to.</param>
		/// <returns>The converted destination value.</returns>
		/// <remarks>
		/// <p class="note">In control container editors, the conversion is done in whatever the underlying contained 
		/// controls do, so typically, this method does not need to be called.</p>
		/// </remarks>
		protected override object GetAutoConvertedDestinationValue(
			ConversionDirection direction, object sourceVal,
			Type destinationType, out bool isValidConversion,
			EmbeddableEditorOwnerBase owner, object ownerContext )
		{
			if ( direction == ConversionDirection.EditorToDisplay )
			{
				isValidConversion = true;

				string nullText = string.Empty;
				owner.GetNullText( ownerContext, out nullText );

				// When text is passed in, we also need to get the index of the item in the value list.
				// 
				string text = null;

				IValueList itemList = owner.GetValueList( ownerContext );

				int index;

				if ( null != itemList )
				{
					index = -1;
					// In edit mode the value list's current selection provides the starting index.
					// Otherwise the index cached in the owner's editor context for this cell is
					// used. GetText may update the index, and any index of 0 or more is cached
					// back.
					if ( this.IsInEditMode )
						index = itemList.SelectedItemIndex;
					else
					{                        
						object editorContext = owner.GetEditorContext( ownerContext );
						if (editorContext is int)
							index = (int)editorContext;
					}

					text = itemList.GetText( sourceVal, ref index );

                    if(index > -1)
					    owner.SetEditorContext( ownerContext, index );

					if ( null != text )
					{
						EditorWithText.ApplyCharacterCasing( this.ElementBeingEdited, ref text );
						return text;
					}
				}

				// Null or DBNull displays as the owner's null text. This can be an empty string
				// when GetNullText gives nothing.
				if ( null == sourceVal || sourceVal is DBNull )
					return nullText;


				string editText = string.Empty;

				// Since we are not evaluating edit mode when calling DataValueToText inside 
				// GetElementText, we need to pass in false for returnNullTextWhenValueIsNull 
				// while in edit mode, otherwise it will return the nulltext instead.
				// 
				bool returnNullTextWhenValueIsNull = !this.IsInEditMode;

				editText = this.DataValueToText(sourceVal, owner, ownerContext, returnNullTextWhenValueIsNull);

				if ( editText == null )
					return nullText;

				return editText;
			}

			return base.GetAutoConvertedDestinationValue(
				direction, sourceVal, destinationType, out isValidConversion,
				owner, ownerContext );
		}

		/// <summary>
		/// Returns the text to be displayed in the passed in element.
		/// </summary>
		/// <param name="element">The element, whose text to return.</param>
		/// <param name="ignorePasswordChar">If IsPasswordChar and this flag is passed in as true, then returns the text unobfuscated.</param>
		/// <returns>The text from the underlying value filtered for datatype and display formatting.</returns>
		protected internal virtual string GetElementText( EmbeddableUIElementBase element, bool ignorePasswordChar )
		{
			if ( this != element.Editor as ControlContainerEditor )
				return string.Empty;

			EmbeddableEditorOwnerBase owner = element.Owner;
			object ownerContext = element.OwnerContext;

			object val = null;

			if ( null != element && element == this.ElementBeingEdited && this.IsInEditMode && ! this.isInOnBeforeEnterEditMode )
			{
				val = this.EditorValue;
			}
			else
			{
				val = this.GetDataFilteredDestinationValue( ConversionDirection.OwnerToEditor, owner, ownerContext );
			}
			
			return (string)this.GetDataFilteredDestinationValue( val, ConversionDirection.EditorToDisplay, owner, ownerContext );
		}

		/// <summary>
		/// Returns the editor's value. This is a function that derived editors must implement. Not intended to be called by the user.
		/// </summary>
		/// <returns>The current editor value.</returns>
		protected override object GetEditorValue()
		{
			return this.EditorValue;
		}

		/// <summary>
		/// Returns the element that should be displayed by the owner. This is a function that derived editors must implement. Not intended to be called by the user.
		/// </summary>
		/// <param name="parentElement">The parent element of the embeddable element to be created.</param>
		/// <param name="owner">The owner is the object to be queried for information about appearances, size of elements, etc... and is needed in cell-based contexts such as the grid.</param>
		/// <param name="ownerContext">Identifies a place within the owner that the editor element belongs to.</param>
		/// <param name="includeEditElements">True if the element should be sure to include any edit related child elements. Otherwise false.</param>
		/// <param name="reserveSpaceForEditElements">ReserveSpaceForEditElements</param>
		/// <param name="drawOuterBorders">The element drawn will take up space no matter what, this determines if the edit borders are drawn in the space (such as in the grid).</param>
		/// <param name="isToolTip">True if the element will be drawn in a tooltip, so the size should be adjusted accordingly.</param>
		/// <param name="previousElement">The embeddable element that was recently created by this editor. Can return this element or a new embeddable element.</param>
		/// <returns>An embeddable element for the owner to display.</returns>
		public override EmbeddableUIElementBase GetEmbeddableElement( UIElement parentElement,
			EmbeddableEditorOwnerBase owner, object ownerContext,
			bool includeEditElements, bool reserveSpaceForEditElements, bool drawOuterBorders, bool isToolTip,
			EmbeddableUIElementBase previousElement )
		{
			ControlContainerEmbeddableUIElement reusableInitedElement = null;

			// Only an exact ControlContainerEmbeddableUIElement is reused, not a derived type. The
			// element being edited is always re-initialized in place so the active edit is kept.
			if ( null != previousElement && previousElement.GetType() == typeof( ControlContainerEmbeddableUIElement ) )
				reusableInitedElement = previousElement as ControlContainerEmbeddableUIElement;

			if ( null != previousElement && this.ElementBeingEdited == previousElement )
			{
				((EmbeddableUIElementBase)previousElement).Initialize( owner, this, ownerContext,
					includeEditElements, reserveSpaceForEditElements, drawOuterBorders, isToolTip );
				return previousElement;
			}

			if ( null != reusableInitedElement && reusableInitedElement.Parent == parentElement && previousElement is ControlContainerEmbeddableUIElement )
			{
				((EmbeddableUIElementBase)previousElement).Initialize( owner, this, ownerContext,
					includeEditElements, reserveSpaceForEditElements, drawOuterBorders, isToolTip );
				return previousElement;
			}

			return new ControlContainerEmbeddableUIElement( parentElement, owner, this, ownerContext,
				includeEditElements, reserveSpaceForEditElements, drawOuterBorders, isToolTip );
		}

		/// <summary>
		/// Returns the type of the element that this editor creates when queried for embeddable element for rendering or editing purposes.
		/// </summary>
		/// <returns>Embeddable element type of a <see cref="Infragistics.Win.UltraWinEditors.ControlContainerEmbeddableUIElement"/></returns>
		/// <remarks>
		/// <p class="note"><b>Note:</b> When specializing an embeddable element (deriving it from UltraWinEditors.EmbeddableUIElementBase), you should also do the following:</p>
		/// <ol>
		///		<li class="body">Create an editor specialized for the new embeddable element type (derive it from UltraWinEditors.EmbeddableEditorBase).</li>
		///		<li class="body">Indicate that the editor creates an instance of the specialized element. Do this by overriding the EmbeddableEditorBase.GetEmbeddableElementType method and returning the type of the new specialized embeddable element.</li>
		///		<li class="body">Create an element specialized for the new editor. Do this by deriving it from the specialized embeddable element.</li>
		///		<li class="body">If necessary, create a UIElement-derived class (just for the purpose of reserving space) and return it in the specialized embeddable element's GetEditElement method.</li>
		///		<li class="body">If an editor supports editing and reserving space for edit elements, do all resizing for the editor's UI element (the one that is part of the grid) in EmbeddableUIElementBase.PositionChildElements. Do not do any resizing in the GetEditElement function of your editor-specific embeddable element. If you do need to define a custom element to reserve space, use the EmbeddableUIElementBase.EditElement property. In view style embeddable elements, use the EditElement property rather than creating a child element and setting the variable used by the GetEditElement call to point to the child element. </li>
		///	</ol>
		/// </remarks>
		public override Type GetEmbeddableElementType()
		{
			return typeof( ControlContainerEmbeddableUIElement );
		}

		/// <summary>
		/// Called to determine the size of the embeddable element that this editor will create.
		/// </summary>
		/// <param name="sizeInfo"></param>
		/// <returns>The size of the embeddable element that this editor will create.</returns>
		protected override System.Drawing.Size GetSize( ref EditorSizeInfo sizeInfo)
		{
			Size size = Size.Empty;

			EmbeddableEditorOwnerBase owner = sizeInfo.Owner;
			object ownerContext = sizeInfo.OwnerContext;

			Size textExtent = Size.Empty;
			AppearanceData appearanceData;

			// When a rendering control is shown, its PreferredSize is measured after it has been
			// given this cell's value and appearance, because both can change that size.
			if ( this.ShouldRenderRenderingControl )
			{
				object val = this.GetDataFilteredDestinationValue( ConversionDirection.OwnerToEditor, owner, ownerContext );
				this.RendererValue = val;

				appearanceData = ControlContainerEditor.ResolveOwnerAppearance( owner, ownerContext );
				this.ApplyOwnerAppearance( ControlType.Rendering, ref appearanceData );

				size = this.RenderingControl.PreferredSize;
			}
			else
			{
				bool getFullSize = sizeInfo.Full;

				Size padSize = Size.Empty;

				owner.GetPadding( ownerContext, out padSize );
				// Padding is counted on both sides. A pad of 3×2 adds 6 to width and 4 to height.
				size.Width += 2 * padSize.Width;
				size.Height += 2 * padSize.Height;

				if ( sizeInfo.IncludeBorders )
				{
					AdjustSizeForOwnerBorders( owner, ownerContext, ref size );
				}

				size.Width += 2;

				// The text width limit is reduced by the padding and borders already counted. When
				// Full is false, text width is not added at all, and only height comes from the
				// text.
				int maxTextWidth = ( ! getFullSize ? 0 : sizeInfo.MaxTextWidth - size.Width );
				Size textSize = this.GetTextSizeOfValue( owner, sizeInfo.OwnerContext, true, maxTextWidth, sizeInfo.IsToolTip );
				size.Width += ( ! getFullSize ? 0 : textSize.Width);
				size.Height += textSize.Height;

				EmbeddableElementDisplayStyle displayStyle = owner.GetDisplayStyle( ownerContext );

				if ( displayStyle != EmbeddableElementDisplayStyle.Standard
					&& displayStyle != EmbeddableElementDisplayStyle.Default )
				{
					EditorWithText.ExpandForDisplayStyle( displayStyle, ref size );
				}

				appearanceData = new AppearanceData();
				AppearancePropFlags requestedProps = AppearancePropFlags.ImageHAlign | AppearancePropFlags.ImageVAlign | AppearancePropFlags.Image;
				owner.ResolveAppearance( ownerContext, ref appearanceData, ref requestedProps );
			}

			Size imageSize = Size.Empty;

			if ( appearanceData.Image != null )
			{
				ImageList imageList = owner.GetImageList( ownerContext );
				Image backGroundImage = appearanceData.GetImage( imageList );

				if ( ! owner.GetSizeOfImages( ownerContext, out imageSize ) )
					imageSize = backGroundImage.Size;
			}

			// A vertically centred image overlaps the content, so the height becomes the larger of
			// the two. Otherwise the image height is added. Width follows the same rule using the
			// horizontal alignment.
			if ( appearanceData.ImageVAlign == VAlign.Middle )
				size.Height = ( Math.Max( imageSize.Height, size.Height ) );
			else
				size.Height += imageSize.Height;

			if ( appearanceData.ImageHAlign == HAlign.Center )
				size.Width = ( Math.Max( imageSize.Width, size.Width ) );
			else
				size.Width += imageSize.Width;

			return size;
		}

		/// <summary>
		/// Returns a boolean determining if the specified key should be passed on for processing.
		/// </summary>
		/// <param name="keyData">A Key value determining the key being pressed.</param>
		/// <returns>A boolean determining if the specified key should be passed on for processing.</returns>
		public override bool IsInputKey( System.Windows.Forms.Keys keyData )
		{
			// No key is claimed as an input key. Keys go to the contained editing control.
			return false;
		}

		/// <summary>
		/// This method is called by the base class to indicate that the editor 
		/// has changed into edit mode. This method gives us a chance to perform 
		/// any editor-specific cleanup work.
		/// </summary>
		protected override void OnAfterEnterEditMode()
		{
			this.ElementBeingEdited.DirtyChildElements();
			this.ElementBeingEdited.VerifyChildElements(true);  

			// The flag is cleared only when a click is simulated. In other cases it stays as the
			// caller set it.
			if ( EnteringEditFromMouseClick 
				&& this.EnterEditModeMouseBehavior == Infragistics.Win.UltraWinEditors.EnterEditModeMouseBehavior.EnterEditModeAndClick )
			{
				try
				{
					this.SimulateMouseDown();
				}
				catch
				{
				}

				this.EnteringEditFromMouseClick = false;
			}

			base.OnAfterEnterEditMode();
		}

		/// <summary>
		/// This method is called by the base class to indicate that the editor 
		/// is about to changed into edit mode. This method gives us a chance to set up 
		/// things so they're ready for edit mode, once the base class activates it.
		/// </summary>
		/// <param name="cancel">Boolean value - if true, we're not going to edit mode.  Otherwise, the base class will soon activate edit mode for this editor.</param>
		protected override void OnBeforeEnterEditMode(ref bool cancel)
		{
			// The base may cancel. The value must be read before edit mode begins, as noted below.
			base.OnBeforeEnterEditMode( ref cancel );

			if ( !cancel )
			{
				ControlContainerEmbeddableUIElement element = this.ElementBeingEdited as ControlContainerEmbeddableUIElement;
				
				if ( element != null )
				{
					EmbeddableEditorOwnerBase owner = element.Owner;
					object ownerContext = element.OwnerContext;

					// This call needs to happen BEFORE we enter edit mode.  If this is called
					// AFTER we are in edit mode, then we may end up applying the value from the
					// edit control to the cell twice.  
					//
					object val = this.GetDataFilteredDestinationValue( ConversionDirection.OwnerToEditor, owner, ownerContext );
					
					Control control = this.EditingControl;
					
					Rectangle rect = element.EditArea;
					
					// The host covers the cell's edit area, and the control fills it.
					this.ControlContainerEditorHost.SetBounds( rect.Left, rect.Top, rect.Width, rect.Height );
					
					control.Dock = DockStyle.Fill;

					control.TabIndex = 1;

					this.EditorValue = val;
					this.lastEditorValue = this.EditorValue;
					
					
					AppearanceData appearance = ControlContainerEditor.ResolveOwnerAppearance( owner, ownerContext );
					this.ApplyOwnerAppearance( ControlType.Editing, ref appearance );

					// The appearance is applied before the control is added and shown, so it does
					// not first appear with its own colours.
					this.ControlContainerEditorHost.Controls.Add( control );

					if ( ! control.Visible )
						this.SetControlVisibility( ControlType.Editing, true );

					Control parent = owner.GetControl( ownerContext );

					if ( parent != null )
					{
						parent.Controls.Add( this.ControlContainerEditorHost );
					}

					if ( ! this.ControlContainerEditorHost.Visible )
						this.ControlContainerEditorHost.Visible = true;

					// Focus is requested after the host is parented and visible. A hidden or
					// unparented control cannot take focus.
					control.Focus();
				}
			}
		}

		/// <summary>
		/// This method is called by the base class to indicate that the editor 
		/// is about to changed out of edit mode. This method gives us a chance 
		/// to do any editor-specific cleanup work
		/// </summary>
		/// <param name="cancel">Boolean value - if true we are not going to leave edit mode.</param>
		/// <param name="forceExit">Boolean value - if true, we don't want any editor to prohibit us from switching away from edit mode.</param>
		/// <param name="applyChanges">Boolean value - if false, we aren't going to bother trying to save changes.  We are going to restore the grid element to an unedited state.</param>
		protected override void OnBeforeExitEditMode(ref bool cancel, bool forceExit, bool applyChanges)
		{
			// If a contained control performs its own validation and fails it, 
			// stay in edit mode and let the contained control handle its validation.
			// 
			if ( !this.ControlContainerEditorHost.ValidateChildren( ) )
			{
				cancel = true;
				return;
			}

			base.OnBeforeExitEditMode( ref cancel, forceExit, applyChanges );

			if ( ! cancel )
			{
				// If the hosting control had focus through the control host, restore the focus 
				// back to the owner before hiding the control host. The control host contains not
				// only the editing control but also other controls used by the embedding editor.
				// 
				if (null != this.ElementBeingEdited && null != this.ElementBeingEdited.Owner)
				{
					EmbeddableEditorOwnerBase owner = this.ElementBeingEdited.Owner;
					object ownerContext = this.ElementBeingEdited.OwnerContext;
					Utilities.SetFocusToOwnerIfActive(owner.GetControl(ownerContext), this.ControlContainerEditorHost, Utilities.IsActiveControlInContainer(this.ControlContainerEditorHost));
				}
				
				// The host is hidden only when it no longer holds focus. Otherwise it is moved
				// off-screen, so focus is not changed from inside a Disposed callback.
				if ( ! this.ControlContainerEditorHost.ContainsFocus )
				{
					this.ControlContainerEditorHost.Hide();

					Utilities.CorrectActiveControl(this.ControlContainerEditorHost);
				}
				else
				{
					// When the client's control is disposed, this method is called. Since 
					// the hiding is not performed as it is wrong to change focus from 
					// within that event, move the host out of view by setting its bounds.
					//
					this.ControlContainerEditorHost.SetBounds( Int32.MinValue, Int32.MinValue, 0, 0, BoundsSpecified.Location );
				}

				if ( this.ElementBeingEdited != null )
					this.ElementBeingEdited.DirtyChildElements();
			}
		}

		/// <summary>
		/// OnDispose method called when this editor is disposed.
		/// </summary>
		protected override void OnDispose()
		{
			// Only the editing host is disposed here. The assigned controls are not disposed by
			// this method.
			if ( this.controlContainerEditorHost != null )
				this.controlContainerEditorHost.Dispose();

			base.OnDispose();
		}

		/// <summary>
		/// SetEditorValueInternal method. Not intended to be called from user code.
		/// </summary>
		/// <param name="newVal">New value to assign to the editable element.</param>
		public override void SetEditorValueInternal( object newVal )
		{
			// An unchanged value returns early. This skips both the control update and the
			// ValueChanged event.
			if ( AreValuesEqual( this.EditorValue, newVal ) )
				return;

			this.EditorValue = newVal;
			this.lastEditorValue = this.EditorValue;

			if ( this.ElementBeingEdited != null )
				this.ElementBeingEdited.DirtyChildElements();

			this.RaiseValueChangedEvent();
		}

		/// <summary>
		/// Gets or sets the editor's value. The value can only be set while in edit mode.
		/// </summary>
		public override object Value
		{
			get
			{
				return base.Value;
			}
			set
			{
				if ( !this.IsInEditMode )
					throw new ArgumentException( SR.GetString("LE_ArgumentException_15") );

				value = this.GetDataFilteredDestinationValue(value,
								ConversionDirection.OwnerToEditor, this.ElementBeingEdited.Owner, this.ElementBeingEdited.OwnerContext);
				this.SetEditorValueInternal( value );
			}
		}

		#endregion Base class overrides

		#region Control Event Handlers

		private void control_PropertyChanged(object sender, System.EventArgs e) 
		{
			RaiseValueChangedEvent();
		}

		/// <summary>
		/// Clearing the property unhooks the handlers, and later calls then see no control instead
		/// of a disposed one.
		/// </summary>
		private void EditingControl_Disposed( object sender, System.EventArgs e )
		{
			// Prevent accessing a disposed control.
			this.EditingControl = null;
		}

		private void RenderingControl_Disposed( object sender, System.EventArgs e )
		{
			// Prevent accessing a disposed control.
			this.RenderingControl = null;
		}

		#endregion Control Event Handlers

		#region IDisposable
		void IDisposable.Dispose()
		{
			this.Dispose();
		}
		#endregion
	}
}
