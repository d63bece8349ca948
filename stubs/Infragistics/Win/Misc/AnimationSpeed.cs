// Stand-in for the missing rest of the control library: the speed of desktop alert animations.
namespace Infragistics.Win.Misc
{
	/// <summary>The speed of the animations.</summary>
	public enum AnimationSpeed
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>Slow.</summary>
		Slow,
		/// <summary>Medium.</summary>
		Medium,
		/// <summary>Fast.</summary>
		Fast,
	}
}
