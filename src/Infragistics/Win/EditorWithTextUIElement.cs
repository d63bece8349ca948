namespace Infragistics.Win
{
	#region Using Directives

	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Diagnostics.CodeAnalysis;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Imaging;
	using System.Drawing.Text;
	using Infragistics.Win.UltraWinEditors;
	using System.Windows.Forms;
	using Infragistics.Win.UltraWinMaskedEdit;
	using System.Security.Permissions;
    using System.Xml.Serialization;
    using Infragistics.Win.AppStyling;
#endregion Using Directives

	/// <summary>
	/// Serves as a base class for deriving UI elements to display embeddable editors of type <see cref="EditorWithText"/>.
	/// </summary>
	[SuppressMessage("Microsoft.MSInternal", "CA903:InternalNamespaceShouldNotContainPublicTypes")]
	public class EditorWithTextUIElement : Infragistics.Win.UltraWinEditors.EmbeddableEditorButtonUIElementBase
	{
		internal const int		interElementPadding		=	1;
        
		private bool			mouseOver				=	false;
        private EditorWithText  editorWithText          =   null;
		private bool			inPositionChildElements = false;
		private object			lastValue				= null;
		private string			lastFormat				= null;
		private IFormatProvider lastFormatProvider		= null;
		private bool			hasAttemptedEditMode	= false;

        [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
        private class CachedAppearanceData
        {
            public AppearanceData ResolvedAppearance;
            public AppearancePropFlags UnresolvedProps;

            public CachedAppearanceData(ref AppearanceData resolvedAppearance, ref AppearancePropFlags unresolvedProps)
            {
                this.ResolvedAppearance = resolvedAppearance;
                this.UnresolvedProps = unresolvedProps;
            }
        }

        private CachedAppearanceData cachedAppearance = null;
        private int cachedAppearanceVersion = 0;

	    #region Constructor

				/// <summary>
				/// Initializes a new instance of the <see cref="EditorWithTextUIElement"/> class.
				/// </summary>
				/// <param name="parentElement"></param>
				/// <param name="owner"></param>
				/// <param name="editor"></param>
				/// <param name="ownerContext"></param>
				/// <param name="includeEditElements"></param>
				/// <param name="reserveSpaceForEditElements"></param>
				/// <param name="drawOuterBorders"></param>
				/// <param name="isToolTip"></param>
        public EditorWithTextUIElement( UIElement parentElement,
            EmbeddableEditorOwnerBase owner,
            EmbeddableEditorBase editor,
            object ownerContext,
            bool includeEditElements,
            bool reserveSpaceForEditElements,
            bool drawOuterBorders,
            bool isToolTip )
            : base( parentElement, owner, editor, ownerContext, includeEditElements, reserveSpaceForEditElements, drawOuterBorders, isToolTip )
		{
			editorWithText = editor as EditorWithText;
		}
		#endregion Constructor

		#region InitAppearance

		/// <summary>
		/// Initializes appearance.
		/// </summary>
		/// <param name="appearance"></param>
		/// <param name="requestedPropFlags"></param>
		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedPropFlags )
		{
			// optimization   
			if ( this.cachedAppearance != null && this.cachedAppearanceVersion == ControlElement.DrawingVersion )
			{
				// Cached data is reused only while ControlElement.DrawingVersion is unchanged; the
				// AND leaves just the requested flags that the full resolve also left unresolved.
				appearance			= this.cachedAppearance.ResolvedAppearance;
				requestedPropFlags &= this.cachedAppearance.UnresolvedProps;
				return;
			}

			bool			drawing			= this.IsDrawing;
			AppearancePropFlags origFlags	= requestedPropFlags;

			// While drawing, everything is resolved at once so the result can be cached and reused
			// for the rest of this draw pass. Narrower requests outside drawing are never cached.
			if ( drawing )
				requestedPropFlags = AppearancePropFlags.AllRenderAndCursor;

			EmbeddableUIElementBase highestEmbeddable = this.HighestLevelEmbeddableElement;

			if ( highestEmbeddable.IsToolTip )
				EmbeddableEditorBase.ApplyToolTipAppearance( ref appearance, ref requestedPropFlags, this );

            // IsHotTracking is used here rather than the mouseOver field. The field is read only
            // by the Cursor getter.
            bool mouseOver = this.IsHotTracking;
			bool inEditMode = highestEmbeddable.IsInEditMode;

			// The null-text appearance is applied only outside edit mode, so the live text box
			// never shows it.
			if ( !inEditMode )
				this.editorWithText.ResolveNullTextAppearance( ref appearance, ref requestedPropFlags, this.Owner, this.OwnerContext, mouseOver );

			// only merge editor appearance if this isn't the text element
			AppearancePropFlags unsetFlags = (AppearancePropFlags)( ( object ) highestEmbeddable == ( object ) this ? 0 : requestedPropFlags & ( AppearancePropFlags.FontData | AppearancePropFlags.ForeColor ) );

			// unset fore color and font props from the requestedProps so that we can re-apply
			// them back in as a fallback if we don't get a valid backcolor
			requestedPropFlags = (AppearancePropFlags)( (long)requestedPropFlags & ~(long)unsetFlags );

			// Error appearance is merged before the owner's appearance, so it takes precedence
			// over the owner's values.
			ValidatorManager.MergeErrorAppearance(this, ref appearance, ref requestedPropFlags);

			bool resolvedWithEditArea = this.Owner.ResolveAppearance( this.OwnerContext,
				ref appearance, ref requestedPropFlags,
				EmbeddableEditorArea.Text,
				mouseOver );

			// The font and fore color flags held back above are requested again, so the display
			// style, theme and default merges can fill them.
			requestedPropFlags |= unsetFlags;

			EmbeddableEditorBase.MergeDisplayStyleAppearance( this.Owner.GetDisplayStyle( this.OwnerContext ), ref appearance, ref requestedPropFlags, this );

			EmbeddableEditorBase.MergeThemedEditAreaAppearance( this, ref appearance, ref requestedPropFlags );

			// The default appearance is applied only when the owner did not resolve the Text edit
			// area.
			if ( !resolvedWithEditArea )
				EditorWithText.ApplyDefaultAppearance( ref appearance, ref requestedPropFlags);

			if ( inEditMode && this.editorWithText != null && this.editorWithText.DisplaysTextBoxWhenInEditMode( this ) )
			{
				// The text box drawn over this element needs an opaque, solid background. A
				// gradient or transparent back color would show through around it.
				EditorWithText.MakeAppearanceOpaque( ref appearance );
				appearance.BackGradientStyle = GradientStyle.None;
			}

			if ( ( object ) highestEmbeddable != ( object ) this )
			{
				// A nested element that is not showing the text box goes transparent and drops its
				// back color request, so the enclosing embeddable's background shows through.
				if ( !this.IsInEditMode || !this.editorWithText.DisplaysTextBoxWhenInEditMode( this ) )
				{
					// for embeddable, but not the first embeddable, shut off the backcolor/backcolor2
					// so the parent embeddable's backcolor is used
					// 
					requestedPropFlags &= ~AppearancePropFlags.BackColor;
					appearance.BackColor = Color.Transparent;
					appearance.BackColor2 = Color.Transparent;
					requestedPropFlags &= ~AppearancePropFlags.BackGradientStyle;
				}

				
			}


			// If the owner does not set the BorderColor, use the 3D 'Window Frame' system color.
			if ( ( requestedPropFlags & AppearancePropFlags.BorderColor ) != 0 )
			{
				appearance.BorderColor = SystemColors.WindowFrame;
				// XOR clears the flag here because the if condition guarantees it is set.
				requestedPropFlags ^= AppearancePropFlags.BorderColor;
			}

			if ( drawing )
			{
				// Everything that was resolved is cached first, then the caller's flags are
				// narrowed back to what it originally asked for.
				this.cachedAppearance = new CachedAppearanceData( ref appearance, ref requestedPropFlags );
				requestedPropFlags &= origFlags;
				this.cachedAppearanceVersion = ControlElement.DrawingVersion;
			}
		}

		#endregion InitAppearance

		#region Cursor
		/// <summary>
		/// Returns or sets the mouse cursor to use for this control.
		/// </summary>
		public override Cursor Cursor
		{
			get
			{
				bool useDefaultEditorCursor = this.Owner.UseDefaultEditorCursor( this.OwnerContext );

				// The editor cursor logic applies only when the owner opts in. Disabled elements,
				// or elements the owner says not to draw as active, also keep the base cursor.
				if ( !useDefaultEditorCursor )
					return base.Cursor;

				bool isEnabled = this.Owner.IsEnabled( this.OwnerContext );

				if ( !isEnabled || this.Owner.DrawAsActive( this.OwnerContext ) == DefaultableBoolean.False )
					return base.Cursor;

				bool mustSelectFromList = this.Owner.MustSelectFromList( this.OwnerContext );

				// The IBeam is offered only when the user can type. A must-select-from-list editor
				// keeps the base cursor.
				if ( !mustSelectFromList )
				{
                    AppearanceData appData = new AppearanceData();
                    AppearancePropFlags requestedFlags = AppearancePropFlags.Cursor;

					this.InitAppearance( ref appData, ref requestedFlags );

					if ( null == appData.Cursor ) 
					{
						if (this.mouseOver)
						{
							bool overriding = false;
							// If the mouse last entered a child other than the display text
							// element (for example a button), that child's cursor wins over the
							// IBeam.
							if (this.HasChildElements)
							{
								UIElement elementEntered = ControlElement.LastElementEntered;
								if (null != elementEntered &&
									elementEntered != this &&
									!(elementEntered is EditorWithTextDisplayTextUIElement))
									overriding = true;
							}
							if (!overriding)
								return Cursors.IBeam;
						}
					}
				}
			
				return base.Cursor;
			}
		}
		#endregion Cursor

		#region DrawBackColor

	           
		/// <summary>
		/// Overridden. Fills the specified Rectangle with a user specified color.
		/// </summary>
		/// <param name="drawParams">Indicates the element being drawn</param>
		protected override void DrawBackColor( ref UIElementDrawParams drawParams )
		{
			// In edit mode the back color is resolved fresh through InitAppearance instead of
			// through the base path. Drop-down lists are excluded because they show no text box.
			if ( this.IsInEditMode && this.editorWithText != null && !this.editorWithText.IsDropDownList( this.Owner, this.OwnerContext ) )
			{
				// if in edit mode, get the proper backcolor from the editor
				AppearanceData appData = new AppearanceData();
				AppearancePropFlags requestedFlags = AppearancePropFlags.BackColor | AppearancePropFlags.BackColorDisabled;
				this.InitAppearance( ref appData, ref requestedFlags );

				DrawUtility.DrawBackColor( drawParams.ControlElement != null ? drawParams.ControlElement.Control : null, drawParams.Graphics, ref appData,
					this.Rect, drawParams.InvalidRect, this.Enabled, drawParams.AlphaBlendMode );
			}
			else
				base.DrawBackColor( ref drawParams );
		}
		#endregion DrawBackColor
        
		#region SetLastValue
		/// <summary>
		/// Sets the last value displayed in the element. This is intended to be used
		/// to set the original value of the element so we know whether or not to
		/// recalculate the text display.
		/// </summary>
		/// <param name="lastValue">The value of the element.</param>
		/// <param name="format">The associated format string.</param>
		/// <param name="formatProvider">The format provider, if any exists.</param>
		internal void InternalSetLastValue( object lastValue, string format, IFormatProvider formatProvider )
		{
			// This primes the change check in OnBeforeDraw, so the first draw with the same value
			// and format skips the recalculation.
			this.lastValue = lastValue;
			this.lastFormatProvider = formatProvider;
			this.lastFormat = format;
		}
		#endregion // SetLastValue

		#region OnAfterDraw

		/// <summary>
		/// Called after the element has been drawn, this virtual method can be overridden
		/// to perform additional drawing after the element has been drawn. 
		/// </summary>
		/// <param name="defaultDrawParams">Draw params initialized with the element's defaults.</param>
		protected override void OnAfterDraw( ref UIElementDrawParams defaultDrawParams )
		{
			base.OnAfterDraw(ref defaultDrawParams);
			// The appearance cache is dropped after each draw, so it never outlives a single draw
			// pass.
			this.cachedAppearance = null;
		}
		#endregion OnAfterDraw

		#region OnBeforeDraw
		/// <summary>
		/// Called before the element is drawn along with any child elements.
		/// </summary>
		protected override void OnBeforeDraw()
		{
			// Make sure our text element has been updated to reflect the data in the editor
			if (this.Owner != null && !this.IsInEditMode)
			{
				string lastFormat;
				IFormatProvider lastProvider;
				
				// Get the data to display, and its associated format
				object currValue = this.Editor.GetDataFilteredDestinationValue( ConversionDirection.OwnerToEditor, this.Owner, this.OwnerContext );
				// The format is compared by reference, and the value first by reference and then
				// by Equals. A null lastValue with a non-null current value always counts as
				// changed.
				this.Owner.GetFormatInfo(this.OwnerContext, out lastFormat, out lastProvider);
				// See if we NEED to recalc - i.e., if our data or format is different
				if (lastFormat == this.lastFormat && lastProvider == this.lastFormatProvider)
				{
					// Ok - the formats are the same; see if the data we're holding
					// is the same, and just quit if it is
					if (currValue == this.lastValue) 
						return;
					else if ( this.lastValue != null && this.lastValue.Equals( currValue ) )
						return;
				}
				
				// if we got here, we need to update ourselves. Store the new values
				// so we can reject the next request to update if it's the same
				this.lastValue = currValue;
				this.lastFormat = lastFormat;
				this.lastFormatProvider = lastProvider;

			}

			// Children are marked dirty only when this is not a re-entrant call from
			// PositionChildElements. Otherwise the layout would be redone in a loop.
			if ( !this.inPositionChildElements )
				this.childElementsCollectionDirty = true;

			// Let the base object resits children as appropriate
			base.OnBeforeDraw();
		}
		#endregion OnBeforeDraw
        
		#region PositionChildElements
		/// <summary>
		/// Positions child elements of this element.
		/// </summary>
		protected override void PositionChildElements()
		{
			// This guard blocks re-entrant layout, for example through IsDataFullyVisibleHelper or
			// InitAppearance. The finally block always resets the flag.
			if ( this.inPositionChildElements )
				return;

			try
			{
				this.inPositionChildElements = true;

				EditorWithText editorWithText = this.Editor as EditorWithText; 
				if ( editorWithText == null ) 
				{
					Debug.Assert(false);
					return;
				}

				string text = editorWithText.GetElementText( this.HighestLevelEmbeddableElement, false );

				EditorWithTextDisplayTextUIElement textElement = ( EditorWithTextDisplayTextUIElement ) ExtractExistingElement( this.childElementsCollection, typeof( EditorWithTextDisplayTextUIElement ), true);

				if ( textElement == null )
					textElement = new EditorWithTextDisplayTextUIElement( this, text );
				else
				{
					// A reused text element is reset to single-line defaults. Later steps then set
					// MultiLine, WrapText, Padding and HotkeyPrefix from the owner.
					textElement.Text = text;
					textElement.MultiLine = false;
					textElement.WrapText = false;
					textElement.Padding = new Size( 0, 0 );
					textElement.HotkeyPrefix = HotkeyPrefix.None;
				}

				textElement.TrackTextArea = this.Owner.DesignMode;

				Rectangle rectInside = this.ClientRect;

				EmbeddableElementDisplayStyle displayStyle = this.Owner.GetDisplayStyle( this.OwnerContext );

				// For a Vista-style drop-down list, the width of the drop-down button plus 2
				// pixels is taken from the inner rect before the elements are laid out.
				if (displayStyle == EmbeddableElementDisplayStyle.WindowsVista && this.Owner.MustSelectFromList(this.OwnerContext))
				{
					int buttonWidth = EditorWithTextBaseDropDownButtonUIElement.GetButtonWidth(displayStyle);
					rectInside.Width -= buttonWidth + 2;
				}

				// Creat the element for the edit and button
				//
				ICollection	editElements	= this.CreateEditorElements( ref rectInside, this.childElementsCollection );
				ICollection	buttonElements	= null;

                if ( this.IncludeEditElements || this.ReserveSpaceForEditElements )
					buttonElements = this.CreateButtonElements( ref rectInside, this.IncludeEditElements, this.DisplayStyle, rectInside, this.ChildElements );

				// Save the line item element(s) before clearing
				//
				UIElement inkEditorPopupButton = null;
				// The ink button, overflow indicator and image elements are pulled out before
				// ChildElements.Clear so they can be reused below.
				inkEditorPopupButton = ExtractExistingElement(
					this.ChildElements, typeof(InkEditorPopupButtonUIElement), false, null) as UIElement;
				EditorWithTextOverflowIndicatorUIElement overflowIndicatorElement = ExtractExistingElement(
					this.ChildElements, typeof(EditorWithTextOverflowIndicatorUIElement), false, null) as EditorWithTextOverflowIndicatorUIElement;
				ImageUIElement imageElement = ExtractExistingElement(
					this.ChildElements, typeof( ImageUIElement ), true ) as ImageUIElement;


				// Clear all the child elements - we don't re-use them
				this.ChildElements.Clear();

				// Add the elements for the text and buttons
				//
				if ( editElements != null )
					foreach ( UIElement element in editElements )
						this.ChildElements.Add( element );

				if ( buttonElements != null )
					foreach ( UIElement element in buttonElements )
						this.ChildElements.Add( element );

				#region Image

				AppearanceData appData = new AppearanceData();
				// This starts as 0 but is immediately widened to AllRender. The image alignment
				// needs the full render appearance.
				AppearancePropFlags requestedFlags = 0;

				requestedFlags = AppearancePropFlags.AllRender;

				this.InitAppearance( ref appData, ref requestedFlags );

				Image theImage = this.GetImage( text, ref appData );
				ImageUIElement imageUIElement = null;
				// if theImage is null we don't even have to check the horizontal alignment.
				int requiredInnerPadding = 0;
				if (theImage != null)
				{                
					imageUIElement = imageElement;
					if (imageUIElement == null)
						imageUIElement = new ImageUIElement( this, theImage);
					else
					{
						imageUIElement.Image = theImage;
						imageUIElement.ColorMaps = null;
					}

					// In CLR V2 (version 2.0.3603) we get aliasing if the image is close in color to the transparent
					// color. Specifying colorMaps as below works around that issue.
					//
					Color transparentColor = this.Owner.GetImageTransparentColor( this.OwnerContext );
					// Mapping the owner's transparent color to Color.Transparent stops nearby
					// colors from aliasing when the image is drawn.
					if (transparentColor != Color.Transparent)
					{
						ColorMap colorMap = new ColorMap();
						colorMap.NewColor = Color.Transparent;
						colorMap.OldColor = transparentColor;
						imageUIElement.ColorMaps = new ColorMap[] { colorMap };
					}

					Size imageSize;
					this.GetImageSize( theImage, out imageSize);
					imageUIElement.Scaled = true;
					Rectangle theRect = new Rectangle(rectInside.Left, rectInside.Top,
						imageSize.Width, imageSize.Height);
					// Position the new element
					this.ChildElements.Add( imageUIElement );

					DrawUtility.AdjustHAlign( appData.ImageHAlign, ref theRect, rectInside);
					DrawUtility.AdjustVAlign( appData.ImageVAlign, ref theRect, rectInside);
					// A 1-pixel nudge away from the left or right edge. requiredInnerPadding then
					// records that an image is present.
					if (HAlign.Left == appData.ImageHAlign)
						theRect.Offset(1,0);
					else if (HAlign.Right == appData.ImageHAlign)
						theRect.Offset(-1, 0);
					imageUIElement.Rect = theRect;
					requiredInnerPadding = 1;
				}

				#endregion // Image

				#region Text

				// Create and position the new element. We will create and set the rect
				// for the new text element last, acounting for appropriate image placement.
				int lgstImgWidth = this.GetLargestImageWidth();
				// A centered image does not share space with the text, so the text keeps the whole
				// inner rect and the two overlap.
				if (HAlign.Center == appData.ImageHAlign)
				{
					textElement.Rect = rectInside;
				}
				else if (imageUIElement != null)
				{
					// position the text element accordingly to the left or right of the image.
					// give it the rest of the rect available
					Rectangle rcTextElement = rectInside;
					int interElementPadding = 1;
					Rectangle imageRect = imageUIElement.Rect;
					// The text width reserves the larger of this image's width and the widest list
					// image, plus 1 pixel of padding on each side. Example: inner width 100, image
					// 16, widest 20 gives 100 - (20 + 2) = 78.
					int rectWidth = rectInside.Width - (Math.Max(imageRect.Width, lgstImgWidth) + interElementPadding * 2);
					if (HAlign.Right == appData.ImageHAlign)
					{
						rcTextElement = new Rectangle(rectInside.Left, rectInside.Top,
							rectWidth,
							rectInside.Height);
					}
					else
					{
						// For a left-aligned image, the text starts after the wider of the image's
						// right edge and its left edge plus the widest list image. This keeps the
						// text column steady when item images differ in width.
						rcTextElement = new Rectangle(Math.Max(imageRect.Right, imageRect.Left + lgstImgWidth) + interElementPadding, rectInside.Top,
							rectWidth,
							rectInside.Height);
					}
					textElement.Rect = rcTextElement;
				}
				else if (imageUIElement == null)
				{
					// Without an image, space is still reserved for the widest list image. The
					// extra 2-pixel inset is used only when a text box is shown in edit mode.
					int insetValue = 2;
					if (!editorWithText.DisplaysTextBoxWhenInEditMode(this))
						insetValue = 0;
					if (HAlign.Right == appData.ImageHAlign)
					{
						textElement.Rect = new Rectangle(rectInside.Left, rectInside.Top,
							rectInside.Width - lgstImgWidth - insetValue,
							rectInside.Height);
					}
					else
					{
						textElement.Rect = new Rectangle(rectInside.Left + lgstImgWidth + insetValue, rectInside.Top,
							rectInside.Width - lgstImgWidth - insetValue,
							rectInside.Height);
					}
				}
				// Is the UI element for a single line or multiline editor
				bool isHotkeyEnabled = this.Owner.ShowHotkeyPrefix(this.OwnerContext);
				textElement.HotkeyPrefix = isHotkeyEnabled ? HotkeyPrefix.Show : HotkeyPrefix.None;
				bool multiLine = this.IsToolTip || this.Owner.IsMultiLine(this.OwnerContext);
				textElement.MultiLine = multiLine;

				Size contentsPadding;

				// set edit area padding- text element wouldn't be adhering to theming
				if ( this.Owner.GetPadding( OwnerContext, out contentsPadding ) )
					textElement.Padding = contentsPadding;

				// With && binding tighter than ||, a tooltip always wraps. Otherwise text wraps
				// only when the owner wants wrapping and the element is multiline.
				textElement.WrapText = this.IsToolTip || this.Owner.WrapText(this.OwnerContext) && multiLine;
				if (multiLine)
					textElement.TextVAlign = VAlign.Top;
				else
					textElement.TextVAlign = VAlign.Default;
				// Drop down lists in edit mode should always use the text display area.
				// Cache the drop down list check.
				bool isDropDownList = editorWithText.IsDropDownList( this.Owner, this.OwnerContext );

				bool inEditMode = this.IsInEditMode;

				// While the editor is entering edit mode the text box is not positioned yet, so
				// the text element stays in place until the next layout.
				if (inEditMode && !isDropDownList && !editorWithText.isInOnBeforeEnterEditMode)
				{
					if ( editorWithText == null )
					{
						Debug.Assert( false );
						return;
					}

					// The text box is inset 2 pixels beyond the image padding under GDI+. Under
					// GDI, or when the editor is always in edit mode, only the image padding is
					// used.
					int label = requiredInnerPadding + 2;
					int yDiff = 0;

                    if (!this.UseGdiPlus || this.Owner.IsEditorAlwaysInEditMode(this.Editor))
						label = requiredInnerPadding;


					Rectangle textElementRect = textElement.Rect;
					// Padding is subtracted on both sides of each axis. The height grows by
					// SpellCheckerOffset to give back the space ClientRect took for the spell
					// checker underline.
					editorWithText.TextBoxRect = new Rectangle(
						textElementRect.Left + label + contentsPadding.Width,
						textElementRect.Top + yDiff + contentsPadding.Height,
						textElementRect.Width - label - contentsPadding.Width * 2,
						textElementRect.Height - yDiff * 2 - contentsPadding.Height * 2 + this.SpellCheckerOffset);

					// Constrain the text rect to the cell's clip rect. 
					//
					Rectangle tmpRect = editorWithText.TextBoxRect;
					// The text box rect is clipped to the visible clip rect, so the child control
					// never extends past the visible part of the cell.
					this.ConstrainRectToClipRect(ref tmpRect);
					editorWithText.TextBoxRect = tmpRect;
				}
				else if ( editorWithText.ShouldDisplayTextElement( this.Owner, this.OwnerContext ) )
					this.ChildElements.Add( textElement );

				#endregion // Text

				// Ink Support
				IInkProvider inkProvider = this.InkProvider;
				if (editorWithText.ResolveShowInkButton(inkProvider, this.Owner, this.OwnerContext) &&
					editorWithText.ShouldDisplayTextElement(this.Owner, this.OwnerContext) && !isDropDownList &&
                    this.IncludeEditElements)
				{
					InkEditorPopupButtonUIElement popup = 
						inkProvider.GetInkEditorPopupButtonUIElement(this, inkEditorPopupButton);
					if (popup != null)
					{
						Rectangle popupRect = textElement.Rect;
						Rectangle buttonRect = popupRect;
						// The ink button is sized from a square as tall as the text area, placed
						// at the text's right edge, and centered vertically. The text, and the
						// text box in edit mode, shrink by its width.
						Size popupSize = inkProvider.GetInkEditorPopupButtonSize(
							new Size(popupRect.Height, popupRect.Height));
						buttonRect.X = buttonRect.Right - popupSize.Width;
						buttonRect.Width = popupSize.Width;
						// Center in editor
						buttonRect.Y +=(buttonRect.Height - popupSize.Height) / 2;
						buttonRect.Height = popupSize.Height;
						popup.Rect = buttonRect;
						// Adjust size to avoid overlapping
						textElement.Rect = new Rectangle(popupRect.Location, 
							new Size(popupRect.Width - buttonRect.Width, popupRect.Height));
						if (null != editorWithText && inEditMode)
						{
							editorWithText.TextBoxRect = new Rectangle(editorWithText.TextBoxRect.Location,
								new Size(editorWithText.TextBoxRect.Width - buttonRect.Width, editorWithText.TextBoxRect.Height));
						}
						this.ChildElements.Add(popup);
					}
				}

				if (null != editorWithText && !isDropDownList && inEditMode)
				{
					EmbeddableTextBox textBox = editorWithText.TextBox;

					textBox.ApplyAppearance();

					// The control is moved only when its bounds actually change, and never during
					// auto-size edit processing. That processing manages the bounds itself.
					if (editorWithText.TextBoxRect != textBox.Bounds &&
						// Avoid messing with the sizign info during resizing
						// 
						!textBox.AutoSizeEditInfo.ProcessingAutoEdit)
						textBox.PositionControl(editorWithText.TextBoxRect);
				}

				#region 16641 - inline overflow indicator

				bool tooltipEnabled;
				bool autoCreateOverflowIndicator;
				Image overflowImage;
				this.Owner.ShouldShowOverflowIndicator(this.OwnerContext, out autoCreateOverflowIndicator, out tooltipEnabled, out overflowImage);

				EditorWithTextDisplayTextUIElement displayTextElement = this.GetDescendant(typeof(EditorWithTextDisplayTextUIElement)) as EditorWithTextDisplayTextUIElement;

				if (displayTextElement != null
					// Avoid causing infinite recursion.
					// 
					&& !this.Rect.IsEmpty
					&& autoCreateOverflowIndicator
					&& !this.IsDataFullyVisibleHelper( false )
					&& !( this.HighestLevelEmbeddableElement != null && this.HighestLevelEmbeddableElement.IsToolTip ))
				{
					Rectangle r = textElement.Rect;
					// The text gives up 13 pixels at its right for the 13x15 indicator, which is
					// then centered vertically inside the text's padded rect.
					textElement.Rect = new Rectangle(r.Location, new Size(r.Width - 13, r.Height));
					string elementText = editorWithText.GetElementText( this, false );
					EditorWithTextOverflowIndicatorUIElement overflowIndicator = null;
					if ( overflowIndicatorElement == null )
					{
						overflowIndicator = new EditorWithTextOverflowIndicatorUIElement(this, elementText);
					}
					else
					{
						overflowIndicator = overflowIndicatorElement;
						overflowIndicator.Initialize( elementText );
					}
                    
					object overflowImageObj;
					// The indicator image is read from the style cache. If it is not cached yet,
					// it is resolved from the owner's image with the editor's default as a
					// fallback, then cached.
					if (!editorWithText.StylePropertyCache.GetCachedProperty(this.Owner, this.OwnerContext, StylePropertyCache.PropertyIds.OverflowIndicatorImage, out overflowImageObj))
					{
						overflowImageObj = editorWithText.StylePropertyCache.CachePropertyValue(this.Owner, this.OwnerContext, StylePropertyCache.PropertyIds.OverflowIndicatorImage,
							overflowImage, null, editorWithText.OverflowIndicatorImageDefault);
					}
					overflowIndicator.Image = overflowImage = (Image)overflowImageObj;
     
					r = textElement.Rect;
					Rectangle bounds = new Rectangle(r.Right, r.Y, 13, 15 );
					DrawUtility.AdjustVAlign( VAlign.Middle, ref bounds, textElement.RectInsidePadding );
					overflowIndicator.Rect = bounds;
					this.ChildElements.Add(overflowIndicator);
				}
				#endregion 16641 - inline overflow indicator
			}
			finally
			{
				this.inPositionChildElements = false;
			}
		}
		#endregion PositionChildElements

		#region ConstrainRectToClipRect
		private void ConstrainRectToClipRect( ref Rectangle rect )
		{
			Rectangle clipRect = this.ClipRect;

			// The result is the intersection with ClipRect. If there is no overlap, the width or
			// height comes out negative.
			int left	= Math.Max( rect.Left, clipRect.Left );
			int top		= Math.Max( rect.Top, clipRect.Top );
			int right	= Math.Min( rect.Right, clipRect.Right );
			int bottom	= Math.Min( rect.Bottom, clipRect.Bottom );			

			rect = new Rectangle( left, top, right - left, bottom - top );
		} 
		#endregion ConstrainRectToClipRect

		#region Enabled
		/// <summary>
		/// Indicates whether control is enabled (read-only)
		/// </summary>
		public override bool Enabled
		{
			get
			{
				return this.Owner.IsEnabled(this.OwnerContext);
			}

			set
			{
				base.Enabled = value;
			}
		}
		#endregion Enabled

		#region OnBeforeEnterEditMode
		internal override void OnBeforeEnterEditMode()
		{
			 // OnMouseDown clears this flag and then checks it. It shows that an edit-mode entry
			 // was attempted during the base mouse-down processing.
			 this.hasAttemptedEditMode	= true;
		}
		#endregion OnBeforeEnterEditMode

		#region OnControlEvent: OnMouseDown Processed


		/// <summary>
		/// Callback that is invoked when a mouse button is pressed over this element.
		/// </summary>
		/// <param name="e">An instance of <see cref="System.Windows.Forms.MouseEventArgs"/>.</param>
		/// <param name="adjustableArea">Specifies if the user pressed the mouse button in the adjustable area of this element.</param>
		/// <param name="captureMouseForElement">Returned value specifies the element that shoud receive MouseMove events after OnMouseDown is called.</param> 
		/// <returns>A boolean indicating whether the operation should be canceled or not.</returns>
		protected override bool OnMouseDown(MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement)
		{
			EmbeddableMouseDownEventArgs args = new EmbeddableMouseDownEventArgs(this.HighestLevelEmbeddableElement, false,  e, false, false);

			// This tells the editor whether the coming edit-mode entry comes from a click, but
			// only for editors that show a text box.
			if ( this.editorWithText.DisplaysTextBoxWhenInEditMode( this ) )
				this.editorWithText.EnteringEditFromMouseClick = true;
			else
				this.editorWithText.EnteringEditFromMouseClick = false;

			this.hasAttemptedEditMode = false;

			bool eatCallerMessage = this.OnMouseDown(args, adjustableArea, ref captureMouseForElement);

            // If edit mode was attempted but did not take, the message is eaten so that no further
            // click handling runs.
            if (this.hasAttemptedEditMode && !this.IsInEditMode )
                return true;

			if (e.Button == MouseButtons.Left)
			{
				EditorWithText editor = this.Editor as EditorWithText;

				if (!this.IsInEditMode && Owner.EnterEditModeOnClick(this.OwnerContext))
				{   
					editor.EnterEditMode(this.HighestLevelEmbeddableElement);

					if (editor.IsInEditMode && editor.ElementBeingEdited == this.HighestLevelEmbeddableElement)
					{
						// After entering edit mode, the host control must get focus. If it
						// refuses, edit mode is left again so the editor does not stay in edit
						// mode without focus.
						if (!this.editorWithText.TextBox.Focused)
						{
							Control hostControl = this.HighestLevelEmbeddableElement.Owner.GetControl(this.HighestLevelEmbeddableElement.OwnerContext);

							if (hostControl != null)
							{
								bool success = hostControl.Focus();
								if (!success)
									editor.ExitEditMode(true, true);
							}
						}
					}
				}                

				// args.EmbeddableElement is the highest embeddable element passed into the args,
				// so this checks edit mode for the outermost element.
				if (!args.EmbeddableElement.IsInEditMode)
					return args.EatMessage;

				// If we are in edit mode, determine if we are over the editor portion
				// of the element or the button portion (if any).
				bool dropDown = false;

				// A drop-down list in edit mode opens its list on mouse down when the editor is
				// set to do so. A successful drop-down eats the message.
				if ( this.IsInEditMode && editorWithText.IsDropDownList( this.Owner, this.OwnerContext ) 
					&& editorWithText.DisplayDropDownListOnMouseDown( this.Owner, this.OwnerContext ) )
					dropDown = this.Editor.DropDown();

				if (dropDown)
					args.EatMessage = true;

				return args.EatMessage;
			}
                
			return eatCallerMessage;
		}
		#endregion //OnControlEvent: OnMouseDown Processed

		#region BorderStyle

		/// <summary>
		/// Gets the appropriate border style to use for this element.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// Returns a value from the <see cref="Infragistics.Win.UIElementBorderStyle"/> enumeration.
		/// </para>
		/// </remarks>
		/// <remarks>
		/// <para class="body">
		/// The border style used is resolved in the following order:
		/// </para>
		/// <para class="body">
		/// 1. If <b>IsUserStyle</b> is set to true, the border style
		/// returned is the user defined <b>Style</b> value.
		/// </para>
		/// <para class="body">
		/// 2. Otherwise, the style is determined using the 'relative' border 
		/// style setting <b>BorderStyleSettings</b>, which is derived from
		/// member settings or defaults. For each possible relative setting
		/// the appropriate user setting is examined, until the first user
		/// defined setting is found. The following table applies to the
		/// default behavior for each relative setting:
		/// </para>
		/// <para class="body">
		/// (Table 1)
		/// </para>
		/// <table class="xmlTable">
		/// <thead>
		/// <tr>
		/// <th>BorderStyle</th>
		/// <th>Setting Used</th>
		/// </tr>
		/// </thead>
		/// <tbody>
		/// <tr>
		/// <td class="note">Default</td>
		/// <td>BorderStyle</td>
		/// </tr>
		/// <tr>
		/// <td class="note">Print</td>
		/// <td>BorderStylePrint</td>
		/// </tr>
		/// </tbody>
		/// </table>
		/// <para class="body">
		/// If the <b>BorderStyleSettings</b> value is not the default, Table 1 is 
		/// modified so that the preferred member setting (BorderStylePrint) is
		/// replaced by the specified member setting.
		/// </para>
		/// </remarks>
		/// <returns>A value of <see cref="Infragistics.Win.UIElementBorderStyle"/></returns>
		public override UIElementBorderStyle BorderStyle
		{
            get { return EditorWithText.CalculateBorderStyle(this); }
            // The setter ignores assignments. The style is always calculated from the editor.
            set { }
		}
        #endregion // BorderStyle

		#region GetImage
		internal Image GetImage( string text, ref AppearanceData appData )
		{
            bool isInEditMode = this.IsInEditMode;

			IValueList valueList = this.editorWithText.GetValueList( this );

			if ( null == valueList )
				return GetImageFromAppearanceData( ref appData );

			// In edit mode a centered image would sit under the text box, so no image is returned
			// while the list displays text.
			if ( isInEditMode && appData.ImageHAlign == HAlign.Center && valueList.ShouldDisplayText )  
				return null; 

			if ( !valueList.ShouldDisplayImage )
				return null;
			
			int index = -1;
			AppearancePropFlags flags = AppearancePropFlags.Image;

			// Once edit mode is entered, the list's selection is used, corrected to the item that
			// matches the editor's current value. Outside edit mode the index cached in the
			// owner's editor context is used.
			if ( isInEditMode && !this.Editor.IsEnteringEditMode )
			{
				index = valueList.SelectedItemIndex;

				// Make sure the selected item agrees with the editor's value.
				//
				if ( index > -1 ) 
				{ 
					object value = this.Editor.IsValid ? this.Editor.Value : null;
					if ( value != null && !object.Equals( valueList.GetValue( index ), value ) )
						valueList.GetText( value, ref index );
				}
			}
			else
			{
				// Use the last known editor context instead.
				//
				object cachedValue = this.Owner.GetEditorContext(this.OwnerContext);
				if (cachedValue is int)
					index = (int)cachedValue;
			}

			if ( index > -1 )
			{
				valueList.ResolveItemAppearance( index, ref appData, ref flags, this.GetComponentRole() );
				// The return value is not used. The image is taken from
				// GetImageFromAppearanceData, which checks the flag again.
				appData.HasPropertyBeenSet(AppearancePropFlags.Image);
				return GetImageFromAppearanceData( ref appData );
			}
			else
			{
				Image elementImg = GetImageFromAppearanceData( ref appData );
				// The element's own image is kept as a fallback and then cleared, so an item image
				// is detected only if the item appearance sets one.
				appData.Image = null;
				Image textImg = null;

				if ( valueList.ShouldDisplayText )
				{
					index = -1;
					valueList.GetValue( text, ref index );

                    // Still don't have an index, use default image
                    if (index > -1 && index < valueList.ItemCount)
                    {
					    valueList.ResolveItemAppearance( index, ref appData, ref flags, this.GetComponentRole() );
					    if (appData.HasPropertyBeenSet(AppearancePropFlags.Image))
						    textImg = GetImageFromAppearanceData( ref appData );
                    }
				}
                else if (isInEditMode)
                {
                    // If isInEditMode and does not display text, use index.
					valueList.ResolveItemAppearance( valueList.SelectedItemIndex, ref appData, ref flags, this.GetComponentRole() );
					if (appData.HasPropertyBeenSet(AppearancePropFlags.Image))
						textImg = GetImageFromAppearanceData( ref appData );
                }
				else
				{
					// Use the data stored in the editor rather than passed in as text.
					// Need to use filtered destination value, since DropDownList data might be converted
					//
					index = -1;
					object value = this.Editor.GetDataFilteredDestinationValue( ConversionDirection.OwnerToEditor, this.Owner, this.OwnerContext );
					valueList.GetText( value, ref index );

                    // Still don't have an index, use default image
                    if (index > -1)
                    {
					    valueList.ResolveItemAppearance( index, ref appData, ref flags, this.GetComponentRole() );
					    if (appData.HasPropertyBeenSet(AppearancePropFlags.Image))
						    textImg = GetImageFromAppearanceData( ref appData );
                    }
				}

				// Save the value in the owner,
				// so that if we are in edit mode and they don't want us to 
				// show text, we still have the right value.
				//
				if (index > -1)
					this.Owner.SetEditorContext(this.OwnerContext, index);

				// Priority to the index image, then text image, else 
				// value list image or property image.
				if (textImg == null)
					textImg = elementImg;

				return textImg;
			}
		}
        internal Image GetImageFromAppearanceData( ref AppearanceData appData )
        {
            if ( !appData.HasPropertyBeenSet(AppearancePropFlags.Image) )
                return null;

            // A direct Image wins. Otherwise the appearance's image is resolved against the
            // owner's ImageList, which also covers index-based images.
            if ( appData.Image is Image )
				return appData.Image as Image;

			if (this.HighestLevelEmbeddableElement == null || this.HighestLevelEmbeddableElement.Owner == null)
				return null;

			ImageList imageList = this.HighestLevelEmbeddableElement.Owner.GetImageList(this.OwnerContext);

			return appData.GetImage( imageList );
        }
		#endregion GetImage

		#region IsInEditMode
		/// <summary>
		/// Get's a boolean indicating if the editor is in edit mode or not
		/// </summary>
		public override bool IsInEditMode
		{
			get
			{
				return this.Editor.IsInEditMode && this.HighestLevelEmbeddableElement == this.Editor.ElementBeingEdited;
			}
		}
		#endregion
        
		#region GetImageSize
		internal void GetImageSize( Image img, out Size imageSize )
		{
			Size originalImageSize = img != null ? img.Size : Size.Empty;
			GetImageSize( originalImageSize, out imageSize );
		}

		internal void GetImageSize( Size originalImageSize, out Size imageSize )
		{
			// If the image returned by the owner has size 0 or of empty size, return empty image size.
			// 
			if ( originalImageSize.Width == 0 || originalImageSize.Height == 0 )
			{
				imageSize = Size.Empty;
				return;
			}

			// Width divided by height. Both are checked as non-zero above, so the division is
			// defined.
			float ratio = (float)originalImageSize.Width / (float)originalImageSize.Height;
					
			// imageSize is the image size we are going to use based on the users
            //
			Rectangle rect = this.ClientRect;
			if ( this.Owner.GetSizeOfImages( this.OwnerContext, out imageSize ) )
			{
				// We will allow the image to grow to fit within the allowed user area. We don't resize
				// to fit our constraints because the user likely set this size and just wants it to be smaller 
				// if too large.
				//
				Size maxBounds = new Size((int)((rect.Height-2) * ratio), rect.Height-2);
				imageSize.Width = Math.Min(maxBounds.Width, imageSize.Width);
				imageSize.Height = Math.Min(maxBounds.Height, imageSize.Height);
				return;
			}
                
			// We have no user imposed size so try to expand the image to the size of
			// the element.
			//
			if (originalImageSize.Height <= rect.Height - 2 &&
				originalImageSize.Width <= rect.Width-2)
			{
				imageSize = originalImageSize;
				return;
			}
                
			// If the image is too large for the given boundaries, scale it to a reasonable size. We can expect 
			// no vertical scaling as that fits in well, but may have to scale the horizontal to meet the dimensions.
			// Attempt to scale so we maintain the aspect ratio.
			// 
			imageSize = new Size((int)((rect.Height - 2) * ratio), rect.Height - 2);

			// Make sure the image fits horizontally
			if (imageSize.Width > rect.Width - 2)
			{
				// Determine the appropriate width and resize the height
				//
				int height = (int)((rect.Width - 2) * (1 / ratio));

				// Don't expect a change on height, but ensue it remains within limits
				//
				height = Math.Min(rect.Height - 2, height);
				imageSize = new Size(rect.Width - 2, height);
			}
              	
		}
		#endregion GetImageSize
        
		#region GetLargestImageWidth
		internal int GetLargestImageWidth()
		{
			// If we set this size to the actual size of the current item, then we
			// have to move the text vertically and horizontally in order to
			// reflect the change or we'll end up with transparency issues
			// until the next paint.
			// 
			Size imageSize = Size.Empty;

			IValueList valueList = this.Owner.GetValueList( this.OwnerContext );

			if ( valueList == null || !valueList.ShouldDisplayImage )
				// If no images are available, the width should be 0
				//
				return 0;

			// Retrieve the component role here as well since we'll be using it
			// to resolve the item appearances when iterating.
			//
			Infragistics.Win.AppStyling.ComponentRole role = Infragistics.Win.AppStyling.StyleUtilities.GetComponentRole( this.Owner, this.OwnerContext );

			// If our value list actually is a ValueList, check ItemHasImages first. This is the 
			// most common case.
			if ((valueList is ValueList) && !(valueList as ValueList).ItemHasImages)
				return 0;

			if ( valueList is IProvideItemImageSize )
			{
				// Ask the value list to give us the image size of the first image.
				// 
				Image image = ((IProvideItemImageSize)valueList).GetItemImageSize( role, this.GetImageList( ) );
				this.GetImageSize( image, out imageSize );
				return this.GetLargestImageWidthHelper( ref imageSize, imageSize.Width );
			}

			int count = valueList.ItemCount;

			// Subtract the MRU items since we're not interested in them to compute
			// the largest width of an image.
			//
			if ( valueList is ValueList )
			{
				ValueList vl = valueList as ValueList;
				// MRU entries are left out of the count, so only the first ItemCount minus the MRU
				// count items are scanned.
				if ( vl != null && vl.MRUListProvider != null &&
					vl.MRUListProvider.MRUList != null )
					count -= vl.MRUListProvider.MRUList.Count;
			}
                    
			Image img = null;
			int maxWidth = 0;
			for ( int i = 0; i < count; ++i )
			{
				AppearanceData ad = new AppearanceData( );
				AppearancePropFlags requestedProps = AppearancePropFlags.Image;

				valueList.ResolveItemAppearance( i, ref ad, ref requestedProps, role );

				img = this.GetImageFromAppearanceData( ref ad );

				if (img != null)
				{
					this.GetImageSize( img, out imageSize );
					maxWidth = Math.Max( maxWidth, imageSize.Width );
				}
			}
			return this.GetLargestImageWidthHelper( ref imageSize, maxWidth );
		} // GetLargestImageWidth
		#endregion GetLargestImageWidth

		#region LargestImageWidthHelper
		private int GetLargestImageWidthHelper( ref Size imageSize, int largestWidth )
		{
			// A zero width means no images, and it stays zero even if a user image size is set.
			if ( largestWidth != 0 )
			{
				if ( this.Owner.GetSizeOfImages( this.OwnerContext, out imageSize ) )
				{
					// If the user has set the image size, just use it as it is
					imageSize.Width = Math.Min(this.ClientRect.Height, imageSize.Width);
					return imageSize.Width;
				}
				else
					return Math.Max( largestWidth, imageSize.Width ); // empty size would have height/width of 0
			}
			else
				return largestWidth;
		} // GetLargestImageWidthHelper
		#endregion // GetLargestImageWidthHelper

		#region DisplayStyle
		/// <summary>
		/// Returns the display style to use for drawing this object.
		/// </summary>
		internal EmbeddableElementDisplayStyle DisplayStyle
		{
			get
			{
				return this.Owner.GetDisplayStyle( this.OwnerContext );
			}
		}
		#endregion DisplayStyle
        
		#region ClientRect
		internal Rectangle ClientRect
		{
			get
			{
				Rectangle r = this.ClientRectHelper;
				// The spell checker takes 3 pixels of height from the bottom of the client area.
				r.Height -= this.SpellCheckerOffset;
				return r;
			}
		}
		private Rectangle ClientRectHelper
		{
			get
			{
				EmbeddableElementDisplayStyle displayStyle = this.DisplayStyle;

				if (this.Parent != null)
				{
					EmbeddableUIElementBase embeddableElement = Parent.GetAncestor(typeof(EmbeddableUIElementBase)) as EmbeddableUIElementBase;
					
					if (embeddableElement != null)
					{
						// A nested Vista-style drop-down list uses the enclosing embeddable's
						// inside-border rect, so it lines up with the outer element's borders.
						if (displayStyle == EmbeddableElementDisplayStyle.WindowsVista && embeddableElement.Owner.MustSelectFromList(embeddableElement.OwnerContext))
							return embeddableElement.RectInsideBorders;
						
						return this.Rect;
					}
				}

				if (displayStyle == EmbeddableElementDisplayStyle.Standard)
					return this.RectInsideBorders;

				Rectangle r = this.Rect;
				EditorWithText.DeflateForDisplayStyle(displayStyle, ref r);
				return r;
			}
		}
		#endregion ClientRect

		#region OnMouseEnter
		/// <summary>
		/// Called when the mouse enters the element's area
		/// </summary>
		protected override void OnMouseEnter()
		{
			this.mouseOver = true;
			
			base.OnMouseEnter();

			// The element is repainted on enter and leave so the hot-tracked appearance updates,
			// unless the owner suppresses this.
			if (!this.Owner.SuppressEnterLeaveInvalidation(this.OwnerContext))
				this.Invalidate();
		}

		#endregion (Inherited)

		#region OnMouseLeave
		/// <summary>
		/// Called when the mouse leaves the element's area
		/// </summary>
		protected override void OnMouseLeave()
		{
			this.mouseOver = false;

			base.OnMouseLeave();

			if (!this.Owner.SuppressEnterLeaveInvalidation(this.OwnerContext))
				this.Invalidate();
		}

		#endregion (Inherited)
        
		#region IsDataFullyVisible
		/// <summary>
		/// Returns true if the data in the embeddable element is fully visible for all the necessary window sizes. For example, 
		/// a CellUIElement will invoke EmbeddableEditorBase.IsDataFullyVisible to calculate this. When the grid supports auto-fit
		/// feature, this helps determine the maximum size even when the textbox is not active in edit mode.
		/// </summary>
		[ SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool" ) ]
		public override bool IsDataFullyVisible
		{
			get
			{
				return this.IsDataFullyVisibleHelper( true );
			}
		} // IsDataFullyVisible

        private bool IsDataFullyVisibleHelper(bool checkClipRect)
        {
            return this.IsDataFullyVisibleHelperCLR2(checkClipRect);
        }

		private bool IsDataFullyVisibleHelperCLR2( bool checkClipRect )
		{
			EditorWithText editor = this.Editor as EditorWithText; 
			// When the text element is not displayed, the data counts as fully visible, so no
			// overflow indicator is created.
			if ( editor != null && ! editor.ShouldDisplayTextElement( this.Owner, this.OwnerContext ) )
				return true;
			
			EditorWithTextDisplayTextUIElement textElement = this.GetDescendant(typeof(EditorWithTextDisplayTextUIElement)) as EditorWithTextDisplayTextUIElement;

			if (textElement == null)
				return false;

			Control control = this.Owner.GetControl(this.OwnerContext);
			
			if (control == null)
				return false;
    
			AppearanceData appData = new AppearanceData();

            AppearancePropFlags appDataFlags = AppearancePropFlags.FontData;
			this.InitAppearance( ref appData, ref appDataFlags );

			EmbeddableEditorOwnerBase owner = this.Owner;
			object ownerContext = this.OwnerContext;

			// The cached graphics is always released in the finally block, even when the method
			// returns early from inside the try.
			Graphics g = owner.GetCachedGraphics(ownerContext);
			try
			{
				// The created font is disposed by the using block. If the appearance yields no
				// font, the control's own font is used for measuring.
				using (Font rscFont = appData.CreateFont(control.Font))
				{
					Size textSize = Size.Empty;
					Rectangle rect = textElement.RectInsidePadding;

					// CHECK TEXT SIZE AND VISIBILITY
					//
					if (rscFont != null)
					{
						// Multiline text is measured wrapped at the padded width, and single-line
						// text unconstrained. Either size must fit the padded rect, and for the
						// public property also the clip rect.
						if (textElement.MultiLine)
							textSize = Size.Ceiling(DrawUtility.MeasureString(g, textElement.Text, rscFont, rect.Width, owner, ownerContext));
						else
							textSize = Size.Ceiling(DrawUtility.MeasureString(g, textElement.Text, rscFont, owner, ownerContext));
					}
					else
					{
						if (textElement.MultiLine)
							textSize = Size.Ceiling(DrawUtility.MeasureString(g, textElement.Text, control.Font, rect.Width, owner, ownerContext));
						else
							textSize = Size.Ceiling(DrawUtility.MeasureString(g, textElement.Text, control.Font, owner, ownerContext));
					}

					if (textSize.Width > rect.Width || textSize.Height > rect.Height)
						return false;

					if (checkClipRect)
					{
						Rectangle clipRect = textElement.ClipRect;

						if (textSize.Width > clipRect.Width || textSize.Height > clipRect.Height)
							return false;
					}
				}
			}
			finally
			{
				owner.ReleaseCachedGraphics(g);
			}

			return true;
		}
		#endregion IsDataFullyVisible
        
		#region DrawTheme
		/// <summary>
		/// Draws the theme for the edit area of the control. The drawing params should have appropriate area flag to draw 
		/// only the required areas.
		/// </summary>
		/// <param name="drawParams">Contains parameters for drawing.</param>
		/// <returns>Returns true if the operation was successful.</returns>
		protected override bool DrawTheme(ref UIElementDrawParams drawParams)
		{
			UltraControlBase ultraControl = drawParams.ControlElement.Control as UltraControlBase;

			if ( ultraControl == null || !ultraControl.UseOsThemesResolved ) 
				return false;

			// Do not draw for child elements.
			//
			if (this != this.HighestLevelEmbeddableElement )
				return false;

			// Draw the edit area only if outer borders are required.
			//
			if (!this.DrawOuterBorders)
				return false;

			// Only draw when the display style is standard.
			//
			if (this.DisplayStyle != EmbeddableElementDisplayStyle.Standard)
				return false;

			ThemedEdit.EditState editState = ThemedEdit.EditState.Normal;

			if (this.Owner.IsReadOnly(this.OwnerContext))
				editState = ThemedEdit.EditState.ReadOnly;

			if (!this.Owner.IsEnabled(this.OwnerContext))
				editState = ThemedEdit.EditState.Disabled;

			bool success = XPThemes.Edit.DrawEditArea(editState, ref drawParams, this.Rect, drawParams.InvalidRect);

			if (success)
				this.DrawImageBackground(ref drawParams);

			return success;
		}
		#endregion //DrawTheme
        
		#region CreateEditorElements
		/// <summary>
		/// Creates a collection of elements that represent the edit portion of the element.
		/// </summary>
		/// <param name="clientRect">The rectangle indicating the upper left corner of the rectangle that will be used to place the elements and the area available for placing them.</param>
		/// <param name="uIElementsCollection">The collection of ui elements.</param>
		/// <returns>A collection of the created elements</returns>
		protected virtual ICollection CreateEditorElements( ref Rectangle clientRect, UIElementsCollection uIElementsCollection)
		{
			// No extra editor elements by default. Derived elements return theirs and may shrink
			// clientRect to reserve their space.
			return null;
		}
		#endregion CreateEditorElements      
        
		#region Initialize
		/// <summary>
		/// Initializes the properties of the element.
		/// </summary>
		/// <param name="owner">The owner of the element</param>
		/// <param name="editor">The editor associated with the element</param>
		/// <param name="ownerContext">The owner associated with the element</param>
		/// <param name="includeEditElements">Indicates if the element is including the button and/or drop down element</param>
		/// <param name="reserveSpaceForEditElements">Indicates whether to reserve space for the edit elements or not.</param>
		/// <param name="drawOuterBorders">Indicates wether the element is to draw any outer borders</param>
		/// <param name="isToolTip">Indicates whether this element is a tool tip element.</param>
		public override void Initialize( EmbeddableEditorOwnerBase owner, 
			EmbeddableEditorBase editor, 
			object ownerContext, 
			bool includeEditElements,
			bool reserveSpaceForEditElements,
			bool drawOuterBorders,
			bool isToolTip)
		{
			// Reinitializing for a new owner or context invalidates any cached appearance.
			this.cachedAppearance = null;

			base.Initialize( owner, editor, ownerContext, includeEditElements,reserveSpaceForEditElements, drawOuterBorders, isToolTip );
		}
		#endregion Initialize
        
		#region GetImageList
		private ImageList GetImageList( )
		{
			if (this.HighestLevelEmbeddableElement == null || this.HighestLevelEmbeddableElement.Owner == null)
				return null;

			return this.HighestLevelEmbeddableElement.Owner.GetImageList(this.OwnerContext);
		}
		#endregion GetImageList

		#region SpellCheckerOffset
		private int SpellCheckerOffset
		{
			get
			{
				int spellCheckerSizeIncrease = 0;

				EmbeddableEditorOwnerBase owner = this.Owner;
				object ownerContext = this.OwnerContext;

				if (owner != null && owner.GetSpellChecker(ownerContext) != null)
					spellCheckerSizeIncrease = 3;

				return spellCheckerSizeIncrease;
			}
		}
		#endregion //SpellCheckerOffset
	}
}
