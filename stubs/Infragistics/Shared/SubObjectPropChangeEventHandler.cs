// Stand-in for the missing rest of the control library: handler of a sub-object property change.
namespace Infragistics.Shared
{
	/// <summary>Handler of a sub-object property change.</summary>
	public delegate void SubObjectPropChangeEventHandler(PropChangeInfo propChange);
}
