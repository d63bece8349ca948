// Stand-in for the missing rest of the control library: an outline entry of a PDF file.
using System.Collections.Generic;
using System.Text;

namespace Infragistics.Documents.PDF.Atoms
{
	/// <summary>
	/// An outline entry; the root is the outlines dictionary, the others go to a point on a page.
	/// </summary>
	internal class Bookmark : AtomBase, IBookmark
	{
		private Bookmark parent;
		private List<Bookmark> children = new List<Bookmark>();
		private int pageIndex;
		private float x;
		private float y;
		private string title;
		private bool opened;

		/// <summary>Creates the root.</summary>
		public Bookmark()
		{
		}

		private Bookmark( Bookmark parent, int pageIndex, float x, float y, string title, bool opened )
		{
			this.parent = parent;
			this.pageIndex = pageIndex;
			this.x = x;
			this.y = y;
			this.title = title;
			this.opened = opened;
		}

		/// <summary>True when entries are below this one.</summary>
		public bool HasChildren { get { return this.children.Count > 0; } }

		/// <summary>Adds an entry below this one.</summary>
		public IBookmark AddBookmark( int pageIndex, float x, float y, string title, bool opened )
		{
			Bookmark child = new Bookmark( this, pageIndex, x, y, title, opened );
			this.children.Add( child );
			this.Document.Add( child );
			return child;
		}

		private int VisibleCount()
		{
			int n = 0;
			foreach ( Bookmark child in this.children )
				n += 1 + ( child.opened ? child.VisibleCount() : 0 );
			return n;
		}

		/// <summary>Writes the entry.</summary>
		protected override void WriteBody( Writer writer )
		{
			StringBuilder sb = new StringBuilder( "<<" );
			if ( this.parent == null )
				sb.Append( " /Type /Outlines" );
			else
			{
				PdfPage page = this.Document.Pages[this.pageIndex];
				sb.Append( " /Title " ).Append( Writer.TextString( this.title ) ).Append( " /Parent " ).Append( Ref( this.parent ) );
				sb.Append( " /Dest [" ).Append( Ref( page ) ).Append( " /XYZ " ).Append( Writer.Num( this.x ) ).Append( ' ' ).Append( Writer.Num( page.Height - this.y ) ).Append( " 0]" );
				int i = this.parent.children.IndexOf( this );
				if ( i > 0 )
					sb.Append( " /Prev " ).Append( Ref( this.parent.children[i - 1] ) );
				if ( i < this.parent.children.Count - 1 )
					sb.Append( " /Next " ).Append( Ref( this.parent.children[i + 1] ) );
			}
			if ( this.children.Count > 0 )
			{
				sb.Append( " /First " ).Append( Ref( this.children[0] ) ).Append( " /Last " ).Append( Ref( this.children[this.children.Count - 1] ) );
				int count = this.VisibleCount();
				sb.Append( " /Count " ).Append( this.parent == null || this.opened ? count : -count );
			}
			else if ( this.parent == null )
				sb.Append( " /Count 0" );
			writer.Write( sb.Append( " >>" ).ToString() );
		}
	}
}
