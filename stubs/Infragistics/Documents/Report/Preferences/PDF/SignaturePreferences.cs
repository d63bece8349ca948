// Stand-in for the missing rest of the control library: the PDF signature preferences.
using System.Security.Cryptography.X509Certificates;

namespace Infragistics.Documents.Report.Preferences.PDF
{
	/// <summary>The digital signature (none by default).</summary>
	public class SignaturePreferences
	{
		/// <summary>Certificate; null signs nothing.</summary>
		public X509Certificate2 Certificate { get; set; }
		/// <summary>Reason.</summary>
		public string Reason { get; set; }
		/// <summary>Location.</summary>
		public string Location { get; set; }
		/// <summary>Contact.</summary>
		public string ContactInfo { get; set; }
	}
}
