// Stand-in for the missing rest of the control library: the direction a desktop alert window scrolls in.
namespace Infragistics.Win.Misc
{
	/// <summary>The direction a scrolling desktop alert window moves in.</summary>
	public enum AnimationScrollDirection
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>Up.</summary>
		Up,
		/// <summary>Down.</summary>
		Down,
		/// <summary>Left.</summary>
		Left,
		/// <summary>Right.</summary>
		Right,
		/// <summary>Up, or down near the top of the screen.</summary>
		AutoUp,
		/// <summary>Descending, then up.</summary>
		DescendingUp,
	}
}
