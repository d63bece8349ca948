// Stand-in for the missing rest of the control library: the PDF permission preferences.
namespace Infragistics.Documents.Report.Preferences.PDF
{
	/// <summary>What a reader may do (everything by default).</summary>
	public class PermissionsPreferences
	{
		/// <summary>Creates permissions that allow everything.</summary>
		public PermissionsPreferences()
		{
			this.Add = this.Copy = this.Modify = this.Print = true;
		}

		/// <summary>Add annotations.</summary>
		public bool Add { get; set; }
		/// <summary>Copy.</summary>
		public bool Copy { get; set; }
		/// <summary>Modify.</summary>
		public bool Modify { get; set; }
		/// <summary>Print.</summary>
		public bool Print { get; set; }
	}
}
