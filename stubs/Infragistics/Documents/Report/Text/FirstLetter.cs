// Stand-in for the missing rest of the control library: the drop capital of report text.
namespace Infragistics.Documents.Report.Text
{
	/// <summary>The first letter of a text drawn large beside its first lines.</summary>
	public class FirstLetter
	{
		/// <summary>Creates the letter's look.</summary>
		public FirstLetter( Style style )
		{
			this.Style = style;
			this.Indents = new Indents();
		}

		/// <summary>The letter's style.</summary>
		public Style Style { get; set; }
		/// <summary>Space round the letter.</summary>
		public Indents Indents { get; set; }
	}
}
