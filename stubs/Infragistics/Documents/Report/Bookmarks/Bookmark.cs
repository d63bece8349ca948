// Stand-in for the missing rest of the control library: a bookmark of a report.
using Infragistics.Documents.Report.Headings;

namespace Infragistics.Documents.Report.Bookmarks
{
	/// <summary>A bookmark: a heading at a level, with the bookmarks below it.</summary>
	internal class Bookmark
	{
		private BookmarkCollection content = new BookmarkCollection();

		/// <summary>Creates the root.</summary>
		public Bookmark()
		{
		}

		private Bookmark( Bookmark parent, BookmarkLevel level, IHeadingText text )
		{
			this.Parent = parent;
			this.Level = level;
			this.Text = text;
		}

		/// <summary>The bookmark above.</summary>
		public Bookmark Parent { get; private set; }
		/// <summary>The level.</summary>
		public BookmarkLevel Level { get; private set; }
		/// <summary>The heading.</summary>
		public IHeadingText Text { get; private set; }
		/// <summary>The bookmarks below.</summary>
		public BookmarkCollection Content { get { return this.content; } }

		/// <summary>Adds a bookmark below this one.</summary>
		public Bookmark AddBookmark( BookmarkLevel level, IHeadingText text )
		{
			Bookmark child = new Bookmark( this, level, text );
			this.content.Add( child );
			return child;
		}

		/// <summary>The heading's title.</summary>
		public string GetTitle()
		{
			return this.Text == null ? string.Empty : this.Text.GetTitle();
		}
	}
}
