// Stand-in for the missing rest of the control library: the position of a report flow on its pages.
namespace Infragistics.Documents.Report
{
	/// <summary>
	/// The current page and vertical position of a section's flow; content asks it for room.
	/// </summary>
	internal class FlowContext
	{
		private Projection.Projection projection;
		private Projection.ProjectionPage page;
		private int pageCount;

		/// <summary>Creates the flow for the section's page size and margins.</summary>
		public FlowContext( Projection.Projection projection, float pageWidth, float pageHeight, float margin )
		{
			this.projection = projection;
			this.PageWidth = pageWidth;
			this.PageHeight = pageHeight;
			this.Margin = margin;
		}

		/// <summary>Page width.</summary>
		public float PageWidth { get; private set; }
		/// <summary>Page height.</summary>
		public float PageHeight { get; private set; }
		/// <summary>Margin on all sides.</summary>
		public float Margin { get; private set; }
		/// <summary>Left of the content.</summary>
		public float Left { get { return this.Margin; } }
		/// <summary>Width of the content.</summary>
		public float ContentWidth { get { return this.PageWidth - 2 * this.Margin; } }
		/// <summary>Height of a page's content.</summary>
		public float ContentHeight { get { return this.PageHeight - 2 * this.Margin; } }
		/// <summary>Current vertical position.</summary>
		public float Y { get; set; }
		/// <summary>Number of the flow's first page.</summary>
		public int FirstPageNumber { get; set; }
		/// <summary>Pages started so far.</summary>
		public int PageCount { get { return this.pageCount; } }
		/// <summary>True when nothing is on the current page yet.</summary>
		public bool AtPageTop { get { return this.page != null && this.Y <= this.Margin; } }

		/// <summary>Starts a new page.</summary>
		public void NewPage()
		{
			this.page = new Projection.ProjectionPage( this.PageWidth, this.PageHeight );
			this.projection.Pages.Add( this.page );
			this.pageCount++;
			this.page.Number = this.FirstPageNumber + this.pageCount - 1;
			this.Y = this.Margin;
		}

		/// <summary>The page for content of the height, starting a new one when it does not fit.</summary>
		public Projection.ProjectionPage Reserve( float height )
		{
			if ( this.page == null || ( this.Y + height > this.PageHeight - this.Margin && !this.AtPageTop ) )
				this.NewPage();
			return this.page;
		}
	}
}
