using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    /// <summary>
    /// Base element for UIElements which resolve their appearance from the border style of the navigation bar
    /// </summary>
    public abstract class NavigationBarBorderedAreaUIElementBase : NavigationBarUIElementBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parentElement"></param>
        public NavigationBarBorderedAreaUIElementBase(UltraNavigationBarUIElement parentElement)
            : base (parentElement) { }

        #region BorderSides

        /// <summary>
        /// Returns the BorderStyle to be used for this UIElement.
        /// </summary>
        public override Border3DSide BorderSides
        {
            get
            {
                // Only top and bottom edges are drawn, so side-by-side areas do not double up
                // their borders.
                return Border3DSide.Top | Border3DSide.Bottom;
            }
        }
        #endregion // BorderSides

        #region BorderStyle
        /// <summary>
        /// Returns the BorderStyle to be used for this UIElement.
        /// </summary>
        public override UIElementBorderStyle BorderStyle
        {
            get
            {
                return UIElementBorderStyle.Solid;
            }
        }
        #endregion // BorderStyle

        #region InitAppearance
        /// <summary>
        /// Overridden. Provides search order for element appearance.
        /// </summary>
        /// <param name="appearance"></param>
        /// <param name="requestedProps"></param>
        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            UltraNavigationBar nb = this.NavigationBar;

            // The appearance is resolved per RoleId, so each derived area can be styled
            // separately.
            if (nb != null)
                nb.AppearanceManager.ResolveBorderedAreaElementAppearance(this.RoleId, ref appearance, ref requestedProps);
        }

        #endregion // InitAppearance
    }
}
