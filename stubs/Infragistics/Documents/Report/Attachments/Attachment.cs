// Stand-in for the missing rest of the control library: a file attached to a report.
using System.IO;

namespace Infragistics.Documents.Report.Attachments
{
	/// <summary>A file attached to a report.</summary>
	internal class Attachment
	{
		/// <summary>Creates the attachment.</summary>
		public Attachment( string name, string mimeType, string description, Stream content )
		{
			this.Name = name;
			this.MimeType = mimeType;
			this.Description = description;
			this.Content = content;
		}

		/// <summary>File name.</summary>
		public string Name { get; private set; }
		/// <summary>MIME type.</summary>
		public string MimeType { get; private set; }
		/// <summary>Description.</summary>
		public string Description { get; private set; }
		/// <summary>Content.</summary>
		public Stream Content { get; private set; }
	}
}
