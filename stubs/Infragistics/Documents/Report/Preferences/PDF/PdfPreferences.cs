// Stand-in for the missing rest of the control library: the PDF output preferences of a report.
namespace Infragistics.Documents.Report.Preferences.PDF
{
	/// <summary>The PDF output preferences.</summary>
	public class PdfPreferences
	{
		private InfoPreferences info = new InfoPreferences();
		private EncryptorPreferences encryptor = new EncryptorPreferences();
		private ViewerPreferences viewer = new ViewerPreferences();
		private SignaturePreferences signature = new SignaturePreferences();

		/// <summary>Document information.</summary>
		public InfoPreferences Info { get { return this.info; } }
		/// <summary>Encryption.</summary>
		public EncryptorPreferences Encryptor { get { return this.encryptor; } }
		/// <summary>Viewer window.</summary>
		public ViewerPreferences Viewer { get { return this.viewer; } }
		/// <summary>Digital signature.</summary>
		public SignaturePreferences Signature { get { return this.signature; } }
	}
}
