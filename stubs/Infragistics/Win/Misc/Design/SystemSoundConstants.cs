// Stand-in for the missing rest of the control library: the system sounds a sound property can name.
namespace Infragistics.Win.Misc.Design
{
	/// <summary>The system sounds a sound property can name.</summary>
	public enum SystemSoundConstants
	{
		/// <summary>Asterisk.</summary>
		Asterisk,
		/// <summary>Beep.</summary>
		Beep,
		/// <summary>Exclamation.</summary>
		Exclamation,
		/// <summary>Hand.</summary>
		Hand,
		/// <summary>Question.</summary>
		Question,
	}
}
