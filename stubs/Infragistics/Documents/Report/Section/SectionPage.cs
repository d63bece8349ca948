// Stand-in for the missing rest of the control library: a page of its own in a report section.
namespace Infragistics.Documents.Report.Section
{
	/// <summary>A page of its own: it starts a page, and what follows starts on the next one.</summary>
	internal class SectionPage : FlowElement, ISectionPage
	{
		/// <summary>Starts the page and fills it.</summary>
		public override void Layout( FlowContext context )
		{
			context.NewPage();
			context.Y = context.PageHeight;
		}
	}
}
