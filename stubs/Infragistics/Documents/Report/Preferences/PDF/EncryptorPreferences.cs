// Stand-in for the missing rest of the control library: the PDF encryption preferences.
namespace Infragistics.Documents.Report.Preferences.PDF
{
	/// <summary>Encryption of the PDF: cipher, passwords and permissions.</summary>
	public class EncryptorPreferences
	{
		private PasswordPreferences password = new PasswordPreferences();
		private PermissionsPreferences permissions = new PermissionsPreferences();

		/// <summary>The cipher.</summary>
		public Infragistics.Documents.PDF.CipherType Cipher { get; set; }
		/// <summary>Passwords.</summary>
		public PasswordPreferences Password { get { return this.password; } }
		/// <summary>Permissions.</summary>
		public PermissionsPreferences Permissions { get { return this.permissions; } }
	}
}
