// Stand-in for the missing rest of the control library: the base of the elements that act as push buttons.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>
	/// An element that acts as a push button: it tracks the mouse (over, down) in its button state, draws raised or
	/// pressed borders, and raises <see cref="ElementClick"/> when clicked.
	/// </summary>
	public abstract class ButtonUIElementBase : UIElement
	{
		private bool mouseOver;
		private bool mouseDown;

		/// <summary>Raised when the button is clicked.</summary>
		public event UIElementEventHandler ElementClick;

		/// <summary>Creates the button.</summary>
		protected ButtonUIElementBase(UIElement parent) : base(parent)
		{
		}

		/// <summary>The button style.</summary>
		public virtual UIElementButtonStyle ButtonStyle { get { return UIElementButtonStyle.Default; } }

		/// <summary>True while the left button is down on the element.</summary>
		public bool IsMouseDown { get { return this.mouseDown; } }

		/// <summary>True while the mouse is over the element.</summary>
		public bool IsMouseOver { get { return this.mouseOver; } }

		/// <summary>Whether the mouse button is down and the mouse is over the button.</summary>
		public bool IsMouseDownAndOver { get { return this.mouseDown && this.mouseOver; } }

		/// <summary>The button state from the mouse.</summary>
		public virtual UIElementButtonState ButtonState
		{
			get
			{
				if (this.mouseDown && this.mouseOver) return UIElementButtonState.MouseDownAndOver;
				if (this.mouseDown) return UIElementButtonState.MouseDown;
				if (this.mouseOver) return UIElementButtonState.MouseOver;
				return UIElementButtonState.Normal;
			}
		}

		/// <summary>Called when the button state changes.</summary>
		protected virtual void OnButtonStateChange()
		{
			this.Invalidate();
		}

		/// <summary>Raised borders, inset while pressed.</summary>
		public override UIElementBorderStyle BorderStyle
		{
			get { return this.ButtonState == UIElementButtonState.MouseDownAndOver ? UIElementBorderStyle.Inset : UIElementBorderStyle.Raised; }
		}

		/// <summary>Marks the mouse over.</summary>
		protected override void OnMouseEnter()
		{
			this.mouseOver = true;
			this.OnButtonStateChange();
			base.OnMouseEnter();
		}

		/// <summary>Clears the mouse over.</summary>
		protected override void OnMouseLeave()
		{
			this.mouseOver = false;
			this.OnButtonStateChange();
			base.OnMouseLeave();
		}

		/// <summary>Presses the button and captures the mouse.</summary>
		protected override bool OnMouseDown(MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement)
		{
			if (e.Button != MouseButtons.Left || !this.Enabled)
				return base.OnMouseDown(e, adjustableArea, ref captureMouseForElement);
			this.mouseDown = true;
			this.mouseOver = true;
			captureMouseForElement = this;
			this.OnButtonStateChange();
			return true;
		}

		/// <summary>Tracks whether the mouse is still over the pressed button.</summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			bool over = this.Rect.Contains(e.Location);
			if (over != this.mouseOver)
			{
				this.mouseOver = over;
				this.OnButtonStateChange();
			}
		}

		/// <summary>Releases the button (the control then routes the click to the element under the mouse).</summary>
		protected override bool OnMouseUp(MouseEventArgs e)
		{
			if (!this.mouseDown)
				return base.OnMouseUp(e);
			this.mouseDown = false;
			this.OnButtonStateChange();
			return true;
		}

		/// <summary>Raises <see cref="ElementClick"/>.</summary>
		protected override void OnClick()
		{
			UIElementEventHandler handler = this.ElementClick;
			if (handler != null)
				handler(this, new UIElementEventArgs(this));
		}

		/// <summary>Releases a pressed button.</summary>
		protected override void OnCaptureAborted()
		{
			this.mouseDown = false;
			this.OnButtonStateChange();
			base.OnCaptureAborted();
		}
	}
}
