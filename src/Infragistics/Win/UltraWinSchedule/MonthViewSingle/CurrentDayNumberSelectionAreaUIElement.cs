using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	/// <summary>
	/// UIElement for the a selection area around the day's number.
	/// </summary>
	public class CurrentDayNumberSelectionAreaUIElement : UIElement
	{
		/// <summary>
		/// InitAppearance always resolves the selected-day header appearance for DateTime.Today,
		/// whatever day the parent cell shows.
		/// </summary>
		private string          text                    = string.Empty;

		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public CurrentDayNumberSelectionAreaUIElement(UIElement parent, string text) : base(parent)	        
		{
			// Constructor and Initialize share one path, so new and reused elements get their text
			// set the same way.
			this.Initialize(text);
		}

		#endregion //Constructor

		#region Initialize

		internal void Initialize(string text)
		{
			this.text = text;
		}
		#endregion //Initialize

		#region PositionChildElements

		/// <summary>
		/// Positions child elements of this element.
		/// </summary>
		protected override void PositionChildElements()
		{
			// Detaches the old children so the text element can be reused rather than recreated.
			UIElementsCollection oldElements =this.ChildElements ;
			this.childElementsCollection = null;

			TextUIElement textElement =  UIElement.ExtractExistingElement(oldElements, typeof(TextUIElement), true) as TextUIElement;

			if (textElement == null)
				textElement = new TextUIElement(this, this.text);
			else
				textElement.Text = this.text;			
			
			// The text fills the area inside this element's borders; the parent has already sized
			// the area to the measured text width.
			textElement.Rect = this.RectInsideBorders;
			this.ChildElements.Add(textElement);
		}

		#endregion PositionChildElements
			
		#region InitAppearance

		/// <summary>
		/// Initializes attributes of the appearance. This method is called just before DrawForeground.
		/// </summary>
		/// <param name="appearance">The AppearanceData to be initialized.</param>
		/// <param name="requestedProps">The requested properties.</param>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			((UltraMonthViewSingle)this.Control).ResolveSelectedDayHeaderAppearance(DateTime.Today, ref appearance, ref requestedProps);
		}

		#endregion InitAppearance

	}
}
