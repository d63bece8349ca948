// Stand-in for the missing rest of the control library: an activity (appointment, note...) whose text can be edited in place in a view.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>An activity whose text can be edited in place in a view.</summary>
	public interface IEditableActivity
	{
	}
}
