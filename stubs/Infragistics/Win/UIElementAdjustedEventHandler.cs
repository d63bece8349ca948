// Stand-in for the missing rest of the control library: handler of an element resize by the user.
namespace Infragistics.Win
{
	/// <summary>Handler of an element resize by the user.</summary>
	public delegate void UIElementAdjustedEventHandler(object sender, UIElementAdjustedEventArgs e);
}
