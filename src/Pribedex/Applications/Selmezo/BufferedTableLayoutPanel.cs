/*
 * Table layout panel with double buffering switched on from construction.
 */
using System.Windows.Forms;

namespace Pribedex.Applications.Selmezo
{
    public class BufferedTableLayoutPanel : TableLayoutPanel
    {
        public BufferedTableLayoutPanel()
        {
            this.DoubleBuffered = true;
        }
    }
}
