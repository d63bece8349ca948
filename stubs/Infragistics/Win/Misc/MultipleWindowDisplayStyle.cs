// Stand-in for the missing rest of the control library: how several desktop alert windows are shown.
namespace Infragistics.Win.Misc
{
	/// <summary>How several desktop alert windows are shown.</summary>
	public enum MultipleWindowDisplayStyle
	{
		/// <summary>Default (tiled).</summary>
		Default,
		/// <summary>Each in its own place, tiled.</summary>
		Tiled,
		/// <summary>One at a time: a new one closes the old.</summary>
		Queue,
		/// <summary>Each in a separate window.</summary>
		UseSeparateWindows,
	}
}
