// Stand-in for the missing rest of the control library: the owner of an embeddable editor, which supplies its value and settings.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>The owner of an embeddable editor (a grid, tree, toolbar...): it supplies the value, appearance and settings for each owner context.</summary>
	public abstract class EmbeddableEditorOwnerBase
	{
		/// <summary>Creates the owner.</summary>
		protected EmbeddableEditorOwnerBase()
		{
		}

		/// <summary>The value to edit or show for the context.</summary>
		public virtual object GetValue(object ownerContext) { return null; }

		/// <summary>True if the owner maps the key to an action of its own (so the editor does not handle it); false by default.</summary>
		public virtual bool IsKeyMapped(Keys keyData, EmbeddableUIElementBase element) { return false; }

		/// <summary>Called before an editor enters edit mode on an element; false cancels.</summary>
		protected virtual bool OnEditorBeforeEnterEditMode(EmbeddableEditorBase editor, EmbeddableUIElementBase element) { return true; }

		/// <summary>The control the editor is shown on.</summary>
		public virtual Control GetControl(object ownerContext) { return null; }

		/// <summary>The control used to marshal calls to the UI thread.</summary>
		protected virtual Control GetMarshallingControl() { return this.GetControl(null); }

		/// <summary>The type of the edited value.</summary>
		public virtual Type GetDataType(object ownerContext) { object value = this.GetValue(ownerContext); return value != null ? value.GetType() : typeof(string); }

		/// <summary>The context the editor keeps for the owner context.</summary>
		public virtual object GetEditorContext(object ownerContext) { return null; }

		/// <summary>Stores the editor's context for the owner context.</summary>
		public virtual void SetEditorContext(object ownerContext, object editorContext) { }

		/// <summary>The context handed to the application for the owner context.</summary>
		public virtual object GetExternalContext(object ownerContext) { return ownerContext; }

		/// <summary>True if the editor is enabled.</summary>
		public virtual bool IsEnabled(object ownerContext) { Control c = this.GetControl(ownerContext); return c == null || c.Enabled; }

		/// <summary>True if the value may not be changed.</summary>
		public virtual bool IsReadOnly(object ownerContext) { return false; }

		/// <summary>True if the text may span lines.</summary>
		public virtual bool IsMultiLine(object ownerContext) { return false; }

		/// <summary>True if text wraps.</summary>
		public virtual bool WrapText(object ownerContext) { return this.IsMultiLine(ownerContext); }

		/// <summary>True if the editor hot-tracks.</summary>
		public virtual bool IsHotTrackingEnabled(object ownerContext) { return false; }

		/// <summary>True if a click enters edit mode.</summary>
		public virtual bool EnterEditModeOnClick(object ownerContext) { return false; }

		/// <summary>True if the editor draws as active, false if not, default to let it decide.</summary>
		public virtual DefaultableBoolean DrawAsActive(object ownerContext) { return DefaultableBoolean.Default; }

		/// <summary>True if the focus rectangle is drawn.</summary>
		public virtual bool ShouldDrawFocus(object ownerContext) { return false; }

		/// <summary>True if the design surface hosts the owner.</summary>
		public virtual bool DesignMode { get { return false; } }

		/// <summary>The border style; false if the owner sets none.</summary>
		public virtual bool GetBorderStyle(object ownerContext, out UIElementBorderStyle borderStyle) { borderStyle = UIElementBorderStyle.Default; return false; }

		/// <summary>The text shown for a null value.</summary>
		public virtual string GetNullText(object ownerContext) { return string.Empty; }

		/// <summary>The text shown for no value; false when the owner has none.</summary>
		public virtual bool GetNullText(object ownerContext, out string nullText) { nullText = this.GetNullText(ownerContext); return !string.IsNullOrEmpty(nullText); }

		/// <summary>The space between the element's border and its content; false when the owner sets none.</summary>
		public virtual bool GetPadding(object ownerContext, out Size padding) { padding = Size.Empty; return false; }

		/// <summary>The display style of the owner's elements.</summary>
		public virtual EmbeddableElementDisplayStyle GetDisplayStyle(object ownerContext) { return EmbeddableElementDisplayStyle.Standard; }

		/// <summary>The size of the owner's images; false when the owner sets none.</summary>
		public virtual bool GetSizeOfImages(object ownerContext, out Size imageSize) { imageSize = Size.Empty; return false; }

		/// <summary>The format and format provider of the value; false if none.</summary>
		public virtual bool GetFormatInfo(object ownerContext, out string format, out IFormatProvider provider) { format = null; provider = null; return false; }

		/// <summary>The maximum text length; false if none.</summary>
		public virtual bool GetMaxLength(object ownerContext, out int maxLength) { maxLength = 0; return false; }

		/// <summary>The image list appearance images index into.</summary>
		public virtual ImageList GetImageList(object ownerContext) { return null; }

		/// <summary>The value list of the context, or null.</summary>
		public virtual IValueList GetValueList(object ownerContext) { return null; }

		/// <summary>Resolves the appearance of an editor area; false if the owner resolved nothing.</summary>
		public virtual bool ResolveAppearance(object ownerContext, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, EmbeddableEditorArea area, bool hotTracking, string customArea)
		{
			Control control = this.GetControl(ownerContext);
			if (control == null)
				return false;
			if ((requestedProps & AppearancePropFlags.ForeColor) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.ForeColor))
				appearance.ForeColor = control.ForeColor;
			if ((requestedProps & AppearancePropFlags.BackColor) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor))
				appearance.BackColor = control.BackColor;
			return true;
		}

		/// <summary>Resolves the appearance of the editor's text area.</summary>
		public bool ResolveAppearance(object ownerContext, ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			return this.ResolveAppearance(ownerContext, ref appearance, ref requestedProps, EmbeddableEditorArea.Default, false, null);
		}

		/// <summary>Resolves the appearance of an area of the owner's element.</summary>
		public bool ResolveAppearance(object ownerContext, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, EmbeddableEditorArea area, bool hotTracking)
		{
			return this.ResolveAppearance(ownerContext, ref appearance, ref requestedProps, area, hotTracking, null);
		}

		/// <summary>True if the editor shows its own cursor (an I-beam over editable text).</summary>
		public virtual bool UseDefaultEditorCursor(object ownerContext) { return true; }

		/// <summary>True if the value must be picked from the value list (no typing).</summary>
		public virtual bool MustSelectFromList(object ownerContext) { return false; }

		/// <summary>The color drawn transparent in images (Color.Transparent: none).</summary>
		public virtual Color GetImageTransparentColor(object ownerContext) { return Color.Transparent; }

		/// <summary>True if an ampersand in the text underlines the next character.</summary>
		public virtual bool ShowHotkeyPrefix(object ownerContext) { return false; }

		/// <summary>True if the owner keeps the editor in edit mode all the time.</summary>
		public virtual bool IsEditorAlwaysInEditMode(EmbeddableEditorBase editor) { return false; }

		/// <summary>Whether an overflow indicator is shown when the text does not fit, whether it shows a tool tip, and its image (null: the editor's default).</summary>
		public virtual void ShouldShowOverflowIndicator(object ownerContext, out bool autoCreate, out bool toolTipEnabled, out Image image)
		{
			autoCreate = false;
			toolTipEnabled = false;
			image = null;
		}

		/// <summary>True if the element is not redrawn when the mouse enters or leaves it.</summary>
		public virtual bool SuppressEnterLeaveInvalidation(object ownerContext) { return false; }

		/// <summary>A graphics to measure with (the control's, or a screen-compatible one); give it back with <see cref="ReleaseCachedGraphics"/>.</summary>
		public virtual Graphics GetCachedGraphics(object ownerContext)
		{
			Control control = this.GetControl(ownerContext);
			if (control != null && control.IsHandleCreated)
				return control.CreateGraphics();
			return Graphics.FromImage(measureBitmap);
		}

		private static readonly Bitmap measureBitmap = new Bitmap(1, 1);

		/// <summary>Gives back a graphics from <see cref="GetCachedGraphics"/>.</summary>
		public virtual void ReleaseCachedGraphics(Graphics graphics)
		{
			if (graphics != null)
				graphics.Dispose();
		}

		/// <summary>The spell checker of the context, or null.</summary>
		public virtual Infragistics.Win.UltraWinSpellChecker.IUltraSpellChecker GetSpellChecker(object ownerContext) { return null; }

		/// <summary>The mask of the value and how its literals and prompts are kept; false when the owner sets no mask.</summary>
		public virtual bool GetMaskInfo(object ownerContext, out string mask, out Infragistics.Win.UltraWinMaskedEdit.MaskMode dataMode, out Infragistics.Win.UltraWinMaskedEdit.MaskMode displayMode, out Infragistics.Win.UltraWinMaskedEdit.MaskMode clipMode)
		{
			mask = null;
			dataMode = displayMode = clipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
			return false;
		}

		/// <summary>Called when the editor loses focus.</summary>
		public virtual void OnEditorLostFocus(EmbeddableEditorBase editor) { }

		/// <summary>Called when the editor gets focus.</summary>
		public virtual void OnEditorGotFocus(EmbeddableEditorBase editor) { }

		/// <summary>Called when the user leaves the editor.</summary>
		public virtual void OnLeaveEditor(EmbeddableEditorBase editor) { }

		/// <summary>Called on a mouse down on the editor's element.</summary>
		public virtual void OnEditorMouseDown(EmbeddableUIElementBase embeddableElem, EmbeddableMouseDownEventArgs e) { }

		/// <summary>Called on a mouse up on the editor's element.</summary>
		public virtual void OnEditorMouseUp(EmbeddableUIElementBase embeddableElem, EmbeddableMouseEventArgs e) { }

		/// <summary>Called when the editor's value changed.</summary>
		public virtual void OnEditorValueChanged(EmbeddableEditorBase editor) { }

		/// <summary>Tells accessibility clients of an event.</summary>
		public virtual void AccessibilityNotifyClients(object ownerContext, AccessibleEvents accEvent) { }

		/// <summary>Raised when the owner passes a key-down on to its editor.</summary>
		public event KeyEventHandler KeyDown;

		/// <summary>Raised when the owner passes a key-up on to its editor.</summary>
		public event KeyEventHandler KeyUp;

		/// <summary>Raised when the owner passes a typed character on to its editor.</summary>
		public event KeyPressEventHandler KeyPress;

		/// <summary>Passes a key-down on (raises <see cref="KeyDown"/>).</summary>
		public virtual void RaiseKeyDown(KeyEventArgs e) { if (this.KeyDown != null) this.KeyDown(this, e); }

		/// <summary>Passes a key-up on (raises <see cref="KeyUp"/>).</summary>
		public virtual void RaiseKeyUp(KeyEventArgs e) { if (this.KeyUp != null) this.KeyUp(this, e); }

		/// <summary>Passes a typed character on (raises <see cref="KeyPress"/>).</summary>
		public virtual void RaiseKeyPress(KeyPressEventArgs e) { if (this.KeyPress != null) this.KeyPress(this, e); }
	}
}
