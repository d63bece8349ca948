// Stand-in for the missing rest of the control library: the element of a note in a day of a month or week view.
using System.Drawing;

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	/// <summary>The element of a note shown in a day cell: its description in a bordered bar.</summary>
	public class NoteUIElement : ActivityUIElement
	{
		/// <summary>Creates the element for a note in a day element.</summary>
		public NoteUIElement(UIElement parent, Note note) : base(parent)
		{
			this.PrimaryContext = note;
		}

		/// <summary>The note.</summary>
		public Note Note { get { return this.PrimaryContext as Note; } }

		/// <summary>The note (selecting the element selects it).</summary>
		public override Infragistics.Shared.ISelectableItem SelectableItem { get { return this.Note; } }

		/// <summary>True if the note is selected.</summary>
		protected internal override bool Selected { get { return this.Note != null && this.Note.Selected; } }

		/// <summary>The note's first line as a text element.</summary>
		protected override void PositionChildElements()
		{
			UIElementsCollection oldElements = this.childElementsCollection;
			this.childElementsCollection = null;
			TextUIElement text = ExtractExistingElement(oldElements, typeof(TextUIElement), true) as TextUIElement;
			string description = this.Note != null ? UltraScheduleControlBase.GetFirstLineOfString(this.Note.Description) : string.Empty;
			if (text == null)
				text = new TextUIElement(this, description);
			else
				text.Text = description;
			text.TextVAlign = VAlign.Middle;
			Rectangle r = this.RectInsideBorders;
			r.Inflate(-1, 0);
			text.Rect = r;
			this.ChildElements.Add(text);
		}

		/// <summary>The note's colours; highlighted when selected.</summary>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			ActivityAppearanceDefaults.Resolve(this.Note, this.Selected, ref appearance, ref requestedProps);
		}

		/// <summary>A solid border.</summary>
		public override UIElementBorderStyle BorderStyle { get { return UIElementBorderStyle.Solid; } }

		/// <summary>The element is an accessible object.</summary>
		public override bool IsAccessibleElement { get { return true; } }
	}
}
