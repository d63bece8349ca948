// Stand-in for the missing rest of the control library: the task members of a data source binding.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The task members of a data source binding.</summary>
	public enum TasksDataBindingPropertyIds
	{
		/// <summary>IdMember.</summary>
		IdMember,
		/// <summary>NameMember.</summary>
		NameMember,
		/// <summary>StartDateTimeMember.</summary>
		StartDateTimeMember,
		/// <summary>DurationMember.</summary>
		DurationMember,
		/// <summary>ParentTaskIdMember.</summary>
		ParentTaskIdMember,
		/// <summary>ProjectKeyMember.</summary>
		ProjectKeyMember,
		/// <summary>AllPropertiesMember.</summary>
		AllPropertiesMember,
	}
}
