// Stand-in for the missing rest of the control library: an image in a report.
using System;
using Infragistics.Documents.Graphics;
using Infragistics.Documents.Report.Projection;

namespace Infragistics.Documents.Report.QuickImage
{
	/// <summary>An image in the flow at 96 pixels an inch, shrunk to fit the page's content area.</summary>
	internal class QuickImage : FlowElement, IQuickImage
	{
		/// <summary>Creates the image element.</summary>
		public QuickImage( Image image )
		{
			this.Image = image;
		}

		/// <summary>The image.</summary>
		public Image Image { get; private set; }

		/// <summary>Places the image, on a new page when it does not fit below the content so far.</summary>
		public override void Layout( FlowContext context )
		{
			Image image = this.Image;
			float width = image.Width * 0.75f, height = image.Height * 0.75f;
			float scale = Math.Min( 1f, Math.Min( context.ContentWidth / width, context.ContentHeight / height ) );
			width *= scale;
			height *= scale;
			ProjectionPage page = context.Reserve( height );
			float x = context.Left, y = context.Y;
			page.Add( delegate( IGraphics g ) { g.DrawImage( image, x, y, width, height ); } );
			context.Y += height;
		}
	}
}
