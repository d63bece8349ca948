// Stand-in for the missing rest of the control library: the main element of the week view (the week area beside the scroll bar).
using System.Drawing;

namespace Infragistics.Win.UltraWinSchedule.WeekView
{
	/// <summary>The main element of <see cref="UltraWeekView"/>: the week area, with the scroll bar's strip on the right left free.</summary>
	public class UltraWeekViewUIElement : ControlUIElementBase
	{
		/// <summary>Creates the main element of a week view.</summary>
		public UltraWeekViewUIElement(UltraWeekView control) : base(control)
		{
		}

		/// <summary>The week view.</summary>
		public UltraWeekView WeekView { get { return (UltraWeekView)this.Control; } }

		/// <summary>Lays out the week area.</summary>
		protected override void PositionChildElements()
		{
			UltraWeekView control = this.WeekView;
			UIElementsCollection old = this.childElementsCollection;
			this.childElementsCollection = null;

			Rectangle rect = this.RectInsideBorders;
			if (control.VerticalScrollBar.Visible)
				rect.Width -= control.VerticalScrollBar.Width;

			WeekAreaUIElement weekArea = ExtractExistingElement(old, typeof(WeekAreaUIElement), true) as WeekAreaUIElement;
			if (weekArea == null)
				weekArea = new WeekAreaUIElement(this);
			weekArea.Rect = rect;
			this.ChildElements.Add(weekArea);
			weekArea.DirtyChildElements(false);
		}

		/// <summary>The control's Appearance, then its back colour.</summary>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			UltraMonthViewSingleBase view = this.Control as UltraMonthViewSingleBase;
			if (view != null && view.Appearance != null)
				view.Appearance.MergeData(ref appearance, ref requestedProps);
			if ((requestedProps & AppearancePropFlags.BackColor) != 0)
			{
				appearance.BackColor = this.Control.BackColor;
				requestedProps &= ~AppearancePropFlags.BackColor;
			}
		}
	}
}
