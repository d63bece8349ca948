// Stand-in for the missing rest of the control library: the main UI element of a control, which routes mouse input to its elements.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>
	/// The main UI element of a control: it fills the control, hands drawing to its element tree (with the control's
	/// draw and creation filters) and routes mouse input to the element under the mouse or the element holding capture.
	/// </summary>
	public abstract class ControlUIElementBase : UIElement
	{
		private Control control;
		private object component;
		private UIElement captureElement;
		private UIElement lastElementEntered;
		private int drawingVersion;

		/// <summary>Creates the main element of a control.</summary>
		protected ControlUIElementBase(Control control, object component) : base(null)
		{
			this.control = control;
			this.component = component ?? control;
		}

		/// <summary>Creates the main element of a control.</summary>
		protected ControlUIElementBase(Control control) : this(control, control)
		{
		}

		/// <summary>The control the element belongs to.</summary>
		public override Control Control { get { return this.control; } }

		/// <summary>This element.</summary>
		public override ControlUIElementBase ControlElement { get { return this; } }

		/// <summary>The component that owns the element (the control or an owning component).</summary>
		public object Component { get { return this.component; } }

		/// <summary>The library control, or null.</summary>
		public IUltraControl UltraControl { get { return this.component as IUltraControl ?? this.control as IUltraControl; } }

		/// <summary>The main element (this one).</summary>
		public UIElement MainUIElement { get { return this; } }

		/// <summary>The application-style role of the control.</summary>
		public virtual AppStyling.ComponentRole ComponentRole
		{
			get
			{
				UltraControlBase ultraControl = this.control as UltraControlBase;
				if (ultraControl != null)
					return ultraControl.ComponentRole;
				AppStyling.ISupportAppStyling styled = this.component as AppStyling.ISupportAppStyling;
				return styled != null ? styled.ComponentRole : null;
			}
		}

		/// <summary>The draw filter of the control, or null.</summary>
		public virtual IUIElementDrawFilter DrawFilter
		{
			get
			{
				UltraControlBase ultraControl = this.control as UltraControlBase;
				return ultraControl != null ? ultraControl.DrawFilter : null;
			}
		}

		/// <summary>The creation filter of the control, or null.</summary>
		public virtual IUIElementCreationFilter CreationFilter
		{
			get
			{
				UltraControlBase ultraControl = this.control as UltraControlBase;
				return ultraControl != null ? ultraControl.CreationFilter : null;
			}
		}

		/// <summary>A number that grows each time the control draws.</summary>
		public int DrawingVersion { get { return this.drawingVersion; } }

		/// <summary>The element the mouse last entered.</summary>
		public UIElement LastElementEntered { get { return this.lastElementEntered; } }

		/// <summary>The element holding mouse capture, or null.</summary>
		public UIElement ElementWithMouseCapture { get { return this.captureElement; } }

		/// <summary>The element holding mouse capture, or null.</summary>
		public UIElement CaptureElement { get { return this.captureElement; } }

		internal bool BeforePositionChildElements(UIElement element)
		{
			IUIElementCreationFilter filter = this.CreationFilter;
			return filter != null && filter.BeforeCreateChildElements(element);
		}

		internal void AfterPositionChildElements(UIElement element)
		{
			IUIElementCreationFilter filter = this.CreationFilter;
			if (filter != null)
				filter.AfterCreateChildElements(element);
		}

		internal void ResolveDefaultAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			if (this.control == null)
				return;
			if ((requestedProps & AppearancePropFlags.ForeColor) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.ForeColor))
				appearance.ForeColor = this.control.ForeColor;
		}

		/// <summary>Draws the control: fits the element to the client area, positions and draws the tree.</summary>
		public void Draw(Graphics graphics, Rectangle invalidRect)
		{
			this.drawingVersion++;
			if (this.control != null)
				this.Rect = this.control.ClientRectangle;
			this.VerifyChildElements(true);
			UIElementDrawParams drawParams = new UIElementDrawParams(this, graphics, invalidRect, AlphaBlendMode.Optimized);
			this.Draw(ref drawParams);
		}

		/// <summary>Fills the main element with the control's back color when its appearance sets none.</summary>
		protected override void DrawBackColor(ref UIElementDrawParams drawParams)
		{
			if (drawParams.AppearanceData.BackColor.IsEmpty && this.control != null)
				drawParams.AppearanceData.BackColor = this.control.BackColor;
			base.DrawBackColor(ref drawParams);
		}

		/// <summary>Releases mouse capture.</summary>
		public void TerminateCapture()
		{
			UIElement element = this.captureElement;
			this.captureElement = null;
			if (this.control != null && this.control.Capture)
				this.control.Capture = false;
			if (element != null)
				element.InternalCaptureAborted();
		}

		/// <summary>Passes a key to the control (nothing to do here).</summary>
		public virtual bool ProcessKeyDown(KeyEventArgs e)
		{
			return false;
		}

		/// <summary>Routes a mouse down to the element under the mouse and its ancestors.</summary>
		public virtual bool ProcessMouseDown(MouseEventArgs e)
		{
			UIElement element = this.ElementFromPoint(e.Location);
			for (UIElement e2 = element; e2 != null; e2 = e2.Parent)
			{
				UIElement capture = null;
				bool adjustable = e2.PointInAdjustableArea(e.Location);
				if (e2.InternalMouseDown(e, adjustable, ref capture))
				{
					if (capture != null)
					{
						this.captureElement = capture;
						if (this.control != null)
							this.control.Capture = true;
					}
					return true;
				}
				if (capture != null)
				{
					this.captureElement = capture;
					if (this.control != null)
						this.control.Capture = true;
					return true;
				}
			}
			return false;
		}

		/// <summary>Routes a mouse up to the capturing element or the element under the mouse.</summary>
		public virtual bool ProcessMouseUp(MouseEventArgs e)
		{
			UIElement capture = this.captureElement;
			if (capture != null)
			{
				this.captureElement = null;
				if (this.control != null)
					this.control.Capture = false;
				return capture.InternalMouseUp(e);
			}
			for (UIElement element = this.ElementFromPoint(e.Location); element != null; element = element.Parent)
			{
				if (element.InternalMouseUp(e))
					return true;
			}
			return false;
		}

		/// <summary>Routes a mouse move: to the capturing element, and tells elements the mouse entered or left.</summary>
		public virtual void ProcessMouseMove(MouseEventArgs e)
		{
			if (this.captureElement != null)
			{
				this.captureElement.InternalMouseMove(e);
				return;
			}
			UIElement element = this.ElementFromPoint(e.Location);
			if (element != this.lastElementEntered)
			{
				UIElement old = this.lastElementEntered;
				this.lastElementEntered = element;
				for (UIElement o = old; o != null; o = o.Parent)
				{
					if (element == null || (element != o && !element.IsDescendantOf(o)))
						o.InternalMouseLeave();
				}
				for (UIElement n = element; n != null; n = n.Parent)
				{
					if (old == null || (old != n && !old.IsDescendantOf(n)))
						n.InternalMouseEnter();
				}
			}
			if (element != null)
				element.InternalMouseMove(e);
		}

		/// <summary>Tells the entered elements the mouse left the control.</summary>
		public virtual void ProcessMouseLeave()
		{
			UIElement old = this.lastElementEntered;
			this.lastElementEntered = null;
			for (UIElement o = old; o != null; o = o.Parent)
				o.InternalMouseLeave();
		}

		/// <summary>Tells the element under the mouse the mouse hovers.</summary>
		public virtual void ProcessMouseHover(Point point)
		{
			UIElement element = this.ElementFromPoint(point);
			if (element != null)
				element.InternalMouseHover();
		}

		/// <summary>Routes a click to the element under the mouse.</summary>
		public virtual void ProcessClick(Point point)
		{
			UIElement element = this.ElementFromPoint(point);
			if (element != null)
				element.InternalClick();
		}

		/// <summary>Routes a double click to the element under the mouse.</summary>
		public virtual void ProcessDoubleClick(Point point)
		{
			UIElement element = this.ElementFromPoint(point);
			if (element != null)
				element.InternalDoubleClick(element.PointInAdjustableArea(point));
		}
	}
}
