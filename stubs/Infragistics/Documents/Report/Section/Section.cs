// Stand-in for the missing rest of the control library: a section of a report.
using System.Collections.Generic;
using Infragistics.Documents.Graphics;
using Infragistics.Documents.Report.Headings;

namespace Infragistics.Documents.Report.Section
{
	/// <summary>
	/// A section: its flowing content, laid out top to bottom on Letter pages with half-inch margins.
	/// </summary>
	internal class Section : ISection
	{
		private Report report;
		private List<FlowElement> items = new List<FlowElement>();

		/// <summary>Creates the section of the report.</summary>
		public Section( Report report )
		{
			this.report = report;
			this.PageWidth = 612f;
			this.PageHeight = 792f;
			this.Margin = 36f;
		}

		/// <summary>Page width in points.</summary>
		public float PageWidth { get; set; }
		/// <summary>Page height in points.</summary>
		public float PageHeight { get; set; }
		/// <summary>Margin on all sides in points.</summary>
		public float Margin { get; set; }
		/// <summary>Page numbering, or null to continue from the section before.</summary>
		public PageNumbering PageNumbering { get; set; }
		/// <summary>Line numbering, or null to continue from the section before.</summary>
		public LineNumbering LineNumbering { get; set; }
		/// <summary>Number of the first page (set by the report's layout).</summary>
		public int FirstPageNumber { get; set; }
		/// <summary>Number of the first line.</summary>
		public int FirstLineNumber { get; set; }
		/// <summary>Number of the last page after layout.</summary>
		public int LastPageNumber { get; private set; }
		/// <summary>Number of the last line after layout.</summary>
		public int LastLineNumber { get; private set; }

		/// <summary>The content in order.</summary>
		internal List<FlowElement> Items { get { return this.items; } }

		/// <summary>Adds a band.</summary>
		public Band.IBand AddBand()
		{
			Band.Band band = new Band.Band();
			this.items.Add( band );
			return band;
		}

		/// <summary>Adds a paragraph of text.</summary>
		public QuickText.IQuickText AddQuickText( string text )
		{
			QuickText.QuickText quickText = new QuickText.QuickText( text );
			this.items.Add( quickText );
			return quickText;
		}

		/// <summary>Adds an image.</summary>
		public QuickImage.IQuickImage AddQuickImage( Infragistics.Documents.Graphics.Image image )
		{
			QuickImage.QuickImage quickImage = new QuickImage.QuickImage( image );
			this.items.Add( quickImage );
			return quickImage;
		}

		/// <summary>Adds a horizontal line.</summary>
		public IRule AddRule()
		{
			Rule rule = new Rule( this.report );
			this.items.Add( new ElementFlow( rule ) );
			return rule;
		}

		/// <summary>Adds a text.</summary>
		public Text.IText AddText()
		{
			Text.Text text = new Text.Text( this.report );
			text.InitializeParent( this );
			this.items.Add( new ElementFlow( text ) );
			return text;
		}

		/// <summary>Adds a quick table.</summary>
		public QuickTable.IQuickTable AddQuickTable()
		{
			QuickTable.QuickTable table = new QuickTable.QuickTable( this.report );
			table.InitializeParent( this );
			this.items.Add( new ElementFlow( table ) );
			return table;
		}

		/// <summary>Adds a page of its own.</summary>
		public ISectionPage AddPage()
		{
			SectionPage page = new SectionPage();
			this.items.Add( page );
			return page;
		}

		/// <summary>Forgets the last layout; nothing is cached here.</summary>
		public void Reset()
		{
		}

		/// <summary>Lays the content out on new pages of the projection.</summary>
		public void Measure( Projection.Projection projection, IGraphics graphics )
		{
			FlowContext context = new FlowContext( projection, this.PageWidth, this.PageHeight, this.Margin );
			context.FirstPageNumber = this.FirstPageNumber;
			foreach ( FlowElement item in this.items )
				item.Layout( context );
			if ( context.PageCount == 0 )
				context.NewPage();
			this.LastPageNumber = this.FirstPageNumber + context.PageCount - 1;
			this.LastLineNumber = this.FirstLineNumber;
		}

		/// <summary>Lets the visitor walk the section.</summary>
		public void Process( Visitor visitor )
		{
			visitor.Process( this );
			visitor.Exit( this );
		}

		/// <summary>The section's headings; plain text and images hold none.</summary>
		internal HeadingCollection GetHeadings()
		{
			return new HeadingCollection();
		}
	}
}
