// Stand-in for the missing rest of the control library: a text editor, a WinForms TextBox with editor buttons and edit-mode events.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>
	/// A text box whose text is also its <see cref="Value"/>; buttons in <see cref="ButtonsRight"/> and
	/// <see cref="ButtonsLeft"/> are shown beside the text and raise <see cref="EditorButtonClick"/>.
	/// </summary>
	public class UltraTextEditor : TextBox, ISupportInitialize
	{
		private readonly EditorButtonsCollection buttonsRight = new EditorButtonsCollection();
		private readonly EditorButtonsCollection buttonsLeft = new EditorButtonsCollection();
		private AppearanceBase appearance;
		private string nullText = string.Empty;

		/// <summary>Creates an editor.</summary>
		public UltraTextEditor()
		{
			EditorButtonStrip right = new EditorButtonStrip(this, this.buttonsRight, DockStyle.Right);
			EditorButtonStrip left = new EditorButtonStrip(this, this.buttonsLeft, DockStyle.Left);
			foreach (EditorButtonStrip strip in new EditorButtonStrip[] { right, left })
			{
				strip.ButtonClick = b => this.OnEditorButtonClick(new EditorButtonEventArgs(b, this));
				strip.SpinClick = (b, item) => this.OnEditorSpinButtonClick(new SpinButtonClickEventArgs(b, item, this));
				strip.BeforeDropDown = b =>
				{
					BeforeEditorButtonDropDownEventArgs e = new BeforeEditorButtonDropDownEventArgs(b, this);
					if (this.BeforeEditorButtonDropDown != null)
						this.BeforeEditorButtonDropDown(this, e);
					return !e.Cancel;
				};
			}
		}

		/// <summary>Raised when the value (text) changes.</summary>
		public event EventHandler ValueChanged;

		/// <summary>Raised when the editor gets the focus.</summary>
		public event EventHandler AfterEnterEditMode;

		/// <summary>Occurs before the editor takes focus for editing; cancelling it keeps the text read-only.</summary>
		public event System.ComponentModel.CancelEventHandler BeforeEnterEditMode;

		/// <summary>Raised before the editor loses the focus.</summary>
		public event BeforeExitEditModeEventHandler BeforeExitEditMode;

		/// <summary>Raised when the editor has lost the focus.</summary>
		public event EventHandler AfterExitEditMode;

		/// <summary>Raised when a push button beside the text is clicked.</summary>
		public event EditorButtonEventHandler EditorButtonClick;

		/// <summary>Raised when a spin button beside the text is clicked.</summary>
		public event SpinButtonClickEventHandler EditorSpinButtonClick;

		/// <summary>Raised before a drop-down button beside the text drops down.</summary>
		public event BeforeEditorButtonDropDownEventHandler BeforeEditorButtonDropDown;

		/// <summary>Gets the buttons at the right of the text.</summary>
		public EditorButtonsCollection ButtonsRight { get { return this.buttonsRight; } }

		/// <summary>Gets the buttons at the left of the text.</summary>
		public EditorButtonsCollection ButtonsLeft { get { return this.buttonsLeft; } }

		/// <summary>Gets or sets the appearance; its colours are applied to the editor.</summary>
		public AppearanceBase Appearance
		{
			get { if (this.appearance == null) Infragistics.Win.Misc.ControlAppearance.Bind(this, ref this.appearance, new Infragistics.Win.Appearance()); return this.appearance; }
			set { Infragistics.Win.Misc.ControlAppearance.Bind(this, ref this.appearance, value); }
		}

		/// <summary>Gets or sets the value; it is the text.</summary>
		public object Value
		{
			get { return this.Text; }
			set { this.Text = value == null || value is DBNull ? string.Empty : value.ToString(); }
		}

		/// <summary>Gets or sets the text shown while the editor is empty.</summary>
		public string NullText
		{
			get { return this.nullText; }
			set { this.nullText = value ?? string.Empty; this.Invalidate(); }
		}

		/// <summary>Gets or sets the appearance of the null text.</summary>
		public AppearanceBase NullTextAppearance { get; set; }

		/// <summary>Gets or sets whether the value may be empty.</summary>
		public bool Nullable { get; set; } = true;

		/// <summary>Gets or sets the scroll bars of a multiline editor.</summary>
		public ScrollBars Scrollbars
		{
			get { return this.ScrollBars; }
			set { this.ScrollBars = value; }
		}

		/// <summary>Gets or sets how the text is rendered.</summary>
		public TextRenderingMode TextRenderingMode { get; set; }

		/// <summary>Gets or sets whether application styling is used.</summary>
		public bool UseAppStyling { get; set; } = true;

		/// <summary>Gets whether the editor is being edited (has the focus).</summary>
		public bool IsInEditMode { get { return this.Focused; } }

		/// <summary>Gets or sets the name of the style library.</summary>
		public string StyleLibraryName { get; set; } = string.Empty;

		/// <summary>Gets the main element (with an element on each editor button).</summary>
		public EditorControlUIElement UIElement
		{
			get
			{
				if (this.uiElement == null)
					this.uiElement = new EditorControlUIElement(this);
				this.uiElement.DirtyChildElements(false);
				return this.uiElement;
			}
		}
		private EditorControlUIElement uiElement;

		/// <summary>Raises <see cref="ValueChanged"/> with the text change.</summary>
		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if (this.ValueChanged != null)
				this.ValueChanged(this, EventArgs.Empty);
		}

		/// <summary>Raises <see cref="AfterEnterEditMode"/>.</summary>
		protected override void OnEnter(EventArgs e)
		{
			if (this.BeforeEnterEditMode != null)
			{
				System.ComponentModel.CancelEventArgs before = new System.ComponentModel.CancelEventArgs();
				this.BeforeEnterEditMode(this, before);
				this.ReadOnly = before.Cancel;
			}
			base.OnEnter(e);
			if (this.AfterEnterEditMode != null)
				this.AfterEnterEditMode(this, EventArgs.Empty);
		}

		/// <summary>Raises <see cref="BeforeExitEditMode"/>; a cancel keeps the focus.</summary>
		protected override void OnValidating(CancelEventArgs e)
		{
			if (this.BeforeExitEditMode != null)
			{
				BeforeExitEditModeEventArgs args = new BeforeExitEditModeEventArgs(false, true);
				this.BeforeExitEditMode(this, args);
				if (args.Cancel)
				{
					e.Cancel = true;
					return;
				}
			}
			base.OnValidating(e);
		}

		/// <summary>Raises <see cref="AfterExitEditMode"/>.</summary>
		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);
			if (this.AfterExitEditMode != null)
				this.AfterExitEditMode(this, EventArgs.Empty);
		}

		/// <summary>Raises <see cref="EditorButtonClick"/>.</summary>
		protected virtual void OnEditorButtonClick(EditorButtonEventArgs e)
		{
			if (this.EditorButtonClick != null)
				this.EditorButtonClick(this, e);
		}

		/// <summary>Raises <see cref="EditorSpinButtonClick"/>.</summary>
		protected virtual void OnEditorSpinButtonClick(SpinButtonClickEventArgs e)
		{
			if (this.EditorSpinButtonClick != null)
				this.EditorSpinButtonClick(this, e);
		}

		/// <summary>Draws the null text over an empty editor that has not got the focus.</summary>
		protected override void WndProc(ref Message m)
		{
			base.WndProc(ref m);
			if (m.Msg == 0x000F && this.Text.Length == 0 && this.nullText.Length > 0 && !this.Focused)
			{
				using (Graphics g = this.CreateGraphics())
					TextRenderer.DrawText(g, this.nullText, this.Font, new Point(1, 1), SystemColors.GrayText);
			}
		}

		/// <summary>Starts initialization.</summary>
		public void BeginInit() { }

		/// <summary>Ends initialization.</summary>
		public void EndInit() { }
	}
}
