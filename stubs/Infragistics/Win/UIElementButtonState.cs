// Stand-in for the missing rest of the control library: button states of an element.
namespace Infragistics.Win
{
	/// <summary>button states of an element.</summary>
	public enum UIElementButtonState
	{
		/// <summary>Normal.</summary>
		Normal,
		/// <summary>MouseOver.</summary>
		MouseOver,
		/// <summary>MouseDown.</summary>
		MouseDown,
		/// <summary>MouseDownAndOver.</summary>
		MouseDownAndOver,
		/// <summary>Pressed.</summary>
		Pressed,
		/// <summary>Hot.</summary>
		Hot,
		/// <summary>Inactive.</summary>
		Inactive,
		/// <summary>Indeterminate.</summary>
		Indeterminate,
		/// <summary>StateButtonDown.</summary>
		StateButtonDown,
	}
}
