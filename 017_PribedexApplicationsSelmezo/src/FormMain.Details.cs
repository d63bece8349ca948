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
