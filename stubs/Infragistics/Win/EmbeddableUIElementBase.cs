// Stand-in for the missing rest of the control library: the element an embeddable editor shows a value with.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>The element an embeddable editor shows (and edits) a value of its owner with.</summary>
	public abstract class EmbeddableUIElementBase : UIElement
	{
		private EmbeddableEditorOwnerBase owner;
		private EmbeddableEditorBase editor;
		private object ownerContext;
		private bool includeEditElements;
		private bool reserveSpaceForEditElements;
		private bool drawOuterBorders;
		private bool isToolTip;

		/// <summary>Creates the element.</summary>
		protected EmbeddableUIElementBase(UIElement parentElement, EmbeddableEditorOwnerBase owner, EmbeddableEditorBase editor, object ownerContext)
			: base(parentElement)
		{
			this.owner = owner;
			this.editor = editor;
			this.ownerContext = ownerContext;
		}

		/// <summary>The owner.</summary>
		public EmbeddableEditorOwnerBase Owner { get { return this.owner; } }

		/// <summary>The editor.</summary>
		public EmbeddableEditorBase Editor { get { return this.editor; } }

		/// <summary>The owner context.</summary>
		public object OwnerContext { get { return this.ownerContext; } }

		/// <summary>True if the edit elements (buttons) are shown.</summary>
		public bool IncludeEditElements { get { return this.includeEditElements; } }

		/// <summary>True if space is kept for the edit elements.</summary>
		public bool ReserveSpaceForEditElements { get { return this.reserveSpaceForEditElements; } }

		/// <summary>True if the outer borders are drawn.</summary>
		public bool DrawOuterBorders { get { return this.drawOuterBorders; } }

		/// <summary>True if the element is in a tooltip.</summary>
		public bool IsToolTip { get { return this.isToolTip; } }

		/// <summary>True if the element shows the value being edited.</summary>
		public virtual bool IsInEditMode { get { return this.editor != null && this.editor.ElementBeingEdited == this; } }

		/// <summary>True if the value shows whole in the element; true by default.</summary>
		public virtual bool IsDataFullyVisible { get { return true; } }

		/// <summary>Called on the element just before its editor enters edit mode on it.</summary>
		internal virtual void OnBeforeEnterEditMode() { }

		/// <summary>The value shown.</summary>
		public object Value { get { return this.owner != null ? this.owner.GetValue(this.ownerContext) : null; } }

		/// <summary>Sets what the element shows.</summary>
		public virtual void Initialize(EmbeddableEditorOwnerBase owner, EmbeddableEditorBase editor, object ownerContext, bool includeEditElements, bool reserveSpaceForEditElements, bool drawOuterBorders, bool isToolTip)
		{
			this.owner = owner;
			this.editor = editor;
			this.ownerContext = ownerContext;
			this.includeEditElements = includeEditElements;
			this.reserveSpaceForEditElements = reserveSpaceForEditElements;
			this.drawOuterBorders = drawOuterBorders;
			this.isToolTip = isToolTip;
			this.DirtyChildElements(false);
		}

		/// <summary>The owner's border style, or none.</summary>
		public override UIElementBorderStyle BorderStyle
		{
			get
			{
				UIElementBorderStyle style;
				if (this.drawOuterBorders && this.owner != null && this.owner.GetBorderStyle(this.ownerContext, out style))
					return style;
				return UIElementBorderStyle.None;
			}
		}

		/// <summary>True if the element is enabled for its owner.</summary>
		public override bool Enabled { get { return this.owner == null || this.owner.IsEnabled(this.ownerContext); } }

		/// <summary>Resolves the owner's appearance of the text area.</summary>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			if (this.owner != null)
				this.owner.ResolveAppearance(this.ownerContext, ref appearance, ref requestedProps, EmbeddableEditorArea.Text, false, null);
		}

		/// <summary>Tells the owner of a mouse down.</summary>
		protected override bool OnMouseDown(MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement)
		{
			if (this.owner != null)
			{
				EmbeddableMouseDownEventArgs args = new EmbeddableMouseDownEventArgs(this.HighestLevelEmbeddableElement, false, e, adjustableArea, false);
				if (this.OnMouseDown(args, adjustableArea, ref captureMouseForElement))
					return true;
			}
			return base.OnMouseDown(e, adjustableArea, ref captureMouseForElement);
		}

		/// <summary>Tells the owner of a mouse down; true (the message is eaten) when the owner cancelled or ate it.</summary>
		protected virtual bool OnMouseDown(EmbeddableMouseDownEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement)
		{
			if (this.owner == null)
				return false;
			this.owner.OnEditorMouseDown(this, e);
			if (e.Cancel)
				e.EatMessage = true;
			return e.EatMessage;
		}

		/// <summary>The outermost embeddable element this element is part of (itself when no ancestor is embeddable).</summary>
		public EmbeddableUIElementBase HighestLevelEmbeddableElement
		{
			get
			{
				EmbeddableUIElementBase highest = this;
				for (UIElement e = this.Parent; e != null; e = e.Parent)
				{
					EmbeddableUIElementBase embeddable = e as EmbeddableUIElementBase;
					if (embeddable != null)
						highest = embeddable;
				}
				return highest;
			}
		}

		private bool isHotTracking;

		/// <summary>True while the mouse is over the element and the owner hot-tracks.</summary>
		public bool IsHotTracking { get { return this.isHotTracking && this.owner != null && this.owner.IsHotTrackingEnabled(this.ownerContext); } }

		/// <summary>Notes that the mouse is over the element.</summary>
		protected override void OnMouseEnter()
		{
			this.isHotTracking = true;
			base.OnMouseEnter();
		}

		/// <summary>Notes that the mouse left the element.</summary>
		protected override void OnMouseLeave()
		{
			this.isHotTracking = false;
			base.OnMouseLeave();
		}

		/// <summary>Tells the owner of a mouse up.</summary>
		protected override bool OnMouseUp(MouseEventArgs e)
		{
			if (this.owner != null)
				this.owner.OnEditorMouseUp(this, new EmbeddableMouseEventArgs(e, false));
			return base.OnMouseUp(e);
		}
	}
}
