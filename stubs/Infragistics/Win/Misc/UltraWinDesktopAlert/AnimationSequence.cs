// Stand-in for the missing rest of the control library: the steps a desktop alert window animation runs.
namespace Infragistics.Win.Misc.UltraWinDesktopAlert
{
	/// <summary>The animation run on a desktop alert window.</summary>
	internal enum AnimationSequence
	{
		/// <summary>Shown at once.</summary>
		ImmediateShow,
		/// <summary>Animated in.</summary>
		Forward,
		/// <summary>Animated out.</summary>
		Reverse,
	}
}
