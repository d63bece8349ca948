using System;
using System.Windows.Forms;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The main window's side panes: the details of the selected item on the right, and the
    /// calendar list on the left (FormMain.Panes.cs).
    /// </summary>
    public partial class FormMain
    {
        #region Fields

        private ControlDetails m_controlDetails = null;

        #endregion

        #region Joining pieces

        partial void InitializePanes()
        {
            try
            {
                m_controlDetails = new ControlDetails();
                m_controlDetails.MainForm = this;
                m_controlDetails.Dock = DockStyle.Right;
                m_controlDetails.Width = 260;
                m_controlDetails.ShowContentSelector = true;
                // The pane shows the item selected in a view (it handles the cleared selection itself).
                m_calendarInfo.AfterSelectedAppointmentsChange += delegate
                {
                    if (m_calendarInfo.SelectedAppointments.Count > 0)
                        m_controlDetails.CurrentObject = m_calendarInfo.SelectedAppointments[0];
                };
                this.Controls.Add(m_controlDetails);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayCriticalError(ex);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the details pane, which shows the selected event, task, note or contact.
        /// </summary>
        public ControlDetails DetailsPane
        {
            get { return m_controlDetails; }
        }

        #endregion
    }
}
