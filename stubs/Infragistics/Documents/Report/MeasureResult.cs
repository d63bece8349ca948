// Stand-in for the missing rest of the control library: the outcome of measuring an element.
namespace Infragistics.Documents.Report
{
	/// <summary>The outcome of measuring an element on the current page.</summary>
	internal enum MeasureResult
	{
		/// <summary>The element is placed.</summary>
		Ok,
		/// <summary>The element does not fit: start a new page and measure it again.</summary>
		BreakBefore,
		/// <summary>Part of the element is placed: start a new page and measure the rest.</summary>
		ContentBreak,
	}
}
