// Stand-in for the missing rest of the control library: the system sounds a desktop alert can play.
namespace Infragistics.Win.Misc
{
	/// <summary>The system sounds a desktop alert can play.</summary>
	public enum SoundEvents
	{
		/// <summary>The default beep.</summary>
		Default,
		/// <summary>Asterisk.</summary>
		Asterisk,
		/// <summary>Exclamation.</summary>
		Exclamation,
		/// <summary>Hand.</summary>
		Hand,
		/// <summary>Question.</summary>
		Question,
		/// <summary>Windows start.</summary>
		Start,
		/// <summary>Windows exit.</summary>
		Exit,
		/// <summary>Windows start.</summary>
		WindowsStart = Start,
		/// <summary>Windows exit.</summary>
		WindowsExit = Exit,
		/// <summary>Asterisk (system sound name).</summary>
		AsteriskSystemSound = Asterisk,
		/// <summary>Exclamation (system sound name).</summary>
		ExclamationSystemSound = Exclamation,
		/// <summary>Hand (system sound name).</summary>
		HandSystemSound = Hand,
		/// <summary>Question (system sound name).</summary>
		QuestionSystemSound = Question,
	}
}
