// Stand-in for the missing rest of the control library: a piece of a report's flowing content.
using System.Text;

namespace Infragistics.Documents.Report
{
	/// <summary>A piece of flowing content: it places itself on the pages of a flow.</summary>
	internal abstract class FlowElement
	{
		/// <summary>Places the content, starting new pages as needed.</summary>
		public abstract void Layout( FlowContext context );

		/// <summary>Appends the content's text.</summary>
		public virtual void AppendText( StringBuilder sb ) { }
	}
}
