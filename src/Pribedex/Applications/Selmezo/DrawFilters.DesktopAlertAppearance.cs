using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.Misc;

namespace Pribedex.Applications.Selmezo
{
    public partial class DesktopAlertDrawFilter
    {
        /// <summary>
        /// Changes the draw parameters of a desktop alert before it paints, by the rule of the
        /// calendar views: text left in the default black is drawn white on the Midnight desktop
        /// theme, so it stays readable on the dark alert window.
        /// </summary>
        private static void InitAppearance(ref UIElementDrawParams drawParams)
        {
            Color fore = drawParams.AppearanceData.ForeColor;
            if (fore.R == 0 && fore.G == 0 && fore.B == 0
                && ProgramSettings.ThemeFileDesktop != null && ProgramSettings.ThemeFileDesktop.Contains("Midnight"))
            {
                drawParams.AppearanceData.ForeColor = Color.White;
            }
        }
    }
}
