// Stand-in for the missing rest of the control library: a control that scrolls its content.
namespace Infragistics.Win
{
	/// <summary>A control that scrolls its content.</summary>
	public interface IScrollableControl
	{
	}
}
