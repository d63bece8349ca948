// Stand-in for the missing rest of the control library: places a measured report element in a section's flow.
using Infragistics.Documents.Graphics;

namespace Infragistics.Documents.Report
{
	/// <summary>
	/// Places an element in the flow: it measures the element into the free part of the current
	/// page, starting new pages for the breaks the element asks for.
	/// </summary>
	internal class ElementFlow : FlowElement
	{
		private Element element;

		/// <summary>Creates the flow item of the element.</summary>
		public ElementFlow( Element element )
		{
			this.element = element;
		}

		/// <summary>Measures and places the element.</summary>
		public override void Layout( FlowContext context )
		{
			this.element.Reset();
			VirtualGraphics graphics = new VirtualGraphics( null );
			MeasureMode mode = MeasureMode.Normal;
			for ( int guard = 0; guard < 10000; guard++ )
			{
				Projection.ProjectionPage page = context.Reserve( 0f );
				float free = context.PageHeight - context.Margin - context.Y;
				Projection.Composition composition = new Projection.Composition( page, context.Left, context.Y, context.ContentWidth, free );
				MeasureResult result = this.element.Measure( composition, graphics, mode );
				if ( composition.Content.Count > 0 )
					page.Add( delegate( IGraphics g ) { composition.Draw( g ); } );
				context.Y += composition.ActiveHeight;
				if ( result == MeasureResult.Ok )
					return;
				// A break asked for at the top of an empty page cannot be met by a new page: place it anyway.
				mode = result == MeasureResult.BreakBefore && context.AtPageTop ? MeasureMode.MasterFlush : MeasureMode.Normal;
				if ( mode == MeasureMode.Normal )
					context.NewPage();
			}
		}

		/// <summary>Appends the element's plain text.</summary>
		public override void AppendText( System.Text.StringBuilder sb )
		{
			this.element.Process( new Collectors.TextCollector( sb ) );
		}
	}
}
