// Stand-in for the missing rest of the control library: the user permissions of a PDF document.
namespace Infragistics.Documents.PDF.Atoms
{
	/// <summary>What a reader may do; all allowed unless restricted.</summary>
	internal class Permissions : IPermissions
	{
		/// <summary>Creates permissions that allow everything.</summary>
		public Permissions()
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

		/// <summary>True when anything is denied (which needs encryption).</summary>
		public bool IsRestricted { get { return !( this.Add && this.Copy && this.Modify && this.Print ); } }
	}
}
