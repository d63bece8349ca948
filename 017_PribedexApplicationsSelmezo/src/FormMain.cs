using System;
using System.Windows.Forms;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The main window: the hub that the program's screens reach through <see cref="Utilities.MainForm"/>.
    /// </summary>
    public class FormMain : Form
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FormMain"/> class.
        /// </summary>
        public FormMain()
        {
            this.Text = "Selmezo";
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
