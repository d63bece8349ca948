// Stand-in for the missing rest of the control library: a reference to a PDF indirect object.
namespace Infragistics.Documents.PDF.Atoms
{
	/// <summary>A reference "n 0 R" to an indirect object.</summary>
	internal class Reference
	{
		private IObject target;

		/// <summary>Creates the reference.</summary>
		public Reference( IObject target )
		{
			this.target = target;
		}

		/// <summary>Writes "n 0 R".</summary>
		public void Write( Writer writer )
		{
			writer.Write( this.target.Id );
			writer.Write( " 0 R" );
		}
	}
}
