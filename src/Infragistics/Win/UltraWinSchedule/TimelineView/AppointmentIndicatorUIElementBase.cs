using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Layout;
using Infragistics.Win.UltraWinSchedule.Timeline;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	#region AppointmentIndicatorUIElementBase

	/// <summary>
	/// Base class for elements being used to represent an <see cref="Appointment"/> indicator icon.
	/// </summary>
	public abstract class AppointmentIndicatorUIElementBase : ActivityIndicatorUIElementBase
	{
		#region Constructor
						
		/// <summary>
		/// Initializes a new <see cref="AppointmentIndicatorUIElementBase"/>
		/// </summary>
		/// <param name="parent"></param>
		public AppointmentIndicatorUIElementBase( AppointmentUIElement parent ) : base( parent ){}	
		#endregion //Constructor

		#region Accessors

		/// <summary>
		/// Returns the Appointment represented by the element.
		/// </summary>
		public Appointment Appointment
		{
			get
			{
				// The appointment is taken from the context chain, so it resolves through the
				// parent AppointmentUIElement and is null if no Appointment context is found.
				return this.GetContext( typeof(Appointment) ) as Appointment;
			}
		}

		#endregion //Accessors

	}

	#endregion //AppointmentIndicatorUIElementBase
}
