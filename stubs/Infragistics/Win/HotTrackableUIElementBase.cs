// Stand-in for the missing rest of the control library: an element that redraws when the mouse enters or leaves it.
namespace Infragistics.Win
{
	/// <summary>An element that knows when the mouse is over it and redraws when the mouse enters or leaves.</summary>
	public abstract class HotTrackableUIElementBase : UIElement
	{
		private bool isHotTracking;

		/// <summary>Creates the element.</summary>
		protected HotTrackableUIElementBase(UIElement parent) : base(parent)
		{
		}

		/// <summary>True while the mouse is over the element.</summary>
		public bool IsHotTracking { get { return this.isHotTracking; } }

		/// <summary>Marks the element hot and redraws it.</summary>
		protected override void OnMouseEnter()
		{
			this.isHotTracking = true;
			this.Invalidate();
			base.OnMouseEnter();
		}

		/// <summary>Clears the hot mark and redraws the element.</summary>
		protected override void OnMouseLeave()
		{
			this.isHotTracking = false;
			this.Invalidate();
			base.OnMouseLeave();
		}
	}
}
