// Stand-in for the missing rest of the control library: a walker over a report's elements.
namespace Infragistics.Documents.Report
{
	/// <summary>Walks a report: called on entering and leaving the report, each section and each element.</summary>
	internal abstract class Visitor
	{
		/// <summary>Entering the report.</summary>
		public virtual void Process( Report report ) { }
		/// <summary>Leaving the report.</summary>
		public virtual void Exit( Report report ) { }
		/// <summary>Entering a section.</summary>
		public virtual void Process( Section.Section section ) { }
		/// <summary>Leaving a section.</summary>
		public virtual void Exit( Section.Section section ) { }
		/// <summary>Entering an element.</summary>
		public virtual void Process( Element element ) { }
		/// <summary>Leaving an element.</summary>
		public virtual void Exit( Element element ) { }
	}
}
