// Stand-in for the missing rest of the control library: a splitter bar between two areas.
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>A splitter bar between two areas; dragging it adjusts them.</summary>
	public class SplitterUIElement : AdjustableUIElement
	{
		private bool vertical;

		/// <summary>Creates a splitter; a vertical splitter moves left and right.</summary>
		public SplitterUIElement(UIElement parent, bool vertical) : base(parent, vertical, !vertical)
		{
			this.vertical = vertical;
		}

		/// <summary>True if the splitter moves left and right.</summary>
		public bool Vertical { get { return this.vertical; } }

		/// <summary>A raised bar.</summary>
		public override UIElementBorderStyle BorderStyle { get { return UIElementBorderStyle.RaisedSoft; } }
	}
}
