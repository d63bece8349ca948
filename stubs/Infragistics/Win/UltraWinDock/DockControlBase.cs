// Stand-in for the missing rest of the control library: the base of the controls the dock manager puts on the host (docking areas, unpinned tab areas, the flyout control).
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// The base of the controls the dock manager puts on the host: a panel with a main UI element,
	/// made the first time it is asked for.
	/// </summary>
	public abstract class DockControlBase : Panel, IUltraControlElement
	{
		private DockControlUIElement mainElement;

		/// <summary>Whether the main element was made yet.</summary>
		internal bool HasControlUIElement { get { return this.mainElement != null; } }

		/// <summary>The main element of the control.</summary>
		UIElement IUltraControlElement.MainUIElement
		{
			get
			{
				if (this.mainElement == null)
				{
					this.mainElement = new DockControlUIElement(this);
					this.mainElement.Rect = this.ClientRectangle;
				}
				return this.mainElement;
			}
		}

		/// <summary>Lets go of the main element.</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.mainElement != null)
			{
				this.mainElement.Dispose();
				this.mainElement = null;
			}
			base.Dispose(disposing);
		}

		/// <summary>The main element of a dock control: the child controls draw themselves.</summary>
		private sealed class DockControlUIElement : ControlUIElementBase
		{
			internal DockControlUIElement(Control control) : base(control) { }
		}
	}
}
