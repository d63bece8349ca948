// Stand-in for the missing rest of the control library: the document information dictionary of a PDF file.
using System;
using System.Collections.Generic;
using System.Text;

namespace Infragistics.Documents.PDF.Atoms
{
	/// <summary>The document information dictionary.</summary>
	internal class PdfInfo : AtomBase, IPdfInfo
	{
		private List<KeyValuePair<string, string>> properties = new List<KeyValuePair<string, string>>();

		/// <summary>Creates the information with the current time.</summary>
		public PdfInfo()
		{
			this.Created = this.Modified = DateTime.Now;
		}

		/// <summary>Title.</summary>
		public string Title { get; set; }
		/// <summary>Subject.</summary>
		public string Subject { get; set; }
		/// <summary>Keywords.</summary>
		public string Keywords { get; set; }
		/// <summary>Author.</summary>
		public string Author { get; set; }
		/// <summary>Creator.</summary>
		public string Creator { get; set; }
		/// <summary>Created.</summary>
		public DateTime Created { get; set; }
		/// <summary>Modified.</summary>
		public DateTime Modified { get; set; }

		/// <summary>Adds a custom property.</summary>
		public void AddProperty( string name, string value )
		{
			this.properties.Add( new KeyValuePair<string, string>( name, value ) );
		}

		/// <summary>Writes the dictionary.</summary>
		protected override void WriteBody( Writer writer )
		{
			StringBuilder sb = new StringBuilder( "<<" );
			Entry( sb, "Title", this.Title );
			Entry( sb, "Subject", this.Subject );
			Entry( sb, "Keywords", this.Keywords );
			Entry( sb, "Author", this.Author );
			Entry( sb, "Creator", this.Creator );
			Entry( sb, "Producer", "Report Writer" );
			foreach ( KeyValuePair<string, string> kv in this.properties )
				Entry( sb, NameOf( kv.Key ), kv.Value );
			sb.Append( " /CreationDate " ).Append( Writer.Date( this.Created ) );
			sb.Append( " /ModDate " ).Append( Writer.Date( this.Modified ) );
			sb.Append( " >>" );
			writer.Write( sb.ToString() );
		}

		private static void Entry( StringBuilder sb, string key, string value )
		{
			if ( !string.IsNullOrEmpty( value ) && key.Length > 0 )
				sb.Append( " /" ).Append( key ).Append( ' ' ).Append( Writer.TextString( value ) );
		}

		private static string NameOf( string key )
		{
			StringBuilder sb = new StringBuilder();
			foreach ( char ch in key ?? string.Empty )
			{
				if ( char.IsLetterOrDigit( ch ) && ch < 128 )
					sb.Append( ch );
			}
			return sb.ToString();
		}
	}
}
