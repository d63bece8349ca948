// Stand-in for the missing rest of the control library: a file attached to a PDF file.
using System.IO;

namespace Infragistics.Documents.PDF.Atoms
{
	/// <summary>A file attached to the document.</summary>
	internal class Attachment
	{
		/// <summary>Creates the attachment.</summary>
		public Attachment( int index, string name, string mimeType, string description, Stream content )
		{
			this.Index = index;
			this.Name = name;
			this.MimeType = mimeType;
			this.Description = description;
			this.Content = content;
		}

		/// <summary>Running number.</summary>
		public int Index { get; private set; }
		/// <summary>File name.</summary>
		public string Name { get; private set; }
		/// <summary>MIME type.</summary>
		public string MimeType { get; private set; }
		/// <summary>Description.</summary>
		public string Description { get; private set; }
		/// <summary>The file's content.</summary>
		public Stream Content { get; private set; }
	}
}
