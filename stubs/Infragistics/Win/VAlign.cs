// Stand-in for the missing rest of the control library: vertical alignment.
namespace Infragistics.Win
{
	/// <summary>vertical alignment.</summary>
	public enum VAlign
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>Top.</summary>
		Top,
		/// <summary>Middle.</summary>
		Middle,
		/// <summary>Bottom.</summary>
		Bottom,
	}
}
