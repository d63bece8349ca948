// Stand-in for the missing rest of the control library: the "click to add" prompt a selected day shows; clicking it adds an appointment on that day.
using System.Drawing;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The "click to add" prompt of a day.</summary>
	public class ClickToAddAppointmentUIElement : TextUIElement
	{
		private static ClickToAddAppointmentUIElement current;

		/// <summary>Creates the prompt under a day element.</summary>
		public ClickToAddAppointmentUIElement(UIElement parent) : base(parent, "Click to add event")
		{
			current = this;
		}

		/// <summary>The prompt shown now, if any.</summary>
		internal static ClickToAddAppointmentUIElement Current { get { return current; } }

		/// <summary>The transparency of the prompt (0 clear to 255 opaque).</summary>
		internal const int ALPHA_LEVEL = 128;

		/// <summary>The prompt element for a parent element: the current one moved there, or a new one.</summary>
		internal static ClickToAddAppointmentUIElement GetInstance( UIElement parentElement, bool isAllDayEvent )
		{
			if ( current != null && !current.Disposed && current.Parent == parentElement )
				return current;
			return new ClickToAddAppointmentUIElement( parentElement );
		}

		/// <summary>Whether the element is the parent of the prompt shown now.</summary>
		internal static bool IsParent(UIElement element)
		{
			return current != null && current.Parent == element;
		}

		/// <summary>Forgets the prompt shown now.</summary>
		internal static void Clear()
		{
			current = null;
		}
	}
}
