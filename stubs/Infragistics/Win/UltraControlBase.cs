// Stand-in for the missing rest of the control library: the base of the library's controls, which draw through their main UI element.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>
	/// The base of the library's controls: it paints by drawing its main UI element (positioned to fill the client area)
	/// and routes mouse input to the elements; it carries the draw and creation filters and the application-style role.
	/// </summary>
	public abstract partial class UltraControlBase : Control, IUltraControl, AppStyling.ISupportAppStyling
	{
		private IUIElementDrawFilter drawFilter;
		private IUIElementCreationFilter creationFilter;
		private AppStyling.ComponentRole componentRole;
		private int updateCount;
		private bool useAppStyling = true;
		private bool useOsThemes = true;
		private bool useFlatMode;
		private TextRenderingMode textRenderingMode = TextRenderingMode.Default;
		private Point? lastMouseDownPoint;

		/// <summary>Creates the control.</summary>
		protected UltraControlBase()
		{
			this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
		}

		/// <summary>The main UI element.</summary>
		protected abstract ControlUIElementBase ControlUIElement { get; }

		/// <summary>The name of the style library the control is drawn with.</summary>
		[DefaultValue("")]
		public string StyleLibraryName { get; set; } = string.Empty;

		/// <summary>The draw filter, or null.</summary>
		[Browsable(false)]
		[DefaultValue(null)]
		public IUIElementDrawFilter DrawFilter
		{
			get { return this.drawFilter; }
			set { this.drawFilter = value; this.Invalidate(); }
		}

		/// <summary>The creation filter, or null.</summary>
		[Browsable(false)]
		[DefaultValue(null)]
		public IUIElementCreationFilter CreationFilter
		{
			get { return this.creationFilter; }
			set
			{
				this.creationFilter = value;
				ControlUIElementBase element = this.ControlUIElement;
				if (element != null)
					element.DirtyChildElements(true);
			}
		}

		/// <summary>The application-style role of the control.</summary>
		[Browsable(false)]
		public AppStyling.ComponentRole ComponentRole
		{
			get
			{
				if (this.componentRole == null)
					this.componentRole = this.CreateComponentRole();
				return this.componentRole;
			}
		}

		/// <summary>Creates the application-style role of the control.</summary>
		protected virtual AppStyling.ComponentRole CreateComponentRole()
		{
			return new AppStyling.ComponentRole(this);
		}

		/// <summary>True if application styling is used.</summary>
		[DefaultValue(true)]
		public bool UseAppStyling { get { return this.useAppStyling; } set { this.useAppStyling = value; this.Invalidate(); } }

		/// <summary>True if system themes are used.</summary>
		[DefaultValue(true)]
		public bool UseOsThemes { get { return this.useOsThemes; } set { this.useOsThemes = value; this.Invalidate(); } }

		/// <summary>True if the control draws flat.</summary>
		[DefaultValue(false)]
		/// <summary>True if the control draws with the system themes.</summary>
		public bool UseOsThemesResolved { get { return this.useOsThemes; } }

		public bool UseFlatMode { get { return this.useFlatMode; } set { this.useFlatMode = value; this.Invalidate(); } }

		/// <summary>True if the control draws flat.</summary>
		[Browsable(false)]
		public virtual bool IsFlatMode { get { return this.useFlatMode; } }

		/// <summary>How text is rendered.</summary>
		[DefaultValue(TextRenderingMode.Default)]
		public TextRenderingMode TextRenderingMode { get { return this.textRenderingMode; } set { this.textRenderingMode = value; this.Invalidate(); } }

		/// <summary>True if the control supports the formatted link editor.</summary>
		protected virtual bool SupportsFormattedLinkEditor { get { return false; } }

		/// <summary>Called before an editor of the control enters edit mode; false cancels.</summary>
		protected virtual bool OnEditorBeforeEnterEditMode(EmbeddableEditorBase editor, EmbeddableUIElementBase element)
		{
			return true;
		}

		#region Updating

		/// <summary>True between BeginUpdate and EndUpdate.</summary>
		[Browsable(false)]
		public bool IsUpdating { get { return this.updateCount > 0; } }

		/// <summary>Stops painting until EndUpdate.</summary>
		public virtual void BeginUpdate()
		{
			this.updateCount++;
		}

		/// <summary>Resumes painting and redraws.</summary>
		public void EndUpdate()
		{
			this.EndUpdate(true);
		}

		/// <summary>Resumes painting, and redraws if asked.</summary>
		public virtual void EndUpdate(bool invalidate)
		{
			if (this.updateCount > 0)
				this.updateCount--;
			if (this.updateCount == 0 && invalidate)
			{
				ControlUIElementBase element = this.ControlUIElement;
				if (element != null)
					element.DirtyChildElements(false);
				this.Invalidate();
			}
		}

		#endregion

		#region Painting and mouse

		/// <summary>Draws the main UI element.</summary>
		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
			if (this.IsUpdating)
				return;
			ControlUIElementBase element = this.ControlUIElement;
			if (element != null)
				element.Draw(pe.Graphics, pe.ClipRectangle);
		}

		/// <summary>Repositions the elements.</summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			ControlUIElementBase element = this.ControlUIElement;
			if (element != null)
			{
				element.Rect = this.ClientRectangle;
				element.DirtyChildElements(false);
			}
			this.Invalidate();
		}

		/// <summary>Routes the mouse down to the elements.</summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			this.lastMouseDownPoint = e.Location;
			base.OnMouseDown(e);
			ControlUIElementBase element = this.ControlUIElement;
			if (element != null)
				element.ProcessMouseDown(e);
		}

		/// <summary>Routes the mouse up to the elements.</summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			ControlUIElementBase element = this.ControlUIElement;
			if (element != null)
				element.ProcessMouseUp(e);
			base.OnMouseUp(e);
		}

		/// <summary>Routes the mouse move to the elements.</summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			ControlUIElementBase element = this.ControlUIElement;
			if (element != null)
				element.ProcessMouseMove(e);
			base.OnMouseMove(e);
		}

		/// <summary>Tells the elements the mouse left.</summary>
		protected override void OnMouseLeave(EventArgs e)
		{
			ControlUIElementBase element = this.ControlUIElement;
			if (element != null)
				element.ProcessMouseLeave();
			base.OnMouseLeave(e);
		}

		/// <summary>Tells the element under the mouse that the mouse hovers.</summary>
		protected override void OnMouseHover(EventArgs e)
		{
			ControlUIElementBase element = this.ControlUIElement;
			if (element != null)
				element.ProcessMouseHover(this.PointToClient(Control.MousePosition));
			base.OnMouseHover(e);
		}

		/// <summary>Routes the click to the element under the mouse.</summary>
		protected override void OnClick(EventArgs e)
		{
			ControlUIElementBase element = this.ControlUIElement;
			if (element != null)
				element.ProcessClick(this.ClickPoint);
			base.OnClick(e);
		}

		/// <summary>Routes the double click to the element under the mouse.</summary>
		protected override void OnDoubleClick(EventArgs e)
		{
			ControlUIElementBase element = this.ControlUIElement;
			if (element != null)
				element.ProcessDoubleClick(this.ClickPoint);
			base.OnDoubleClick(e);
		}

		/// <summary>Where a click or double click happened: at the last mouse down (the mouse may have moved since).</summary>
		private Point ClickPoint
		{
			get { return this.lastMouseDownPoint ?? this.PointToClient(Control.MousePosition); }
		}

		/// <summary>Releases capture held by an element.</summary>
		protected override void OnMouseCaptureChanged(EventArgs e)
		{
			base.OnMouseCaptureChanged(e);
			ControlUIElementBase element = this.ControlUIElement;
			if (element != null && !this.Capture && element.CaptureElement != null)
				element.TerminateCapture();
		}

		#endregion

		/// <summary>Creates the accessible object of the control.</summary>
		protected override AccessibleObject CreateAccessibilityInstance()
		{
			return new UltraControlAccessibleObject(this);
		}

		/// <summary>The accessible object of a library control.</summary>
		public class UltraControlAccessibleObject : ControlAccessibleObject
		{
			/// <summary>Creates the accessible object.</summary>
			public UltraControlAccessibleObject(UltraControlBase control) : base(control)
			{
			}

			/// <summary>The accessible object of the focused hosted child control, or null.</summary>
			protected AccessibleObject GetFocusedChildControl()
			{
				foreach (Control child in this.Owner.Controls)
				{
					if (child.ContainsFocus)
						return child.AccessibilityObject;
				}
				return null;
			}

			/// <summary>The accessible object of the hosted child control at a screen point, or null.</summary>
			protected AccessibleObject GetChildControlAccessibleObject(int x, int y)
			{
				Point point = this.Owner.PointToClient(new Point(x, y));
				foreach (Control child in this.Owner.Controls)
				{
					if (child.Visible && child.Bounds.Contains(point))
						return child.AccessibilityObject;
				}
				return null;
			}
		}
	}
}
