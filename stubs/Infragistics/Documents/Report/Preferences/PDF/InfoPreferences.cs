// Stand-in for the missing rest of the control library: the PDF document information preferences.
namespace Infragistics.Documents.Report.Preferences.PDF
{
	/// <summary>Which information the PDF carries.</summary>
	public class InfoPreferences
	{
		/// <summary>Creates the defaults: the author field, creator shown.</summary>
		public InfoPreferences()
		{
			this.AuthorType = AuthorType.Author;
			this.ShowCreator = true;
		}

		/// <summary>Which field is the author.</summary>
		public AuthorType AuthorType { get; set; }
		/// <summary>Whether the creator is written.</summary>
		public bool ShowCreator { get; set; }
	}
}
