// Stand-in for the missing rest of the control library: handler of a control's property change.
namespace Infragistics.Win
{
	/// <summary>Handler of a control's property change.</summary>
	public delegate void PropertyChangedEventHandler(object sender, PropertyChangedEventArgs e);
}
