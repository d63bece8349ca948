// Stand-in for the missing rest of the control library: modifier key states a key mapping requires.
namespace Infragistics.Win
{
	/// <summary>Modifier key states a key mapping requires.</summary>
	[System.Flags]
	public enum SpecialKeys
	{
		/// <summary>No modifier.</summary>
		None = 0,
		/// <summary>Shift.</summary>
		Shift = 1,
		/// <summary>Ctrl.</summary>
		Ctrl = 2,
		/// <summary>Alt.</summary>
		Alt = 4,
		/// <summary>All modifiers.</summary>
		All = 7,
	}
}
