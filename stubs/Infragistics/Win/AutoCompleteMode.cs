// Stand-in for the missing rest of the control library: how a combo editor completes typed text.
namespace Infragistics.Win
{
	/// <summary>How a combo editor completes typed text.</summary>
	public enum AutoCompleteMode
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>None.</summary>
		None,
		/// <summary>Append.</summary>
		Append,
		/// <summary>Suggest.</summary>
		Suggest,
		/// <summary>SuggestAppend.</summary>
		SuggestAppend,
	}
}
