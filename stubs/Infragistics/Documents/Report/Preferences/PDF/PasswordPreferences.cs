// Stand-in for the missing rest of the control library: the PDF password preferences.
namespace Infragistics.Documents.Report.Preferences.PDF
{
	/// <summary>The owner and user passwords (none by default).</summary>
	public class PasswordPreferences
	{
		/// <summary>Owner password.</summary>
		public string Owner { get; set; }
		/// <summary>User password.</summary>
		public string User { get; set; }
	}
}
