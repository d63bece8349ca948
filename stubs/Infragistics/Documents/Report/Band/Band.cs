// Stand-in for the missing rest of the control library: a band of a report.
using System.Collections.Generic;
using System.Text;

namespace Infragistics.Documents.Report.Band
{
	/// <summary>A band: its content flows in order, across pages as needed.</summary>
	internal class Band : FlowElement, IBand
	{
		private List<FlowElement> items = new List<FlowElement>();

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

		/// <summary>Lays out the content.</summary>
		public override void Layout( FlowContext context )
		{
			foreach ( FlowElement item in this.items )
				item.Layout( context );
		}

		/// <summary>Appends the content's text.</summary>
		public override void AppendText( StringBuilder sb )
		{
			foreach ( FlowElement item in this.items )
				item.AppendText( sb );
		}
	}
}
