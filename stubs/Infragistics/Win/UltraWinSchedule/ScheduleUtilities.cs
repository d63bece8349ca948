// Stand-in for the missing rest of the control library: small form helpers of the schedule controls.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Small form helpers of the schedule controls.</summary>
	internal static class ScheduleUtilities
	{
		/// <summary>The application's active form.</summary>
		internal static Form ActiveForm
		{
			get { return Form.ActiveForm; }
		}

		/// <summary>The MDI parent of a form, or null.</summary>
		internal static Form GetMdiParent(Form form)
		{
			return form != null ? form.MdiParent : null;
		}

		/// <summary>Gives a control the focus (when it can take it).</summary>
		internal static bool FocusIGControl(Control control)
		{
			return control != null && control.CanFocus && control.Focus();
		}

		/// <summary>The form a control is on, or null.</summary>
		internal static Form FindForm(Control control)
		{
			return control != null ? control.FindForm() : null;
		}
	}
}
