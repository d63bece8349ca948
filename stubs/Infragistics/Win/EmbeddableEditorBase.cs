// Stand-in for the missing rest of the control library: an editor that draws and edits values inside other controls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>
	/// An editor that draws and edits the values of an owner (a grid cell, a tree node, a tool) through an embeddable UI element.
	/// It keeps the element being edited and the edit value between entering and leaving edit mode.
	/// </summary>
	public abstract class EmbeddableEditorBase : IDisposable
	{
		private EmbeddableEditorOwnerBase defaultOwner;
		private EmbeddableUIElementBase elementBeingEdited;
		private object editValue;
		private bool disposed;

		/// <summary>Raised when the value changes while editing.</summary>
		public event EventHandler ValueChanged;

		/// <summary>Raised before edit mode is entered.</summary>
		public event System.ComponentModel.CancelEventHandler BeforeEnterEditMode;

		/// <summary>Raised after edit mode is entered.</summary>
		public event EventHandler AfterEnterEditMode;

		/// <summary>Raised after edit mode is left.</summary>
		public event EventHandler AfterExitEditMode;

		/// <summary>Raised before edit mode is left; can cancel it.</summary>
		public event BeforeExitEditModeEventHandler BeforeExitEditMode;

		/// <summary>Raised when a key goes down while editing.</summary>
		public event System.Windows.Forms.KeyEventHandler KeyDown;

		/// <summary>Raised when a key goes up while editing.</summary>
		public event System.Windows.Forms.KeyEventHandler KeyUp;

		/// <summary>Raised when a character is typed while editing.</summary>
		public event System.Windows.Forms.KeyPressEventHandler KeyPress;

		/// <summary>Raised before the editor's list drops down; can cancel it.</summary>
		public event System.ComponentModel.CancelEventHandler BeforeDropDown;

		/// <summary>Raised after the editor's list closes up.</summary>
		public event EventHandler AfterCloseUp;

		/// <summary>Raised when the selected text changes while editing.</summary>
		public event EventHandler SelectionChanged;

		/// <summary>Whether the editor has a list that drops down.</summary>
		public virtual bool SupportsDropDown { get { return false; } }

		private bool isDroppedDown;

		/// <summary>Whether the editor's list is dropped down (set by <see cref="DropDown"/>, cleared by <see cref="CloseUp"/>).</summary>
		public virtual bool IsDroppedDown { get { return this.isDroppedDown; } }

		/// <summary>Drops the editor's list down while editing; false when the editor has none, is not editing, is dropped down already, or <see cref="BeforeDropDown"/> cancelled.</summary>
		public bool DropDown()
		{
			if (!this.SupportsDropDown || !this.IsInEditMode || this.IsDroppedDown)
				return false;
			if (this.RaiseBeforeDropDown(new System.ComponentModel.CancelEventArgs()))
				return false;
			this.isDroppedDown = this.DoDropDown();
			return this.isDroppedDown;
		}

		/// <summary>Closes the dropped-down list and raises <see cref="AfterCloseUp"/>.</summary>
		public void CloseUp()
		{
			if (!this.IsDroppedDown)
				return;
			this.DoCloseUp();
			this.isDroppedDown = false;
			this.RaiseAfterCloseUp();
		}

		/// <summary>Shows the editor's list; true when it is shown. The editor has none here (false).</summary>
		protected virtual bool DoDropDown() { return false; }

		/// <summary>Hides the editor's list.</summary>
		protected virtual void DoCloseUp() { }

		/// <summary>True while <see cref="EnterEditMode"/> runs.</summary>
		public bool IsEnteringEditMode { get { return this.isEnteringEditMode; } }
		private bool isEnteringEditMode;

		/// <summary>Gives a tool tip element the tool tip colors (info back and fore color) for what is asked and not yet set.</summary>
		internal static void ApplyToolTipAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps, UIElement element)
		{
			if ((requestedProps & AppearancePropFlags.BackColor) != 0)
			{
				appearance.BackColor = SystemColors.Info;
				requestedProps &= ~AppearancePropFlags.BackColor;
			}
			if ((requestedProps & AppearancePropFlags.ForeColor) != 0)
			{
				appearance.ForeColor = SystemColors.InfoText;
				requestedProps &= ~AppearancePropFlags.ForeColor;
			}
		}

		/// <summary>Merges what a display style draws differently: the non-standard styles draw a control-dark border.</summary>
		internal static void MergeDisplayStyleAppearance(EmbeddableElementDisplayStyle displayStyle, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, UIElement element)
		{
			if (displayStyle == EmbeddableElementDisplayStyle.Standard || displayStyle == EmbeddableElementDisplayStyle.Default)
				return;
			if ((requestedProps & AppearancePropFlags.BorderColor) != 0)
			{
				appearance.BorderColor = SystemColors.ControlDark;
				requestedProps &= ~AppearancePropFlags.BorderColor;
			}
		}

		/// <summary>Merges the theme's edit area colors; nothing is merged, as no system theme is used (see <see cref="XPThemes.ThemesSupported"/>).</summary>
		internal static void MergeThemedEditAreaAppearance(UIElement element, ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			if (!XPThemes.ThemesSupported)
				return;
		}

		/// <summary>Raises <see cref="BeforeExitEditMode"/>; true when it was cancelled.</summary>
		protected bool RaiseBeforeExitEditMode(BeforeExitEditModeEventArgs e) { if (this.BeforeExitEditMode != null) this.BeforeExitEditMode(this, e); return e.Cancel; }

		/// <summary>Raises <see cref="KeyDown"/>.</summary>
		protected void RaiseKeyDown(System.Windows.Forms.KeyEventArgs e) { if (this.KeyDown != null) this.KeyDown(this, e); }

		/// <summary>Raises <see cref="KeyUp"/>.</summary>
		protected void RaiseKeyUp(System.Windows.Forms.KeyEventArgs e) { if (this.KeyUp != null) this.KeyUp(this, e); }

		/// <summary>Raises <see cref="KeyPress"/>.</summary>
		protected void RaiseKeyPress(System.Windows.Forms.KeyPressEventArgs e) { if (this.KeyPress != null) this.KeyPress(this, e); }

		/// <summary>Raises <see cref="BeforeDropDown"/>; true when it was cancelled.</summary>
		protected bool RaiseBeforeDropDown(System.ComponentModel.CancelEventArgs e) { if (this.BeforeDropDown != null) this.BeforeDropDown(this, e); return e.Cancel; }

		/// <summary>Raises <see cref="AfterCloseUp"/>.</summary>
		protected void RaiseAfterCloseUp() { if (this.AfterCloseUp != null) this.AfterCloseUp(this, EventArgs.Empty); }

		/// <summary>Raises <see cref="SelectionChanged"/>.</summary>
		protected void RaiseSelectionChanged() { if (this.SelectionChanged != null) this.SelectionChanged(this, EventArgs.Empty); }

		/// <summary>Creates the editor.</summary>
		protected EmbeddableEditorBase()
		{
		}

		/// <summary>Creates the editor with an owner used when none is given.</summary>
		protected EmbeddableEditorBase(EmbeddableEditorOwnerBase defaultOwner)
		{
			this.defaultOwner = defaultOwner;
		}

		/// <summary>The owner used when none is given.</summary>
		public EmbeddableEditorOwnerBase DefaultOwner { get { return this.defaultOwner; } set { this.defaultOwner = value; } }

		/// <summary>True while editing.</summary>
		public bool IsInEditMode { get { return this.elementBeingEdited != null; } }

		/// <summary>The element being edited, or null.</summary>
		public EmbeddableUIElementBase ElementBeingEdited { get { return this.elementBeingEdited; } }

		/// <summary>The owner of the element being edited.</summary>
		public EmbeddableEditorOwnerBase ElementBeingEditedOwner { get { return this.elementBeingEdited != null ? this.elementBeingEdited.Owner : this.defaultOwner; } }

		/// <summary>The owner of the element being edited.</summary>
		protected EmbeddableEditorOwnerBase Owner { get { return this.ElementBeingEditedOwner; } }

		/// <summary>The owner context of the element being edited.</summary>
		protected object OwnerContext { get { return this.elementBeingEdited != null ? this.elementBeingEdited.OwnerContext : null; } }

		/// <summary>The value being edited (the owner's value when not editing).</summary>
		public virtual object Value
		{
			get
			{
				if (this.IsInEditMode)
					return this.GetEditorValue();
				EmbeddableEditorOwnerBase owner = this.ElementBeingEditedOwner;
				return owner != null ? owner.GetValue(null) : null;
			}
			set
			{
				this.SetEditorValueInternal(value);
			}
		}

		/// <summary>The edit value.</summary>
		protected internal virtual object EditorValue { get { return this.editValue; } set { this.editValue = value; } }

		/// <summary>The value while editing.</summary>
		protected virtual object GetEditorValue() { return this.editValue; }

		/// <summary>Sets the edit value and raises ValueChanged.</summary>
		public virtual void SetEditorValueInternal(object newVal)
		{
			if (Equals(this.editValue, newVal))
				return;
			this.editValue = newVal;
			this.RaiseValueChangedEvent();
		}

		/// <summary>Raises ValueChanged.</summary>
		protected void RaiseValueChangedEvent()
		{
			EventHandler handler = this.ValueChanged;
			if (handler != null)
				handler(this, EventArgs.Empty);
			if (this.elementBeingEdited != null && this.elementBeingEdited.Owner != null)
				this.elementBeingEdited.Owner.OnEditorValueChanged(this);
		}

		/// <summary>The text being edited.</summary>
		public virtual string CurrentEditText { get { return this.editValue != null ? this.editValue.ToString() : string.Empty; } }

		/// <summary>True if the value being edited is valid.</summary>
		public virtual bool IsValid { get { return true; } }

		/// <summary>True if the editor can take focus.</summary>
		public virtual bool CanFocus { get { return false; } }

		/// <summary>True if the editor has focus.</summary>
		public virtual bool Focused { get { return false; } }

		/// <summary>Gives the editor focus.</summary>
		public virtual bool Focus() { return false; }

		/// <summary>True if the editor can edit values of the type.</summary>
		public virtual bool CanEditType(Type type) { return true; }

		/// <summary>True if the editor can show values of the type.</summary>
		public virtual bool CanRenderType(Type type) { return true; }

		/// <summary>True if the key is handled by the editor.</summary>
		public virtual bool IsInputKey(Keys keyData) { return false; }

		/// <summary>A copy of the editor for another owner.</summary>
		public abstract EmbeddableEditorBase Clone(EmbeddableEditorOwnerBase defaultOwner);

		/// <summary>The element type the editor shows values with.</summary>
		public abstract Type GetEmbeddableElementType();

		/// <summary>The element that shows (and edits) a value of the owner under the parent element; reuses the previous element when it fits.</summary>
		public abstract EmbeddableUIElementBase GetEmbeddableElement(UIElement parentElement, EmbeddableEditorOwnerBase owner, object ownerContext,
			bool includeEditElements, bool reserveSpaceForEditElements, bool drawOuterBorders, bool isToolTip, EmbeddableUIElementBase previousElement);

		/// <summary>The element that shows (and edits) a value of the owner under the parent element.</summary>
		public EmbeddableUIElementBase GetEmbeddableElement(UIElement parentElement, EmbeddableEditorOwnerBase owner, object ownerContext,
			bool includeEditElements, bool reserveSpaceForEditElements, bool drawOuterBorders, EmbeddableUIElementBase previousElement)
		{
			return this.GetEmbeddableElement(parentElement, owner, ownerContext, includeEditElements, reserveSpaceForEditElements, drawOuterBorders, false, previousElement);
		}

		/// <summary>The element that shows a value of the owner under the parent element.</summary>
		public EmbeddableUIElementBase GetEmbeddableElement(UIElement parentElement, EmbeddableEditorOwnerBase owner, object ownerContext, EmbeddableUIElementBase previousElement)
		{
			return this.GetEmbeddableElement(parentElement, owner, ownerContext, false, false, true, false, previousElement);
		}

		/// <summary>The size the editor needs.</summary>
		protected virtual Size GetSize(ref EditorSizeInfo sizeInfo) { return new Size(100, 20); }

		/// <summary>The size the editor needs for a value of the owner.</summary>
		public Size GetSize(EmbeddableEditorOwnerBase owner, object ownerContext, bool includeEditElements, bool includeBorders)
		{
			EditorSizeInfo info = new EditorSizeInfo();
			info.Owner = owner;
			info.OwnerContext = ownerContext;
			info.Value = owner != null ? owner.GetValue(ownerContext) : null;
			info.IncludeEditElements = includeEditElements;
			info.IncludeBorders = includeBorders;
			return this.GetSize(ref info);
		}

		/// <summary>The size the editor needs for a value of the owner, at most the width.</summary>
		public Size GetSize(EmbeddableEditorOwnerBase owner, object ownerContext, bool valueOnly, bool includeEditElements, bool includeBorders, int maxWidth)
		{
			EditorSizeInfo info = new EditorSizeInfo();
			info.Owner = owner;
			info.OwnerContext = ownerContext;
			info.Value = owner != null ? owner.GetValue(ownerContext) : null;
			info.IncludeEditElements = includeEditElements && !valueOnly;
			info.IncludeBorders = includeBorders;
			info.MaxWidth = maxWidth;
			return this.GetSize(ref info);
		}

		/// <summary>The size the editor needs for a value of the owner, with no width limit.</summary>
		public Size GetSize(EmbeddableEditorOwnerBase owner, object ownerContext, bool valueOnly, bool includeEditElements, bool includeBorders)
		{
			return this.GetSize(owner, ownerContext, valueOnly, includeEditElements, includeBorders, int.MaxValue);
		}

		/// <summary>Whether the editor's text can be selected in part (a text editor).</summary>
		public virtual bool SupportsSelectableText { get { return false; } }

		/// <summary>Start of the selected text while in edit mode.</summary>
		public virtual int SelectionStart { get { return 0; } set { } }

		/// <summary>Length of the selected text while in edit mode.</summary>
		public virtual int SelectionLength { get { return 0; } set { } }

		/// <summary>The selected part of the edit text while in edit mode.</summary>
		public virtual string SelectedText
		{
			get
			{
				string text = this.CurrentEditText ?? string.Empty;
				int start = Math.Max( 0, Math.Min( this.SelectionStart, text.Length ) );
				return text.Substring( start, Math.Max( 0, Math.Min( this.SelectionLength, text.Length - start ) ) );
			}
		}

		/// <summary>Converts a value between the owner, the editor and the display.</summary>
		protected virtual object GetAutoConvertedDestinationValue(ConversionDirection direction, object sourceVal, Type destinationType, out bool isValidConversion,
			EmbeddableEditorOwnerBase owner, object ownerContext)
		{
			isValidConversion = true;
			if (sourceVal == null || destinationType == null || destinationType.IsInstanceOfType(sourceVal))
				return sourceVal;
			try
			{
				if (destinationType == typeof(string))
					return sourceVal.ToString();
				return Convert.ChangeType(sourceVal, destinationType);
			}
			catch (Exception)
			{
				isValidConversion = false;
				return null;
			}
		}

		/// <summary>Converts a value in the direction (the owner applies no data filter here): to the owner's data type,
		/// to display text (the owner's null text for no value), or from display text (empty text is no value).</summary>
		protected internal object GetDataFilteredDestinationValue(object sourceVal, ConversionDirection direction, out bool isValidConversion,
			EmbeddableEditorOwnerBase owner, object ownerContext)
		{
			isValidConversion = true;
			if (direction == ConversionDirection.EditorToDisplay)
			{
				if (sourceVal == null || sourceVal is DBNull)
					return owner != null ? owner.GetNullText(ownerContext) ?? string.Empty : string.Empty;
				string format;
				IFormatProvider provider;
				if (owner != null && sourceVal is IFormattable && owner.GetFormatInfo(ownerContext, out format, out provider) && !string.IsNullOrEmpty(format))
					return ((IFormattable)sourceVal).ToString(format, provider);
				return sourceVal.ToString();
			}
			if (direction == ConversionDirection.DisplayToEditor && sourceVal is string && ((string)sourceVal).Length == 0)
				return DBNull.Value;
			Type destinationType = owner != null ? owner.GetDataType(ownerContext) : null;
			return this.GetAutoConvertedDestinationValue(direction, sourceVal, destinationType, out isValidConversion, owner, ownerContext);
		}

		/// <summary>Converts a value in the direction (see the overload with the validity).</summary>
		protected internal object GetDataFilteredDestinationValue(object sourceVal, ConversionDirection direction, EmbeddableEditorOwnerBase owner, object ownerContext)
		{
			bool isValidConversion;
			return this.GetDataFilteredDestinationValue(sourceVal, direction, out isValidConversion, owner, ownerContext);
		}

		/// <summary>Converts the value the direction starts from: the owner's value, the edit text, or the editor's value.</summary>
		protected internal object GetDataFilteredDestinationValue(ConversionDirection direction, out bool isValidConversion, EmbeddableEditorOwnerBase owner, object ownerContext)
		{
			object source;
			if (direction == ConversionDirection.OwnerToEditor)
				source = owner != null ? owner.GetValue(ownerContext) : null;
			else if (direction == ConversionDirection.DisplayToEditor)
				source = this.CurrentEditText;
			else
				source = this.EditorValue;
			return this.GetDataFilteredDestinationValue(source, direction, out isValidConversion, owner, ownerContext);
		}

		/// <summary>Converts the value the direction starts from (see the overload with the validity).</summary>
		protected internal object GetDataFilteredDestinationValue(ConversionDirection direction, EmbeddableEditorOwnerBase owner, object ownerContext)
		{
			bool isValidConversion;
			return this.GetDataFilteredDestinationValue(direction, out isValidConversion, owner, ownerContext);
		}

		/// <summary>The text a value is shown with for the owner.</summary>
		public string DataValueToText(object value, EmbeddableEditorOwnerBase owner, object ownerContext)
		{
			return this.DataValueToText(value, owner, ownerContext, true);
		}

		/// <summary>The text a value is shown with for the owner; for no value the owner's null text, or the empty text if not asked for it.</summary>
		public string DataValueToText(object value, EmbeddableEditorOwnerBase owner, object ownerContext, bool returnNullTextWhenValueIsNull)
		{
			if (!returnNullTextWhenValueIsNull && (value == null || value is DBNull))
				return string.Empty;
			return this.GetDataFilteredDestinationValue(value, ConversionDirection.EditorToDisplay, owner, ownerContext) as string ?? string.Empty;
		}

		/// <summary>True if both values are equal (null and DBNull count as the same: no value).</summary>
		protected static bool AreValuesEqual(object a, object b)
		{
			bool aEmpty = a == null || a is DBNull, bEmpty = b == null || b is DBNull;
			return aEmpty || bEmpty ? aEmpty && bEmpty : a.Equals(b);
		}

		/// <summary>Grows the size by the owner's border (a pixel each side when it draws one).</summary>
		protected static void AdjustSizeForOwnerBorders(EmbeddableEditorOwnerBase owner, object ownerContext, ref Size size)
		{
			UIElementBorderStyle borderStyle;
			if (owner != null && owner.GetBorderStyle(ownerContext, out borderStyle) && borderStyle != UIElementBorderStyle.None)
			{
				size.Width += 2;
				size.Height += 2;
			}
		}

		/// <summary>The size of the owner's value as text, in the owner control's font (at most maxWidth wide when not 0).</summary>
		protected Size GetTextSizeOfValue(EmbeddableEditorOwnerBase owner, object ownerContext, bool includeNullText, int maxWidth, bool isToolTip)
		{
			object value = owner != null ? owner.GetValue(ownerContext) : null;
			string text = this.DataValueToText(value, owner, ownerContext);
			if (text.Length == 0 && !includeNullText)
				return Size.Empty;
			Control control = owner != null ? owner.GetControl(ownerContext) : null;
			Font font = control != null ? control.Font : Control.DefaultFont;
			Size size = maxWidth > 0
				? TextRenderer.MeasureText(text.Length == 0 ? " " : text, font, new Size(maxWidth, int.MaxValue), TextFormatFlags.WordBreak)
				: TextRenderer.MeasureText(text.Length == 0 ? " " : text, font);
			return size;
		}

		/// <summary>True while OnBeforeEnterEditMode runs.</summary>
		internal bool isInOnBeforeEnterEditMode;

		/// <summary>Enters edit mode on the element; false if cancelled.</summary>
		public bool EnterEditMode(EmbeddableUIElementBase element)
		{
			if (element == null || this.IsInEditMode)
				return false;
			this.isEnteringEditMode = true;
			try
			{
				return this.EnterEditModeCore(element);
			}
			finally
			{
				this.isEnteringEditMode = false;
			}
		}

		private bool EnterEditModeCore(EmbeddableUIElementBase element)
		{
			bool cancel = false;
			System.ComponentModel.CancelEventHandler before = this.BeforeEnterEditMode;
			if (before != null)
			{
				System.ComponentModel.CancelEventArgs e = new System.ComponentModel.CancelEventArgs();
				before(this, e);
				cancel = e.Cancel;
			}
			if (cancel)
				return false;
			// The element counts as being edited while OnBeforeEnterEditMode runs, so the editor can set itself up on it.
			element.OnBeforeEnterEditMode();
			this.elementBeingEdited = element;
			this.editValue = element.Owner != null ? element.Owner.GetValue(element.OwnerContext) : null;
			this.isInOnBeforeEnterEditMode = true;
			try
			{
				this.OnBeforeEnterEditMode(ref cancel);
			}
			finally
			{
				this.isInOnBeforeEnterEditMode = false;
			}
			if (cancel)
			{
				this.elementBeingEdited = null;
				return false;
			}
			this.OnAfterEnterEditMode();
			EventHandler after = this.AfterEnterEditMode;
			if (after != null)
				after(this, EventArgs.Empty);
			return true;
		}

		/// <summary>Leaves edit mode; false if cancelled.</summary>
		public bool ExitEditMode(bool forceExit, bool applyChanges)
		{
			if (!this.IsInEditMode)
				return true;
			bool cancel = false;
			this.OnBeforeExitEditMode(ref cancel, forceExit, applyChanges);
			if (cancel && !forceExit)
				return false;
			EmbeddableUIElementBase element = this.elementBeingEdited;
			this.elementBeingEdited = null;
			this.OnAfterExitEditMode();
			if (element.Owner != null)
				element.Owner.OnLeaveEditor(this);
			EventHandler after = this.AfterExitEditMode;
			if (after != null)
				after(this, EventArgs.Empty);
			return true;
		}

		/// <summary>Called before edit mode; set cancel to stop it.</summary>
		protected virtual void OnBeforeEnterEditMode(ref bool cancel) { }

		/// <summary>Called after edit mode is entered.</summary>
		protected virtual void OnAfterEnterEditMode() { }

		/// <summary>Called before edit mode is left; set cancel to stay.</summary>
		protected virtual void OnBeforeExitEditMode(ref bool cancel, bool forceExit, bool applyChanges) { }

		/// <summary>Called after edit mode is left.</summary>
		protected virtual void OnAfterExitEditMode() { }

		/// <summary>Resolves the appearance of the owner's null text.</summary>
		internal virtual void ResolveOwnerNullTextAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps, EmbeddableEditorOwnerBase owner, object ownerContext)
		{
			if (owner != null)
				owner.ResolveAppearance(ownerContext, ref appearance, ref requestedProps, EmbeddableEditorArea.NullText, false, null);
		}

		/// <summary>Disposes the editor.</summary>
		public void Dispose()
		{
			if (this.disposed)
				return;
			this.disposed = true;
			this.OnDispose();
		}

		/// <summary>True once disposed.</summary>
		public bool Disposed { get { return this.disposed; } }

		/// <summary>Called once when disposed.</summary>
		protected virtual void OnDispose() { }

		/// <summary>What an editor is measured for: the owner and context, the graphics and the limits.</summary>
		public struct EditorSizeInfo
		{
			/// <summary>The owner.</summary>
			public EmbeddableEditorOwnerBase Owner;
			/// <summary>The owner context.</summary>
			public object OwnerContext;
			/// <summary>The value measured.</summary>
			public object Value;
			/// <summary>The graphics to measure with, or null.</summary>
			public Graphics Graphics;
			/// <summary>The widest the editor may be (0 = no limit).</summary>
			public int MaxWidth;
			/// <summary>The tallest the editor may be (0 = no limit).</summary>
			public int MaxHeight;
			/// <summary>True to measure the edit elements too.</summary>
			public bool IncludeEditElements;
			/// <summary>True to measure the borders too.</summary>
			public bool IncludeBorders;
			/// <summary>True to measure the whole value (not only what fits).</summary>
			public bool Full;
			/// <summary>The widest the text may be (0 = no limit).</summary>
			public int MaxTextWidth;
			/// <summary>True when measured for a tool tip.</summary>
			public bool IsToolTip;
		}

		/// <summary>The accessible object of an editor's element.</summary>
		public class EmbeddableEditorAccessibleObject : AccessibleObject
		{
			/// <summary>The accessible object of an editor's drop down button.</summary>
			public class DropDownButtonAccessibleObject : AccessibleObject
			{
				private object owner;

				/// <summary>Creates the accessible object.</summary>
				public DropDownButtonAccessibleObject(object owner)
				{
					this.owner = owner;
				}

				/// <summary>A push button.</summary>
				public override AccessibleRole Role { get { return AccessibleRole.PushButton; } }

				/// <summary>The button's owner (element or editor).</summary>
				public object Owner { get { return this.owner; } }
			}
		}

		/// <summary>Converts an editor for the property grid (lists nothing special).</summary>
		public class EmbeddableEditorControlConverter : System.ComponentModel.TypeConverter
		{
		}
	}
}
