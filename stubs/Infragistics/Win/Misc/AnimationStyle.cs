// Stand-in for the missing rest of the control library: how a desktop alert window appears and disappears.
namespace Infragistics.Win.Misc
{
	/// <summary>How a desktop alert window is animated.</summary>
	public enum AnimationStyle
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>No animation.</summary>
		None,
		/// <summary>Fades.</summary>
		Fade,
		/// <summary>Scrolls.</summary>
		Scroll,
		/// <summary>Slides.</summary>
		Slide,
		/// <summary>Persian blind.</summary>
		PersianBlind,
		/// <summary>The system's animation.</summary>
		System,
	}
}
