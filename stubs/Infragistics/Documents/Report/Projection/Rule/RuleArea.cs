// Stand-in for the missing rest of the control library: the laid-out line of a report rule.
using Infragistics.Documents.Graphics;

namespace Infragistics.Documents.Report.Projection.Rule
{
	/// <summary>The laid-out line of a rule, drawn across its width with the rule's pen.</summary>
	internal class RuleArea : Area
	{
		private Infragistics.Documents.Report.Rule rule;

		/// <summary>Creates the area of the rule.</summary>
		public RuleArea( Infragistics.Documents.Report.Rule rule )
		{
			this.rule = rule;
		}

		/// <summary>Draws the line.</summary>
		public override void Draw( IGraphics graphics )
		{
			Pen pen = this.rule.Pen;
			Point p = this.ClientToView( 0f, 0f );
			float y = p.Y + pen.Width / 2f;
			graphics.Pen = pen;
			graphics.DrawLine( p.X, y, p.X + this.Width, y );
		}
	}
}
