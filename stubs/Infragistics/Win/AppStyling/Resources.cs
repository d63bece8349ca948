// Stand-in for the missing rest of the control library: the resources of application styling (named by an alias in src/Infragistics/Win/UltraWinSchedule/TasksCollection.cs).
namespace Infragistics.Win.AppStyling
{
	/// <summary>The resources of application styling.</summary>
	public static class Resources
	{
	}
}
