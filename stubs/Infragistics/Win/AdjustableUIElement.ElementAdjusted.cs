// Stand-in for the missing rest of the control library: the adjusted event of an adjustable element.
using System.Drawing;

namespace Infragistics.Win
{
	public abstract partial class AdjustableUIElement
	{
		/// <summary>Raised after the user adjusted the element.</summary>
		public event UIElementAdjustedEventHandler ElementAdjusted;

		partial void RaiseElementAdjusted(Point delta)
		{
			UIElementAdjustedEventHandler handler = this.ElementAdjusted;
			if (handler != null)
				handler(this, new UIElementAdjustedEventArgs(this, delta));
		}
	}
}
