// Stand-in for the missing rest of the control library: an element of the tree that a control lays out and draws.
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win
{
	/// <summary>
	/// An element of the UI element tree: a rectangle in a control that positions its child elements,
	/// resolves its appearance and draws itself (back color, background image, borders, image, foreground, children).
	/// </summary>
	public abstract class UIElement : IDisposable
	{
		private UIElement parent;
		/// <summary>The child elements (created on first use by <see cref="ChildElements"/>).</summary>
		protected internal UIElementsCollection childElementsCollection;
		private Rectangle rect;
		private bool childElementsDirty = true;
		private object primaryContext;
		private bool disposed;
		private AccessibleObject accessibilityInstance;

		/// <summary>Creates the element under its parent (null for a control's main element).</summary>
		protected UIElement(UIElement parent)
		{
			this.parent = parent;
		}

		#region Tree

		/// <summary>The accessible object of the next / previous sibling element of one of the types, or null.</summary>
		public AccessibleObject Navigate(AccessibleNavigation navdir, Type[] types)
		{
			UIElement parent = this.parent;
			if (parent == null || parent.childElementsCollection == null)
				return null;
			System.Collections.Generic.List<UIElement> siblings = new System.Collections.Generic.List<UIElement>();
			foreach (UIElement child in parent.childElementsCollection)
			{
				if (child == null)
					continue;
				foreach (Type type in types)
					if (type.IsInstanceOfType(child)) { siblings.Add(child); break; }
			}
			int index = siblings.IndexOf(this);
			switch (navdir)
			{
				case AccessibleNavigation.Next:
				case AccessibleNavigation.Down:
				case AccessibleNavigation.Right:
					index++;
					break;
				case AccessibleNavigation.Previous:
				case AccessibleNavigation.Up:
				case AccessibleNavigation.Left:
					index--;
					break;
				default:
					return null;
			}
			return index >= 0 && index < siblings.Count ? siblings[index].AccessibilityInstance : null;
		}

		/// <summary>The parent element (as the library's element classes name it).</summary>
		protected internal UIElement parentElement { get { return this.parent; } }

		/// <summary>The parent element.</summary>
		public UIElement Parent
		{
			get { return this.parent; }
			set { this.parent = value; }
		}

		/// <summary>The child elements, in drawing order.</summary>
		public UIElementsCollection ChildElements
		{
			get
			{
				if (this.childElementsCollection == null)
					this.childElementsCollection = new UIElementsCollection();
				return this.childElementsCollection;
			}
		}

		/// <summary>True if there are child elements.</summary>
		public bool HasChildElements { get { return this.childElementsCollection != null && this.childElementsCollection.Count > 0; } }

		/// <summary>The child elements as they were before; helpers reuse them while positioning.</summary>
		protected UIElementsCollection ChildElementsInternal { get { return this.childElementsCollection; } }

		/// <summary>The object this element stands for.</summary>
		public object PrimaryContext
		{
			get { return this.primaryContext; }
			set { this.primaryContext = value; }
		}

		/// <summary>The element's rectangle in control coordinates.</summary>
		protected internal Rectangle rectValue { get { return this.rect; } }

		/// <summary>The element's bounds.</summary>
		public Rectangle Rect
		{
			get { return this.rect; }
			set
			{
				if (this.rect == value)
					return;
				if (this.rect.Size != value.Size)
					this.childElementsDirty = true;
				else if (this.childElementsCollection != null && !this.childElementsDirty)
				{
					int dx = value.X - this.rect.X, dy = value.Y - this.rect.Y;
					if (dx != 0 || dy != 0)
						this.OffsetChildren(dx, dy);
				}
				this.rect = value;
			}
		}

		private void OffsetChildren(int dx, int dy)
		{
			foreach (UIElement child in this.childElementsCollection)
				child.Offset(dx, dy);
		}

		/// <summary>Moves the element (and its children) by the given amounts.</summary>
		public virtual void Offset(int deltaX, int deltaY)
		{
			this.Offset(deltaX, deltaY, true);
		}

		/// <summary>Moves the element by the given amounts, its children too if asked.</summary>
		public virtual void Offset(int deltaX, int deltaY, bool recursive)
		{
			Rectangle r = this.rect;
			r.Offset(deltaX, deltaY);
			this.rect = r;
			if (recursive && this.childElementsCollection != null)
				this.OffsetChildren(deltaX, deltaY);
		}

		/// <summary>The rectangle within the borders.</summary>
		public virtual Rectangle RectInsideBorders
		{
			get
			{
				Rectangle r = this.rect;
				int width = this.BorderWidth;
				if (width <= 0)
					return r;
				Border3DSide sides = this.BorderSides;
				if ((sides & Border3DSide.Left) != 0) { r.X += width; r.Width -= width; }
				if ((sides & Border3DSide.Top) != 0) { r.Y += width; r.Height -= width; }
				if ((sides & Border3DSide.Right) != 0) r.Width -= width;
				if ((sides & Border3DSide.Bottom) != 0) r.Height -= width;
				if (r.Width < 0) r.Width = 0;
				if (r.Height < 0) r.Height = 0;
				return r;
			}
		}

		/// <summary>The width of the border the element draws.</summary>
		protected virtual int BorderWidth
		{
			get { return DrawUtility.GetBorderWidth(this.BorderStyle); }
		}

		/// <summary>The part of the element that is not clipped by its ancestors.</summary>
		public Rectangle ClipRect
		{
			get
			{
				Rectangle r = this.rect;
				for (UIElement p = this.parent; p != null; p = p.parent)
					r.Intersect(p.rect);
				return r;
			}
		}

		/// <summary>The control the element is drawn on.</summary>
		public virtual Control Control
		{
			get { return this.parent != null ? this.parent.Control : null; }
		}

		/// <summary>The main element of the control.</summary>
		public virtual ControlUIElementBase ControlElement
		{
			get
			{
				UIElement e = this;
				while (e.parent != null)
					e = e.parent;
				return e as ControlUIElementBase;
			}
		}

		/// <summary>The nearest ancestor (this one included) of the given type.</summary>
		public UIElement GetAncestor(Type type)
		{
			for (UIElement e = this; e != null; e = e.parent)
			{
				if (type.IsInstanceOfType(e))
					return e;
			}
			return null;
		}

		/// <summary>The nearest element both elements are below (or are), or null.</summary>
		public static UIElement GetCommonAncestor(UIElement first, UIElement second)
		{
			for (UIElement a = first; a != null; a = a.parent)
			{
				if (a == second || (second != null && second.IsDescendantOf(a)))
					return a;
			}
			return null;
		}

		/// <summary>True if the element is below the given element.</summary>
		public bool IsDescendantOf(UIElement element)
		{
			for (UIElement e = this.parent; e != null; e = e.parent)
			{
				if (e == element)
					return true;
			}
			return false;
		}

		/// <summary>The first descendant (this one included) of the given type.</summary>
		public UIElement GetDescendant(Type type)
		{
			return this.GetDescendant(type, (object[])null);
		}

		/// <summary>The first descendant of the given type whose context matches.</summary>
		public UIElement GetDescendant(Type type, object context)
		{
			return this.GetDescendant(type, context == null ? null : new object[] { context });
		}

		/// <summary>The first descendant (this one included) of the given type that has all the given contexts.</summary>
		public virtual UIElement GetDescendant(Type type, params object[] contexts)
		{
			this.VerifyChildElements(false);
			if (type == null || type.IsInstanceOfType(this))
			{
				if (this.HasContexts(contexts))
					return this;
			}
			if (!this.ContinueDescendantSearch(type, contexts) || this.childElementsCollection == null)
				return null;
			// A copy: verifying a child's elements can lay this element out again.
			foreach (UIElement child in this.childElementsCollection.ToArray())
			{
				UIElement found = child.GetDescendant(type, contexts);
				if (found != null)
					return found;
			}
			return null;
		}

		private bool HasContexts(object[] contexts)
		{
			if (contexts == null)
				return true;
			foreach (object context in contexts)
			{
				if (context == null)
					continue;
				if (this.GetContext(context.GetType(), true) != context && !Equals(this.GetContext(context.GetType(), true), context))
					return false;
			}
			return true;
		}

		/// <summary>False to stop a descendant search below this element.</summary>
		protected virtual bool ContinueDescendantSearch(Type type, object[] contexts)
		{
			return true;
		}

		/// <summary>The context object of the given type of this element, or of an ancestor if asked.</summary>
		public virtual object GetContext(Type type, bool checkParentElementContexts)
		{
			if (this.primaryContext != null && (type == null || type.IsInstanceOfType(this.primaryContext)))
				return this.primaryContext;
			if (checkParentElementContexts && this.parent != null)
				return this.parent.GetContext(type, true);
			return null;
		}

		/// <summary>The context object of the given type, looking at ancestors too.</summary>
		public object GetContext(Type type)
		{
			return this.GetContext(type, true);
		}

		/// <summary>The primary context object.</summary>
		public object GetContext()
		{
			return this.GetContext(null, false);
		}

		/// <summary>Takes the first element of the given type out of an old children collection, for reuse.</summary>
		public static UIElement ExtractExistingElement(UIElementsCollection elements, Type type, bool remove)
		{
			if (elements == null)
				return null;
			for (int i = 0; i < elements.Count; i++)
			{
				UIElement e = elements[i];
				if (e != null && e.GetType() == type)
				{
					if (remove)
						elements[i] = null;
					return e;
				}
			}
			return null;
		}

		/// <summary>Takes the first element of the given type with the given context out of an old children collection.</summary>
		public static UIElement ExtractExistingElement(UIElementsCollection elements, Type type, bool remove, object context)
		{
			if (elements == null)
				return null;
			for (int i = 0; i < elements.Count; i++)
			{
				UIElement e = elements[i];
				if (e != null && e.GetType() == type && (context == null || e.GetContext(context.GetType(), false) == context))
				{
					if (remove)
						elements[i] = null;
					return e;
				}
			}
			return null;
		}

		#endregion

		#region Positioning

		/// <summary>True if the children must be positioned again.</summary>
		public bool ChildElementsDirty { get { return this.childElementsDirty; } }

		/// <summary>True if the children must be positioned again (settable by derived elements).</summary>
		protected internal bool childElementsCollectionDirty { get { return this.childElementsDirty; } set { this.childElementsDirty = value; } }

		/// <summary>Marks the children to be positioned again and redraws.</summary>
		public void DirtyChildElements()
		{
			this.DirtyChildElements(true);
		}

		/// <summary>Marks the children to be positioned again, and redraws if asked.</summary>
		public virtual void DirtyChildElements(bool invalidate)
		{
			this.childElementsDirty = true;
			if (invalidate)
				this.Invalidate();
		}

		/// <summary>Positions the children if they are dirty, then their children.</summary>
		public void VerifyChildElements()
		{
			this.VerifyChildElements(true);
		}

		/// <summary>Positions the children if they are dirty, and their descendants if asked.</summary>
		public void VerifyChildElements(bool recursive)
		{
			this.VerifyChildElements(this.ControlElement, recursive);
		}

		/// <summary>Positions the children if they are dirty, and their descendants if asked.</summary>
		protected virtual void VerifyChildElements(ControlUIElementBase controlElement, bool recursive)
		{
			if (this.childElementsDirty)
			{
				this.childElementsDirty = false;
				if (controlElement == null || !controlElement.BeforePositionChildElements(this))
					this.PositionChildElements();
				if (controlElement != null)
					controlElement.AfterPositionChildElements(this);
			}
			if (recursive && this.childElementsCollection != null)
			{
				foreach (UIElement child in this.childElementsCollection.ToArray())
				{
					if (child != null)
						child.VerifyChildElements(controlElement, true);
				}
			}
		}

		/// <summary>Creates and positions the child elements.</summary>
		protected virtual void PositionChildElements()
		{
		}

		/// <summary>Called before the element and its children are drawn.</summary>
		protected virtual void OnBeforeDraw()
		{
		}

		#endregion

		#region State

		/// <summary>True if the element reacts to input.</summary>
		public virtual bool Enabled
		{
			get { return this.enabled && (this.parent == null ? (this.Control == null || this.Control.Enabled) : this.parent.Enabled); }
			set { this.enabled = value; }
		}

		private bool enabled = true;

		/// <summary>The border style drawn.</summary>
		public virtual UIElementBorderStyle BorderStyle
		{
			get { return UIElementBorderStyle.None; }
			set { }
		}

		/// <summary>The sides the border is drawn on.</summary>
		public virtual Border3DSide BorderSides
		{
			get { return Border3DSide.All; }
			set { }
		}

		/// <summary>The application-style role of the element, or null.</summary>
		public virtual AppStyling.UIRole UIRole { get { return null; } }

		/// <summary>The application-style role of the control the element belongs to.</summary>
		public AppStyling.ComponentRole GetComponentRole()
		{
			ControlUIElementBase controlElement = this.ControlElement;
			return controlElement != null ? controlElement.ComponentRole : null;
		}

		/// <summary>The item selected through this element, or null.</summary>
		public virtual ISelectableItem SelectableItem
		{
			get { return this.parent != null ? this.parent.SelectableItem : null; }
		}

		/// <summary>The cursor shown over the element, or null.</summary>
		public virtual Cursor Cursor
		{
			get { return null; }
		}

		/// <summary>The tooltip text of the element.</summary>
		public virtual string ToolTipText { get { return null; } }

		/// <summary>The item that supplies the element's tooltip, if any.</summary>
		public IToolTipItem ToolTipItem { get; set; }

		/// <summary>The region of the element, or null for its rectangle.</summary>
		public virtual Region Region { get { return null; } }

		/// <summary>True if children are clipped to this element.</summary>
		protected virtual bool ClipChildren { get { return false; } }

		/// <summary>True if this element clips its own drawing.</summary>
		protected virtual bool ClipSelf { get { return false; } }

		/// <summary>True if the element draws a focus rectangle.</summary>
		protected virtual bool DrawsFocusRect { get { return false; } }

		/// <summary>True if the element wants hover notifications.</summary>
		protected virtual bool WantsMouseHoverNotification { get { return false; } }

		/// <summary>True if the element supports vertical mouse panning.</summary>
		protected virtual bool SupportsVerticalMousePanning { get { return false; } }

		/// <summary>True if the element supports horizontal mouse panning.</summary>
		protected virtual bool SupportsHorizontalMousePanning { get { return false; } }

		/// <summary>True once the element was disposed.</summary>
		public bool Disposed { get { return this.disposed; } }

		#endregion

		#region Hit testing

		/// <summary>True if the point is in the element.</summary>
		public virtual bool Contains(Point point, bool ignoreClipping)
		{
			Region region = this.Region;
			if (region != null)
				return region.IsVisible(point);
			return (ignoreClipping ? this.rect : this.ClipRect).Contains(point);
		}

		/// <summary>True if the point is in the element.</summary>
		public bool Contains(Point point)
		{
			return this.Contains(point, false);
		}

		/// <summary>True if the point is in the element.</summary>
		public bool PointInElement(Point point)
		{
			return this.Contains(point, false);
		}

		/// <summary>True if the point is in the element (ignoring the parents' clipping when ignoreClipping is true).</summary>
		public bool PointInElement(Point point, bool ignoreClipping)
		{
			return this.Contains(point, ignoreClipping);
		}

		/// <summary>The innermost element at the point that can be resized or moved (an <see cref="AdjustableUIElement"/>), null when none.</summary>
		public UIElement AdjustableElementFromPoint(Point point)
		{
			UIElement element = this.ElementFromPoint(point);
			while (element != null && !(element is AdjustableUIElement))
				element = element.Parent;
			return element;
		}

		/// <summary>The deepest element (this one included) under the point, or null.</summary>
		public UIElement ElementFromPoint(Point point)
		{
			return this.ElementFromPoint(point, false);
		}

		/// <summary>The deepest element (this one included) under the point, or null.</summary>
		public virtual UIElement ElementFromPoint(Point point, bool ignoreClipping)
		{
			this.VerifyChildElements(false);
			if (!this.Contains(point, true))
				return null;
			if (this.childElementsCollection != null)
			{
				for (int i = this.childElementsCollection.Count - 1; i >= 0; i--)
				{
					UIElement child = this.childElementsCollection[i];
					if (child == null)
						continue;
					UIElement found = child.ElementFromPoint(point, ignoreClipping);
					if (found != null)
						return found;
				}
			}
			return this;
		}

		#endregion

		#region Invalidation

		/// <summary>Redraws the element.</summary>
		public void Invalidate()
		{
			this.Invalidate(false);
		}

		/// <summary>Redraws the element, and at once if asked.</summary>
		public virtual void Invalidate(bool update)
		{
			Control control = this.Control;
			if (control == null || control.IsDisposed)
				return;
			control.Invalidate(this.rect);
			if (update)
				control.Update();
		}

		/// <summary>Redraws the element's item.</summary>
		public virtual void InvalidateItem()
		{
			this.Invalidate();
		}

		#endregion

		#region Appearance and drawing

		/// <summary>Resolves the appearance values the element draws with.</summary>
		protected virtual void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
		}

		/// <summary>Resolves the element's appearance: its own, then the control's defaults.</summary>
		public void ResolveAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			this.InitAppearance(ref appearance, ref requestedProps);
			ControlUIElementBase controlElement = this.ControlElement;
			if (controlElement != null && controlElement != this)
				controlElement.ResolveDefaultAppearance(ref appearance, ref requestedProps);
			AppearanceData.ResolveDefaults(ref appearance, requestedProps, this.Control);
		}

		/// <summary>Prints the element and its children (drawn as on screen).</summary>
		public void Print(Graphics graphics, bool textNeedsClipping)
		{
			this.DrawElement(graphics, this.Rect, false, AlphaBlendMode.Disabled);
		}

		/// <summary>Draws the element and its children (as DrawElement).</summary>
		public void Draw(Graphics graphics, Rectangle invalidRectangle, bool doubleBuffer, AlphaBlendMode alphaBlendMode)
		{
			this.DrawElement(graphics, invalidRectangle, doubleBuffer, alphaBlendMode);
		}

		/// <summary>Draws the element and its children.</summary>
		public void DrawElement(Graphics graphics, Rectangle invalidRectangle, bool doubleBuffer, AlphaBlendMode alphaBlendMode)
		{
			UIElementDrawParams drawParams = new UIElementDrawParams(this, graphics, invalidRectangle, alphaBlendMode);
			this.Draw(ref drawParams);
		}

		/// <summary>Draws the element (all phases, with the control's draw filter) and its children.</summary>
		protected internal virtual void Draw(ref UIElementDrawParams parentParams)
		{
			this.OnBeforeDraw();
			this.VerifyChildElements(false);
			if (this.rect.Width <= 0 || this.rect.Height <= 0)
				return;
			if (!parentParams.InvalidRect.IsEmpty && !parentParams.InvalidRect.IntersectsWith(this.rect))
				return;

			UIElementDrawParams drawParams = new UIElementDrawParams(this, parentParams.Graphics, parentParams.InvalidRect, parentParams.AlphaBlendMode);
			AppearanceData appearance = new AppearanceData();
			AppearancePropFlags flags = AppearancePropFlags.AllRender;
			this.ResolveAppearance(ref appearance, ref flags);
			drawParams.AppearanceData = appearance;

			Graphics g = drawParams.Graphics;
			System.Drawing.Drawing2D.GraphicsState state = g.Save();
			this.isDrawing = true;
			try
			{
				if (this.ClipSelf)
					g.IntersectClip(this.rect);
				IUIElementDrawFilter filter = this.ControlElement != null ? this.ControlElement.DrawFilter : null;
				DrawPhase phases = filter != null ? filter.GetPhasesToFilter(ref drawParams) : DrawPhase.None;

				if (!this.RunFilter(filter, phases, DrawPhase.BeforeDrawElement, ref drawParams))
				{
					if (!this.RunFilter(filter, phases, DrawPhase.BeforeDrawBackColor, ref drawParams))
						this.DrawBackColor(ref drawParams);
					this.RunFilter(filter, phases, DrawPhase.AfterDrawBackColor, ref drawParams);
					if (!this.RunFilter(filter, phases, DrawPhase.BeforeDrawImageBackground, ref drawParams))
						this.DrawImageBackground(ref drawParams);
					this.RunFilter(filter, phases, DrawPhase.AfterDrawImageBackground, ref drawParams);
					bool themed = false;
					if (!this.RunFilter(filter, phases, DrawPhase.BeforeDrawTheme, ref drawParams))
						themed = this.DrawTheme(ref drawParams);
					if (!themed)
					{
						if (!this.RunFilter(filter, phases, DrawPhase.BeforeDrawBorders, ref drawParams))
							this.DrawBorders(ref drawParams);
						this.RunFilter(filter, phases, DrawPhase.AfterDrawBorders, ref drawParams);
					}
					if (!this.RunFilter(filter, phases, DrawPhase.BeforeDrawImage, ref drawParams))
						this.DrawImage(ref drawParams);
					this.RunFilter(filter, phases, DrawPhase.AfterDrawImage, ref drawParams);
					if (!this.RunFilter(filter, phases, DrawPhase.BeforeDrawForeground, ref drawParams))
						this.DrawForeground(ref drawParams);
					this.RunFilter(filter, phases, DrawPhase.AfterDrawForeground, ref drawParams);
					if (!this.RunFilter(filter, phases, DrawPhase.BeforeDrawChildElements, ref drawParams))
					{
						if (this.ClipChildren)
							g.IntersectClip(this.RectInsideBorders);
						this.DrawChildElements(ref drawParams);
					}
					this.RunFilter(filter, phases, DrawPhase.AfterDrawChildElements, ref drawParams);
					if (this.DrawsFocusRect && !this.RunFilter(filter, phases, DrawPhase.BeforeDrawFocus, ref drawParams))
						this.DrawFocus(ref drawParams);
					this.OnAfterDraw(ref drawParams);
				}
				this.RunFilter(filter, phases, DrawPhase.AfterDrawElement, ref drawParams);
			}
			finally
			{
				this.isDrawing = false;
				g.Restore(state);
			}
		}

		private bool isDrawing;

		/// <summary>True while the element draws itself and its children.</summary>
		public bool IsDrawing { get { return this.isDrawing; } }

		/// <summary>True if text is drawn with GDI+ (Graphics.DrawString), as the plain drawing here does.</summary>
		protected virtual bool UseGdiPlus { get { return true; } }

		private bool RunFilter(IUIElementDrawFilter filter, DrawPhase phases, DrawPhase phase, ref UIElementDrawParams drawParams)
		{
			if (filter == null || (phases & phase) == 0)
				return false;
			drawParams.DrawPhase = phase;
			return filter.DrawElement(phase, ref drawParams);
		}

		/// <summary>Draws the children.</summary>
		protected virtual void DrawChildElements(ref UIElementDrawParams drawParams)
		{
			if (this.childElementsCollection == null)
				return;
			foreach (UIElement child in this.childElementsCollection.ToArray())
			{
				if (child != null)
					child.Draw(ref drawParams);
			}
		}

		/// <summary>Fills the element with its back color.</summary>
		protected virtual void DrawBackColor(ref UIElementDrawParams drawParams)
		{
			drawParams.DrawBackColor(this.rect);
		}

		/// <summary>Draws the background image.</summary>
		protected virtual void DrawImageBackground(ref UIElementDrawParams drawParams)
		{
			drawParams.DrawImageBackground(this.rect);
		}

		/// <summary>Draws with the system theme; false if it did not.</summary>
		protected virtual bool DrawTheme(ref UIElementDrawParams drawParams)
		{
			return false;
		}

		/// <summary>Draws the borders.</summary>
		protected virtual void DrawBorders(ref UIElementDrawParams drawParams)
		{
			drawParams.DrawBorders(this.BorderStyle, this.BorderSides, this.rect);
		}

		/// <summary>Draws the image.</summary>
		protected virtual void DrawImage(ref UIElementDrawParams drawParams)
		{
		}

		/// <summary>Draws the foreground.</summary>
		protected virtual void DrawForeground(ref UIElementDrawParams drawParams)
		{
		}

		/// <summary>Draws the focus rectangle.</summary>
		protected virtual void DrawFocus(ref UIElementDrawParams drawParams)
		{
			Rectangle r = this.RectInsideBorders;
			r.Inflate(-1, -1);
			if (r.Width > 0 && r.Height > 0)
				ControlPaint.DrawFocusRectangle(drawParams.Graphics, r);
		}

		/// <summary>Called after the element drew itself.</summary>
		protected virtual void OnAfterDraw(ref UIElementDrawParams drawParams)
		{
		}

		#endregion

		#region Mouse

		/// <summary>Handles a mouse down; true if handled. The element that should capture the mouse is set through the ref parameter.</summary>
		protected virtual bool OnMouseDown(MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement)
		{
			return false;
		}

		/// <summary>Handles a mouse up; true if handled.</summary>
		protected virtual bool OnMouseUp(MouseEventArgs e)
		{
			return false;
		}

		/// <summary>Handles a mouse move while the element has capture.</summary>
		protected virtual void OnMouseMove(MouseEventArgs e)
		{
		}

		/// <summary>Called when the mouse enters the element.</summary>
		protected virtual void OnMouseEnter()
		{
		}

		/// <summary>Called when the mouse leaves the element.</summary>
		protected virtual void OnMouseLeave()
		{
		}

		/// <summary>Called when the mouse hovers over the element.</summary>
		protected virtual void OnMouseHover()
		{
		}

		/// <summary>Called on a click.</summary>
		protected virtual void OnClick()
		{
		}

		/// <summary>Called on a double click.</summary>
		protected virtual void OnDoubleClick(bool adjustableArea)
		{
		}

		/// <summary>Called when the element loses mouse capture unexpectedly.</summary>
		protected virtual void OnCaptureAborted()
		{
		}

		/// <summary>Handles a vertical mouse pan.</summary>
		protected virtual void OnMousePanVertical(int delta)
		{
		}

		/// <summary>Handles a horizontal mouse pan.</summary>
		protected virtual void OnMousePanHorizontal(int delta)
		{
		}

		internal bool InternalMouseDown(MouseEventArgs e, bool adjustableArea, ref UIElement capture) { return this.OnMouseDown(e, adjustableArea, ref capture); }
		internal bool InternalMouseUp(MouseEventArgs e) { return this.OnMouseUp(e); }
		internal void InternalMouseMove(MouseEventArgs e) { this.OnMouseMove(e); }
		internal void InternalMouseEnter() { this.OnMouseEnter(); }
		internal void InternalMouseLeave() { this.OnMouseLeave(); }
		internal void InternalMouseHover() { if (this.WantsMouseHoverNotification) this.OnMouseHover(); }
		internal void InternalClick() { this.OnClick(); }
		internal void InternalDoubleClick(bool adjustableArea) { this.OnDoubleClick(adjustableArea); }
		internal void InternalCaptureAborted() { this.OnCaptureAborted(); }

		/// <summary>True if the point is in the part of the element that can be dragged to resize it.</summary>
		public virtual bool PointInAdjustableArea(Point point)
		{
			return false;
		}

		#endregion

		#region Accessibility

		/// <summary>True if the element has its own accessible object.</summary>
		public virtual bool IsAccessibleElement { get { return false; } }

		/// <summary>The accessible object of the element.</summary>
		public virtual AccessibleObject AccessibilityInstance
		{
			get
			{
				if (this.accessibilityInstance == null)
					this.accessibilityInstance = this.CreateAccessibilityInstance();
				return this.accessibilityInstance;
			}
		}

		/// <summary>Creates the accessible object of the element.</summary>
		protected virtual AccessibleObject CreateAccessibilityInstance()
		{
			return new UIElementAccessibleObject(this);
		}

		#endregion

		#region Dispose

		/// <summary>Disposes the element and its children.</summary>
		public void Dispose()
		{
			if (this.disposed)
				return;
			this.disposed = true;
			this.OnDispose();
			if (this.childElementsCollection != null)
			{
				foreach (UIElement child in this.childElementsCollection.ToArray())
				{
					if (child != null)
						child.Dispose();
				}
				this.childElementsCollection.Clear();
			}
		}

		/// <summary>Called once when the element is disposed.</summary>
		protected virtual void OnDispose()
		{
		}

		#endregion

		/// <summary>Type name and rectangle.</summary>
		public override string ToString()
		{
			return this.GetType().Name + " " + this.rect;
		}

		/// <summary>Whether an element is of a type (or derives from it).</summary>
		protected static bool IsContextOfType(UIElement element, Type type)
		{
			return element != null && type != null && type.IsInstanceOfType(element);
		}

		/// <summary>The accessible object of the innermost accessible element at a screen point, or null.</summary>
		public AccessibleObject HitTest(int x, int y)
		{
			Control control = this.Control;
			if (control == null || !control.IsHandleCreated)
				return null;
			for (UIElement element = this.ElementFromPoint(control.PointToClient(new Point(x, y))); element != null; element = element.Parent)
			{
				if (element.IsAccessibleElement)
					return element.AccessibilityInstance;
			}
			return null;
		}
	}
}
