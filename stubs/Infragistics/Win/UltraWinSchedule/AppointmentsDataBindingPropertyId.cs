// Stand-in for the missing rest of the control library: the appointment members of a data source binding.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The appointment members of a data source binding.</summary>
	internal enum AppointmentsDataBindingPropertyId
	{
		/// <summary>AllPropertiesMember.</summary>
		AllPropertiesMember,
	}
}
