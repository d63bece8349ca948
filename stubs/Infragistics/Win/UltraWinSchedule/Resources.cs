// Stand-in for the missing rest of the control library: the resources of the schedule controls (named by an alias in TasksCollection.cs).
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The resources of the schedule controls.</summary>
	public static class Resources
	{
	}
}
