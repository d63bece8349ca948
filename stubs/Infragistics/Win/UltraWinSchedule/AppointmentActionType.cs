// Stand-in for the missing rest of the control library: what an appointment's action does when its reminder goes off.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>What an appointment's action does when its reminder goes off.</summary>
	public enum AppointmentActionType
	{
		/// <summary>Nothing.</summary>
		None = 0,
		/// <summary>Runs the command with its parameters.</summary>
		Command = 1,
	}
}
