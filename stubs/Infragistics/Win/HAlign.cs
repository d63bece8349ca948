// Stand-in for the missing rest of the control library: horizontal alignment.
namespace Infragistics.Win
{
	/// <summary>horizontal alignment.</summary>
	public enum HAlign
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>Left.</summary>
		Left,
		/// <summary>Center.</summary>
		Center,
		/// <summary>Right.</summary>
		Right,
	}
}
