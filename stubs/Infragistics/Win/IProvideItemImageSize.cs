// Stand-in for the missing rest of the control library: a value list that tells the image its items are sized by.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>A value list that gives the image its items' images are sized by (so an element need not look at every item).</summary>
	public interface IProvideItemImageSize
	{
		/// <summary>The image whose size the items' images have, for the component role and image list.</summary>
		Image GetItemImageSize(Infragistics.Win.AppStyling.ComponentRole componentRole, ImageList imageList);
	}
}
