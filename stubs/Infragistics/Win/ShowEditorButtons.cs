// Stand-in for the missing rest of the control library: when editor buttons show.
namespace Infragistics.Win
{
	/// <summary>when editor buttons show.</summary>
	public enum ShowEditorButtons
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>None.</summary>
		None,
		/// <summary>EditModeOnly.</summary>
		EditModeOnly,
		/// <summary>Always.</summary>
		Always,
	}
}
