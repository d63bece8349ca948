// Stand-in for the MSHTML interop library (mshtml): the document selection and text range interfaces that the program calls.
namespace mshtml
{
	/// <summary>An HTML document.</summary>
	public interface IHTMLDocument2
	{
		IHTMLSelectionObject selection { get; }
		string title { get; set; }
	}

	/// <summary>The document's current selection.</summary>
	public interface IHTMLSelectionObject
	{
		/// <summary>A range over the selection (an IHTMLTxtRange for a text selection).</summary>
		object createRange();
		void empty();
		string type { get; }
	}

	/// <summary>A range of text in the document.</summary>
	public interface IHTMLTxtRange
	{
		string text { get; set; }
		string htmlText { get; }
		/// <summary>Grows the range to whole units: "character", "word" or "sentence".</summary>
		bool expand(string unit);
		void collapse(bool start);
		/// <summary>Makes the range the document's selection.</summary>
		void select();
	}
}
