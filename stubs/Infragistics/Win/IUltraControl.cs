// Stand-in for the missing rest of the control library: a control of the library, as its elements see it.
namespace Infragistics.Win
{
	/// <summary>A control of the library, as its elements see it.</summary>
	public interface IUltraControl
	{
		/// <summary>True if the control draws flat.</summary>
		bool IsFlatMode { get; }
	}
}
