// Stand-in for the missing rest of the control library: kinds of mouse messages a selection strategy handles.
namespace Infragistics.Win
{
	/// <summary>Kinds of mouse messages a selection strategy handles.</summary>
	public enum MouseMessageType
	{
		/// <summary>Button down.</summary>
		Down,
		/// <summary>Button up.</summary>
		Up,
		/// <summary>Move.</summary>
		Move,
		/// <summary>Double click.</summary>
		DoubleClick,
	}
}
