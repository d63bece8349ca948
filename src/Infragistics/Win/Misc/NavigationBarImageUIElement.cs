using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    /// <summary>
    /// The UIElement that handles painting the image for the NavigationBarItem
    /// </summary>
    public class NavigationBarImageUIElement : ImageUIElement
    {

        #region Constructor
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="parentElement"></param>
        /// <param name="image"></param>
        /// <param name="imageSize"></param>
        public NavigationBarImageUIElement(UIElement parentElement, Image image, Size imageSize) : base(parentElement, image)
        {
            this.Initialize(image, imageSize);
        }
        #endregion // Constructor

        /// <summary>
        /// Returns a reference to the associated <see cref="UltraNavigationBar"/>.
        /// </summary>
        public UltraNavigationBar NavigationBar
        {
            get { return this.Control as UltraNavigationBar; }
        }

        #region Initialize
        /// <summary>
        /// Called to set properties of the image element
        /// </summary>
        /// <param name="image"></param>
        /// <param name="imageSize"></param>
        public virtual void Initialize(Image image, Size imageSize)
        {
            // image is dereferenced, so a null image throws here.
            this.InitImageElement(image);
            Size originalImageSize = image.Size;
            // Scaling is needed whenever either dimension differs. Example: a 32x32 source shown
            // at 16x16 is scaled, and is also centered.
            bool needScaling = originalImageSize.Width != imageSize.Width
                || originalImageSize.Height != imageSize.Height;

            this.Scaled = needScaling;
            this.ColorMaps = null;
            this.CenterImage = true;
        }
        #endregion // Initialize


    }
}
