// Stand-in for the missing rest of the control library: handler of the events about a UI element.
namespace Infragistics.Win
{
	/// <summary>Handler of the events about a UI element.</summary>
	public delegate void UIElementEventHandler( object sender, UIElementEventArgs e );
}
