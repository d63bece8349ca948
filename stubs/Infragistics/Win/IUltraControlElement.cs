// Stand-in for the missing rest of the control library: a control that draws and hit-tests through a main UI element.
namespace Infragistics.Win
{
	/// <summary>A control whose drawing and hit testing go through a main UI element.</summary>
	public interface IUltraControlElement
	{
		/// <summary>The main element of the control.</summary>
		UIElement MainUIElement { get; }
	}
}
