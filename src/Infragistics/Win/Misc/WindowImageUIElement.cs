/*
 * Image element showing a pre-rendered bitmap of the whole alert window, used in place of the
 * layout during animation.
 */
using System.Drawing;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// The WindowImageUIElement class.
	/// </summary>
    public class WindowImageUIElement : DesktopAlertImageUIElementBase
	{
		internal WindowImageUIElement( UltraDesktopAlertWindowUIElement controlElement, System.Drawing.Bitmap windowImage, Size imageSize) 
            : base(controlElement, windowImage, imageSize)
		{
		}
	}
}
