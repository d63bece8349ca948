// Stand-in for the missing rest of the control library: the accessible object of a UI element.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>The accessible object of a UI element.</summary>
	public class UIElementAccessibleObject : AccessibleObject
	{
		private UIElement element;

		/// <summary>Creates the accessible object of an element.</summary>
		public UIElementAccessibleObject(UIElement element)
		{
			this.element = element;
		}

		/// <summary>Creates the accessible object of an element with a role.</summary>
		public UIElementAccessibleObject(UIElement element, AccessibleRole role) : this(element, role, null)
		{
		}

		/// <summary>Creates the accessible object of an element with a role and a name.</summary>
		public UIElementAccessibleObject(UIElement element, AccessibleRole role, string name) : this(element)
		{
			this.role = role;
			this.name = name;
		}

		/// <summary>Creates the accessible object of an element with a role, a name and a description.</summary>
		public UIElementAccessibleObject(UIElement element, AccessibleRole role, string name, string description) : this(element, role, name)
		{
			this.description = description;
		}

		private readonly string description;

		/// <summary>The description given at creation, else the base description.</summary>
		public override string Description { get { return this.description ?? base.Description; } }

		private readonly AccessibleRole role = AccessibleRole.Default;
		private readonly string name;

		/// <summary>The role given at creation, else the base role.</summary>
		public override AccessibleRole Role { get { return this.role != AccessibleRole.Default ? this.role : base.Role; } }

		/// <summary>The name given at creation, else the base name.</summary>
		public override string Name { get { return this.name ?? base.Name; } set { base.Name = value; } }

		/// <summary>This accessible object (for derived objects that return themselves).</summary>
		public AccessibleObject AccessibleObject { get { return this; } }

		/// <summary>The element.</summary>
		public UIElement UIElement { get { return this.element; } }

		/// <summary>The element's screen rectangle.</summary>
		public override Rectangle Bounds
		{
			get
			{
				Control control = this.element != null ? this.element.Control : null;
				return control != null && control.IsHandleCreated ? control.RectangleToScreen(this.element.Rect) : Rectangle.Empty;
			}
		}

		/// <summary>The accessible object of the parent element or the control.</summary>
		public override AccessibleObject Parent
		{
			get
			{
				if (this.element == null)
					return null;
				for (UIElement p = this.element.Parent; p != null; p = p.Parent)
				{
					if (p.IsAccessibleElement)
						return p.AccessibilityInstance;
				}
				Control control = this.element.Control;
				return control != null ? control.AccessibilityObject : null;
			}
		}
	}
}
