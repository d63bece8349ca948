// Stand-in for the missing rest of the control library: the width of a report element.
namespace Infragistics.Documents.Report
{
	/// <summary>The width of an element; its kind says how the value is read.</summary>
	internal abstract class Width
	{
		/// <summary>The kind.</summary>
		public abstract WidthType Type { get; }
	}
}
