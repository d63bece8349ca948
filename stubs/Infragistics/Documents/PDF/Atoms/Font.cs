// Stand-in for the missing rest of the control library: a font of a PDF file.
using System.IO;
using System.Text;

namespace Infragistics.Documents.PDF.Atoms
{
	/// <summary>
	/// A font of the document, named by the face its data names (a standard PDF face); pages write it
	/// inline in their resources, so it is not an indirect object.
	/// </summary>
	internal class Font
	{
		private int id;
		private string internalName;

		/// <summary>Creates the font from its data.</summary>
		public Font( int id, Stream data )
		{
			this.id = id;
			this.internalName = "Helvetica";
			if ( data != null )
			{
				using ( StreamReader reader = new StreamReader( data, Encoding.ASCII ) )
				{
					string name = reader.ReadToEnd().Trim();
					if ( name.Length > 0 )
						this.internalName = name;
				}
			}
		}

		/// <summary>The font's number (its resource name is F and the number).</summary>
		public int Id { get { return this.id; } }

		/// <summary>The face name.</summary>
		public string InternalName { get { return this.internalName; } }

		/// <summary>The document.</summary>
		public PdfDocument Document { get; set; }

		/// <summary>Whether the font data should be embedded.</summary>
		public bool Embed { get; set; }

		/// <summary>Whether only the used characters should be embedded.</summary>
		public bool Subset { get; set; }

		/// <summary>Prepares the embedded data; standard faces need none.</summary>
		public void EmbedData()
		{
		}
	}
}
