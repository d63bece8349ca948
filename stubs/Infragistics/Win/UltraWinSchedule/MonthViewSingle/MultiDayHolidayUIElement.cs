// Stand-in for the missing rest of the control library: the element of a holiday that spans several days of a week row.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	/// <summary>The element of a holiday spanning several days of a week row: its name in a bar.</summary>
	public class MultiDayHolidayUIElement : HolidayUIElement
	{
		private bool hasStartDate;
		private bool hasEndDate;

		/// <summary>The first visible date the element covers (set by the week element laying it out).</summary>
		internal DateTime startDate;

		/// <summary>The number of visible days the element spans (set by the week element laying it out).</summary>
		internal int daysSpanned;

		/// <summary>Creates the element; hasStartDate / hasEndDate tell whether the holiday starts / ends within the row.</summary>
		public MultiDayHolidayUIElement(UIElement parent, Holiday holiday, bool hasStartDate, bool hasEndDate) : base(parent, holiday)
		{
			this.hasStartDate = hasStartDate;
			this.hasEndDate = hasEndDate;
		}

		/// <summary>Re-initializes a reused element.</summary>
		public void Initialize(Holiday holiday, bool hasStartDate, bool hasEndDate)
		{
			this.Initialize(holiday);
			this.hasStartDate = hasStartDate;
			this.hasEndDate = hasEndDate;
			this.DirtyChildElements();
		}

		/// <summary>The holiday name as a text element.</summary>
		protected override void PositionChildElements()
		{
			UIElementsCollection oldElements = this.childElementsCollection;
			this.childElementsCollection = null;
			TextUIElement text = ExtractExistingElement(oldElements, typeof(TextUIElement), true) as TextUIElement;
			string name = this.Holiday != null ? this.Holiday.Name : string.Empty;
			if (text == null)
				text = new TextUIElement(this, name);
			else
				text.Text = name;
			text.TextHAlign = HAlign.Center;
			text.TextVAlign = VAlign.Middle;
			text.Rect = this.RectInsideBorders;
			this.ChildElements.Add(text);
		}

		/// <summary>The holiday's colours.</summary>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			UltraMonthViewSingleBase control = this.Control as UltraMonthViewSingleBase;
			if (control != null)
				control.ResolveHolidayAppearance(this.Holiday, ref appearance, ref requestedProps);
			ActivityAppearanceDefaults.Resolve(this.Holiday, this.Selected, ref appearance, ref requestedProps);
		}

		/// <summary>A solid border.</summary>
		public override UIElementBorderStyle BorderStyle { get { return UIElementBorderStyle.Solid; } }

		/// <summary>The element is an accessible object.</summary>
		public override bool IsAccessibleElement { get { return true; } }

		/// <summary>The accessible object of the part of the holiday within one day.</summary>
		public AccessibleObject GetPartialMultiDayHolidayAccessibleObject(UIElement dayElement)
		{
			return new PartialMultiDayHolidayAccessibleObject(this, dayElement).AccessibleObject;
		}

		/// <summary>The accessible object of the part of a multi-day holiday within one day.</summary>
		public class PartialMultiDayHolidayAccessibleObject : UIElementAccessibleObject
		{
			private readonly UIElement dayElement;

			/// <summary>Creates the accessible object.</summary>
			public PartialMultiDayHolidayAccessibleObject(MultiDayHolidayUIElement element, UIElement dayElement) : base(element)
			{
				this.dayElement = dayElement;
			}

			/// <summary>This object.</summary>
			public AccessibleObject AccessibleObject { get { return this; } }

			/// <summary>The holiday's name.</summary>
			public override string Name
			{
				get
				{
					Holiday h = ((MultiDayHolidayUIElement)this.UIElement).Holiday;
					return h != null ? h.Name : string.Empty;
				}
				set { }
			}
		}
	}
}
