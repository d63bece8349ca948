using System.Drawing.Drawing2D;
using System.Windows.Forms;


using Pribedex.Applications.Selmezo.Data;

using Infragistics.Win.UltraWinListView;
using Infragistics.Win.Layout;
using Infragistics.Win.Misc;

using Infragistics.Win.UltraWinToolbars;







namespace Pribedex.Applications.Selmezo
{   
    public partial class FormDesktopCalendar : FormBorderlessBase
    {
    }
}
