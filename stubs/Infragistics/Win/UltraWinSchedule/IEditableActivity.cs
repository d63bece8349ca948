// Stand-in for the missing rest of the control library: an activity (appointment, note...) whose text can be edited in place in a view.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>An activity whose text can be edited in place in a view.</summary>
	public interface IEditableActivity
	{
		/// <summary>The kind of activity.</summary>
		ActivityTypeEnum ActivityType { get; }

		/// <summary>The control the activity is being edited in, or null.</summary>
		UltraScheduleControlBase EditModeControl { get; set; }

		/// <summary>Whether the activity is being edited.</summary>
		bool IsInEditMode { get; }

		/// <summary>Whether the activity cannot be edited.</summary>
		bool IsReadOnly { get; }
	}
}
