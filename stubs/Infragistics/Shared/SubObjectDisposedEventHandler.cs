// Stand-in for the missing rest of the control library: the handler of a sub-object's disposed notice.
namespace Infragistics.Shared
{
	/// <summary>
	/// The handler of the notice a sub-object sends when it is disposed.
	/// </summary>
	public delegate void SubObjectDisposedEventHandler( SubObjectBase notifier );
}
