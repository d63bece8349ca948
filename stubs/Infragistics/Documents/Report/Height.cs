// Stand-in for the missing rest of the control library: the height of a report element.
namespace Infragistics.Documents.Report
{
	/// <summary>The height of an element; its kind says how the value is read.</summary>
	internal abstract class Height
	{
		/// <summary>The kind.</summary>
		public abstract HeightType Type { get; }
	}
}
