// Stand-in for the missing rest of the control library: the text element showing an appointment's location beside its subject.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The text element showing an appointment's location beside its subject.</summary>
	public class AppointmentLocationTextUIElement : TextUIElement
	{
		/// <summary>Creates the element with the location text.</summary>
		public AppointmentLocationTextUIElement(UIElement parent, string location) : base(parent, location)
		{
		}
	}
}
