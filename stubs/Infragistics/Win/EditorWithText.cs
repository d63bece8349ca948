// Stand-in for the missing rest of the control library: the embeddable text editor that shows an owner's value as text.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>
	/// The embeddable text editor: shows the owner's value as text in the owner's element.
	/// </summary>
	public class EditorWithText : EmbeddableEditorBase
	{
		/// <summary>Creates the editor.</summary>
		public EditorWithText()
		{
		}

		/// <summary>Creates the editor with a default owner.</summary>
		public EditorWithText( EmbeddableEditorOwnerBase defaultOwner ) : base( defaultOwner )
		{
		}

		/// <summary>A copy of the editor for another owner.</summary>
		public override EmbeddableEditorBase Clone( EmbeddableEditorOwnerBase defaultOwner )
		{
			EmbeddableEditorBase copy = (EmbeddableEditorBase)Activator.CreateInstance( this.GetType(), true );
			copy.DefaultOwner = defaultOwner;
			return copy;
		}

		/// <summary>The element type the editor shows values with.</summary>
		public override Type GetEmbeddableElementType()
		{
			return typeof( EditorWithTextUIElement );
		}

		/// <summary>The element that shows (and edits) the owner's value; reuses the previous element when it is one.</summary>
		public override EmbeddableUIElementBase GetEmbeddableElement( UIElement parentElement, EmbeddableEditorOwnerBase owner, object ownerContext,
			bool includeEditElements, bool reserveSpaceForEditElements, bool drawOuterBorders, bool isToolTip, EmbeddableUIElementBase previousElement )
		{
			EditorWithTextUIElement element = previousElement as EditorWithTextUIElement;
			if ( element != null && element.GetType() == typeof( EditorWithTextUIElement ) )
			{
				element.Initialize( owner, this, ownerContext, includeEditElements, reserveSpaceForEditElements, drawOuterBorders, isToolTip );
				return element;
			}
			return new EditorWithTextUIElement( parentElement, owner, this, ownerContext, includeEditElements, reserveSpaceForEditElements, drawOuterBorders, isToolTip );
		}

		/// <summary>Applies the character casing of the owner's text box to the text (upper or lower case when its control asks for it).</summary>
		internal static void ApplyCharacterCasing( EmbeddableUIElementBase element, ref string text )
		{
			TextBox box = element != null && element.Owner != null ? element.Owner.GetControl( element.OwnerContext ) as TextBox : null;
			if ( box == null || text == null )
				return;
			if ( box.CharacterCasing == CharacterCasing.Upper )
				text = text.ToUpper();
			else if ( box.CharacterCasing == CharacterCasing.Lower )
				text = text.ToLower();
		}

		/// <summary>Grows a size by the extra border the display style draws (a pixel each side in the Vista style).</summary>
		internal static void ExpandForDisplayStyle( EmbeddableElementDisplayStyle displayStyle, ref Size size )
		{
			if ( displayStyle == EmbeddableElementDisplayStyle.WindowsVista )
			{
				size.Width += 2;
				size.Height += 2;
			}
		}

		#region Text box and edit mode

		private EmbeddableTextBox textBox;
		private Rectangle textBoxRect;
		private Infragistics.Win.AppStyling.StylePropertyCache stylePropertyCache;
		private static Image overflowIndicatorImageDefault;

		/// <summary>The text box the value is edited in (shown over the element being edited).</summary>
		public EmbeddableTextBox TextBox
		{
			get
			{
				if ( this.textBox == null )
				{
					this.textBox = new EmbeddableTextBox( this );
					this.textBox.Visible = false;
				}
				return this.textBox;
			}
		}

		/// <summary>Where the text box goes in the owner's control, set by the element being edited.</summary>
		internal Rectangle TextBoxRect { get { return this.textBoxRect; } set { this.textBoxRect = value; } }

		/// <summary>True while edit mode is being entered from a mouse click.</summary>
		internal bool EnteringEditFromMouseClick { get; set; }

		/// <summary>The style values the editor caches for its owners.</summary>
		internal Infragistics.Win.AppStyling.StylePropertyCache StylePropertyCache
		{
			get
			{
				if ( this.stylePropertyCache == null )
					this.stylePropertyCache = new Infragistics.Win.AppStyling.StylePropertyCache( 1 );
				return this.stylePropertyCache;
			}
		}

		/// <summary>The overflow indicator's image when the owner gives none: an ellipsis.</summary>
		internal Image OverflowIndicatorImageDefault
		{
			get
			{
				if ( overflowIndicatorImageDefault == null )
				{
					Bitmap bitmap = new Bitmap( 13, 15 );
					using ( Graphics g = Graphics.FromImage( bitmap ) )
					{
						for ( int i = 0; i < 3; i++ )
							g.FillRectangle( SystemBrushes.ControlText, 2 + i * 4, 10, 2, 2 );
					}
					overflowIndicatorImageDefault = bitmap;
				}
				return overflowIndicatorImageDefault;
			}
		}

		/// <summary>The text the element shows: the edit text while it is being edited, otherwise the owner's value as display text (the null text for no value).</summary>
		protected internal virtual string GetElementText( EmbeddableUIElementBase element, bool ignorePasswordChar )
		{
			if ( element == null )
				return string.Empty;
			if ( element == this.ElementBeingEdited && this.IsInEditMode && !this.isInOnBeforeEnterEditMode )
				return this.TextBox.Text;
			EmbeddableEditorOwnerBase owner = element.Owner;
			object ownerContext = element.OwnerContext;
			object value = this.GetDataFilteredDestinationValue( ConversionDirection.OwnerToEditor, owner, ownerContext );
			string text = this.GetDataFilteredDestinationValue( value, ConversionDirection.EditorToDisplay, owner, ownerContext ) as string ?? string.Empty;
			ApplyCharacterCasing( element, ref text );
			return text;
		}

		/// <summary>The value list of the element's owner, or null.</summary>
		internal IValueList GetValueList( EmbeddableUIElementBase element )
		{
			return element != null && element.Owner != null ? element.Owner.GetValueList( element.OwnerContext ) : null;
		}

		/// <summary>True if the value is only picked from the owner's list (no text box is shown).</summary>
		public virtual bool IsDropDownList( EmbeddableEditorOwnerBase owner, object ownerContext )
		{
			return owner != null && owner.MustSelectFromList( ownerContext );
		}

		/// <summary>True if a mouse down on a drop-down list drops the list down.</summary>
		internal virtual bool DisplayDropDownListOnMouseDown( EmbeddableEditorOwnerBase owner, object ownerContext )
		{
			return this.SupportsDropDown;
		}

		/// <summary>True if the element shows the text box while it is edited (not for a drop-down list).</summary>
		internal bool DisplaysTextBoxWhenInEditMode( EmbeddableUIElementBase element )
		{
			return element != null && !this.IsDropDownList( element.Owner, element.OwnerContext );
		}

		/// <summary>True if the element shows a text element (not when the owner's value list shows only pictures).</summary>
		internal bool ShouldDisplayTextElement( EmbeddableEditorOwnerBase owner, object ownerContext )
		{
			IValueList valueList = owner != null ? owner.GetValueList( ownerContext ) : null;
			return valueList == null || valueList.ShouldDisplayText;
		}

		/// <summary>True if the pen (ink) button is shown: only with an ink provider.</summary>
		internal bool ResolveShowInkButton( IInkProvider inkProvider, EmbeddableEditorOwnerBase owner, object ownerContext )
		{
			return inkProvider != null;
		}

		/// <summary>Merges the owner's null-text appearance when the owner's value is empty.</summary>
		internal void ResolveNullTextAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps, EmbeddableEditorOwnerBase owner, object ownerContext, bool hotTracking )
		{
			if ( owner == null )
				return;
			object value = owner.GetValue( ownerContext );
			if ( value == null || value is DBNull || ( value is string && ( (string)value ).Length == 0 ) )
				this.ResolveOwnerNullTextAppearance( ref appearance, ref requestedProps, owner, ownerContext );
		}

		/// <summary>The text editor's own colors for what is asked and not yet set: window back color and window text.</summary>
		internal static void ApplyDefaultAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			if ( ( requestedProps & AppearancePropFlags.BackColor ) != 0 )
			{
				appearance.BackColor = SystemColors.Window;
				requestedProps &= ~AppearancePropFlags.BackColor;
			}
			if ( ( requestedProps & AppearancePropFlags.ForeColor ) != 0 )
			{
				appearance.ForeColor = SystemColors.WindowText;
				requestedProps &= ~AppearancePropFlags.ForeColor;
			}
		}

		/// <summary>Makes the back color opaque (the window color when it is unset or transparent).</summary>
		internal static void MakeAppearanceOpaque( ref AppearanceData appearance )
		{
			Color back = appearance.BackColor;
			if ( back.IsEmpty || back == Color.Transparent )
				appearance.BackColor = SystemColors.Window;
			else if ( back.A != 255 )
				appearance.BackColor = Color.FromArgb( 255, back );
		}

		/// <summary>Shrinks a rectangle by the border a non-standard display style draws (a pixel each side).</summary>
		internal static void DeflateForDisplayStyle( EmbeddableElementDisplayStyle displayStyle, ref Rectangle rect )
		{
			if ( displayStyle != EmbeddableElementDisplayStyle.Standard && displayStyle != EmbeddableElementDisplayStyle.Default )
				rect.Inflate( -1, -1 );
		}

		/// <summary>The border style of a text editor element: the owner's when it draws outer borders, otherwise none.</summary>
		internal static UIElementBorderStyle CalculateBorderStyle( EmbeddableUIElementBase element )
		{
			UIElementBorderStyle style;
			if ( element.DrawOuterBorders && element.Owner != null && element.Owner.GetBorderStyle( element.OwnerContext, out style ) )
				return style;
			return UIElementBorderStyle.None;
		}

		/// <summary>The text being edited (the text box's text while editing).</summary>
		public override string CurrentEditText { get { return this.IsInEditMode ? this.TextBox.Text : base.CurrentEditText; } }

		/// <summary>The value while editing: the text box's text converted to the owner's type.</summary>
		protected override object GetEditorValue()
		{
			return this.GetDataFilteredDestinationValue( ConversionDirection.DisplayToEditor, this.Owner, this.OwnerContext );
		}

		/// <summary>Sets the edit value (and the text box's text while editing).</summary>
		public override void SetEditorValueInternal( object newVal )
		{
			if ( this.IsInEditMode )
				this.TextBox.Text = this.DataValueToText( newVal, this.Owner, this.OwnerContext );
			base.SetEditorValueInternal( newVal );
		}

		/// <summary>True if the text box has focus.</summary>
		public override bool Focused { get { return this.textBox != null && this.textBox.Focused; } }

		/// <summary>Gives the text box focus while editing.</summary>
		public override bool Focus()
		{
			return this.IsInEditMode && this.TextBox.Focus();
		}

		/// <summary>Fills the text box with the element's text before editing starts.</summary>
		protected override void OnBeforeEnterEditMode( ref bool cancel )
		{
			base.OnBeforeEnterEditMode( ref cancel );
			if ( !cancel && this.ElementBeingEdited != null )
				this.TextBox.Text = this.GetElementText( this.ElementBeingEdited, true );
		}

		/// <summary>Lets the element being edited place the text box.</summary>
		protected override void OnAfterEnterEditMode()
		{
			base.OnAfterEnterEditMode();
			if ( this.ElementBeingEdited != null )
				this.ElementBeingEdited.DirtyChildElements();
		}

		private EmbeddableUIElementBase elementLeavingEditMode;

		/// <summary>Notes the element that leaves edit mode.</summary>
		protected override void OnBeforeExitEditMode( ref bool cancel, bool forceExit, bool applyChanges )
		{
			base.OnBeforeExitEditMode( ref cancel, forceExit, applyChanges );
			this.elementLeavingEditMode = this.ElementBeingEdited;
		}

		/// <summary>Hides the text box after editing, and lets the element show its text again.</summary>
		protected override void OnAfterExitEditMode()
		{
			base.OnAfterExitEditMode();
			if ( this.textBox != null )
				this.textBox.Visible = false;
			this.textBoxRect = Rectangle.Empty;
			if ( this.elementLeavingEditMode != null )
				this.elementLeavingEditMode.DirtyChildElements();
			this.elementLeavingEditMode = null;
		}

		#endregion Text box and edit mode

		/// <summary>The text the editor shows for a value.</summary>
		protected internal virtual string GetDisplayText( object value )
		{
			return value == null || value is DBNull ? string.Empty : Convert.ToString( value );
		}

		/// <summary>Called when the mouse wheel turns over the edit text box; the editor shows no text box of its own.</summary>
		protected virtual void OnTextBoxMouseWheel( MouseEventArgs e )
		{
		}
	}
}
