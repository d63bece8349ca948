// Stand-in for the missing rest of the control library: the editor of formatted text with links (its base URL and editing operations).
namespace Infragistics.Win.FormattedLinkLabel
{
	/// <summary>The editor of formatted text with links: the base of relative links and the editing operations while editing.</summary>
	public class FormattedLinkEditor
	{
		/// <summary>The base of relative links when none is set: the application's folder.</summary>
		public static string BaseURLDefault
		{
			get { return System.AppDomain.CurrentDomain.BaseDirectory; }
		}

		/// <summary>Gets or sets the base of relative links.</summary>
		public string BaseURL { get; set; }

		/// <summary>Gets the editing operations while the editor is editing; null otherwise.</summary>
		public FormattedTextEditInfo EditInfo { get; internal set; }
	}
}
