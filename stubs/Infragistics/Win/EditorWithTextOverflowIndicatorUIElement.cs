// Stand-in for the missing rest of the control library: the small image a text editor shows when its text does not fit; its tool tip shows the whole text.
namespace Infragistics.Win
{
	/// <summary>The small image a text editor element shows at the end of text that does not fit; its tool tip is the whole text.</summary>
	public class EditorWithTextOverflowIndicatorUIElement : ImageUIElement
	{
		private string text;

		/// <summary>Creates the indicator for the whole text.</summary>
		public EditorWithTextOverflowIndicatorUIElement(UIElement parent, string text) : base(parent, null)
		{
			this.text = text;
		}

		/// <summary>Sets the whole text again when the indicator is reused.</summary>
		public void Initialize(string text)
		{
			this.text = text;
		}

		/// <summary>The whole text.</summary>
		public override string ToolTipText { get { return this.text; } }
	}
}
