// Stand-in for the missing rest of the control library: the text box a text editor edits in.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>The text box a text editor shows over the element being edited.</summary>
	public class EmbeddableTextBox : TextBox
	{
		private EditorWithText owningEditor;

		/// <summary>Creates a text box not yet tied to an editor.</summary>
		public EmbeddableTextBox() : this(null)
		{
		}

		/// <summary>Creates the text box of an editor.</summary>
		public EmbeddableTextBox(EditorWithText owningEditor)
		{
			this.owningEditor = owningEditor;
		}

		/// <summary>The editor.</summary>
		public EditorWithText OwningEditor { get { return this.owningEditor; } }

		/// <summary>The element being edited, or null.</summary>
		public EmbeddableUIElementBase OwningElement { get { return this.owningEditor != null ? this.owningEditor.ElementBeingEdited : null; } }

		/// <summary>True if Enter is typed as a character (multi-line text that accepts Return).</summary>
		protected bool ProcessEnterKeyAsChar { get { return this.Multiline && this.AcceptsReturn; } }

		/// <summary>True if Tab is typed as a character.</summary>
		protected bool ProcessTabKeyAsChar { get { return this.Multiline && this.AcceptsTab; } }

		/// <summary>True if the form has an accept button.</summary>
		protected bool OwningFormHasAcceptButton
		{
			get
			{
				Form form = this.FindForm();
				return form != null && form.AcceptButton != null;
			}
		}

		/// <summary>True when running with full trust.</summary>
		internal virtual bool IsFullTrust { get { return true; } }

		/// <summary>True while a mouse down is being simulated to place the caret; false here.</summary>
		protected virtual bool IsSimulatingMouseDown { get { return false; } }

		/// <summary>True while text changes come from the box itself and are not edits; false here.</summary>
		internal virtual bool IgnoreTextChanged { get { return false; } }

		/// <summary>True while an input method composes text; false here.</summary>
		internal virtual bool IsInIMEComposition { get { return false; } }

		/// <summary>The key data (with modifiers) of a key message's WParam; false if none.</summary>
		protected bool GetKeyDataFromIntPtr(IntPtr wParam, out Keys keyData)
		{
			keyData = (Keys)(int)(long)wParam | Control.ModifierKeys;
			return ((Keys)(int)(long)wParam & Keys.KeyCode) != Keys.None;
		}

		/// <summary>True if the key should go through dialog key processing.</summary>
		protected virtual bool ShouldProcessDialogKey(Keys keyData)
		{
			Keys key = keyData & Keys.KeyCode;
			return key == Keys.Tab || key == Keys.Return || key == Keys.Escape;
		}

		/// <summary>Key event args for key data.</summary>
		protected static KeyEventArgs CreateKeyEventArgs(Keys keyData)
		{
			return new KeyEventArgs(keyData);
		}

		/// <summary>Passes a message to the text box without raising text changes from it.</summary>
		protected void CallBaseWndProcWithIgnoreTextChanged(ref Message m)
		{
			base.WndProc(ref m);
		}

		private AutoSizeEditInfo autoSizeEditInfo;

		/// <summary>The grow-while-typing settings of the edit.</summary>
		internal AutoSizeEditInfo AutoSizeEditInfo
		{
			get
			{
				if (this.autoSizeEditInfo == null)
					this.autoSizeEditInfo = new AutoSizeEditInfo(this);
				return this.autoSizeEditInfo;
			}
		}

		/// <summary>True while leaving the text box must not end the edit (for example while a drop-down has the focus).</summary>
		public bool DisableOwnerOnLeaveNotification { get; set; }

		/// <summary>Takes the font, colors and text alignment of the element being edited.</summary>
		internal void ApplyAppearance()
		{
			EmbeddableUIElementBase element = this.OwningElement;
			if (element == null)
				return;
			AppearanceData appearance = new AppearanceData();
			AppearancePropFlags flags = AppearancePropFlags.BackColor | AppearancePropFlags.ForeColor | AppearancePropFlags.FontData | AppearancePropFlags.TextHAlign;
			element.ResolveAppearance(ref appearance, ref flags);
			Color back = appearance.BackColor;
			if (!back.IsEmpty && back.A == 255)
				this.BackColor = back;
			if (!appearance.ForeColor.IsEmpty)
				this.ForeColor = appearance.ForeColor;
			Control control = element.Owner != null ? element.Owner.GetControl(element.OwnerContext) : null;
			if (control != null)
			{
				Font font = appearance.CreateFont(control.Font);
				if (font != null)
					this.Font = font;
			}
			this.TextAlign = appearance.TextHAlign == HAlign.Center ? HorizontalAlignment.Center
				: appearance.TextHAlign == HAlign.Right ? HorizontalAlignment.Right : HorizontalAlignment.Left;
			this.BorderStyle = BorderStyle.None;
			this.Multiline = element.Owner != null && element.Owner.IsMultiLine(element.OwnerContext);
		}

		/// <summary>Puts the text box on the owner's control at the rectangle and shows it.</summary>
		internal void PositionControl(System.Drawing.Rectangle rect)
		{
			EmbeddableUIElementBase element = this.OwningElement;
			Control control = element != null && element.Owner != null ? element.Owner.GetControl(element.OwnerContext) : null;
			if (control != null && this.Parent != control)
				control.Controls.Add(this);
			this.Bounds = rect;
			if (!this.Visible)
			{
				this.Visible = true;
				this.BringToFront();
				this.Focus();
			}
		}

		/// <summary>Tells a listening editor that the text changed.</summary>
		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			IEmbeddableTextBoxListener listener = this.owningEditor as IEmbeddableTextBoxListener;
			if (listener != null && this.OwningElement != null)
				listener.OnTextChanged();
		}

		/// <summary>Tells a listening editor of the key.</summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			IEmbeddableTextBoxListener listener = this.owningEditor as IEmbeddableTextBoxListener;
			if (listener != null && !e.Handled)
				listener.OnKeyDown(e);
		}

		/// <summary>Tells a listening editor that the focus left; ends the edit unless that is turned off.</summary>
		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);
			IEmbeddableTextBoxListener listener = this.owningEditor as IEmbeddableTextBoxListener;
			if (listener != null)
				listener.OnLeave();
			if (!this.DisableOwnerOnLeaveNotification && this.owningEditor != null && this.owningEditor.IsInEditMode)
				this.owningEditor.ExitEditMode(false, true);
		}

		/// <summary>Sets the border style.</summary>
		internal void SetBorderStyle(BorderStyle borderStyle)
		{
			this.BorderStyle = borderStyle;
		}
	}
}
