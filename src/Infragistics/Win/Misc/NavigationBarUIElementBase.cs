/*
 * Shared base for navigation bar elements: each finds its owning UltraNavigationBar by casting its
 * Control, then uses that bar both to map the element's Rect to screen coordinates and to look up
 * the styling role for the RoleId each subclass supplies.
 */
using Infragistics.Win.Misc.UltraWinNavigationBar;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    /// <summary>
    /// The NavigationBarUIElementBase class.
    /// </summary>
    public abstract class NavigationBarUIElementBase : UIElement
    {

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parentElement"></param>
        public NavigationBarUIElementBase(UIElement parentElement)
            : base(parentElement) { }
        #endregion // Constructor

        #region Properties

        #region NavigationBar
        /// <summary>
        /// Returns the <see cref="UltraNavigationBar"/> to which the element belongs
        /// </summary>
        public virtual UltraNavigationBar NavigationBar
        {
            // Yields null when the element's control is not an UltraNavigationBar; ScreenRect and
            // UIRole both handle that case.
            get { return this.Control as UltraNavigationBar; }
        }
        #endregion // NavigationBar

        #region ScreenRect
        /// <summary>
        /// Returns the screen relative location and size of the element
        /// </summary>
        public Rectangle ScreenRect
        {
            get
            {
                UltraNavigationBar navigationBar = this.NavigationBar;

                // Rect is relative to the control, so RectangleToScreen offsets it by the
                // control's screen position; with no bar, Empty is returned.
                return navigationBar == null
                    ? Rectangle.Empty
                    : navigationBar.RectangleToScreen(this.Rect);
            }
        }
        #endregion // ScreenRect

        #region UIROLE
        /// <summary>
        /// Returns the element's role
        /// </summary>
        public override Infragistics.Win.AppStyling.UIRole UIRole
        {
            get
            {
                UltraNavigationBar nb = this.NavigationBar;
                // A missing bar and a ComponentRole of another type both end in a null role.
                UltraNavigationBarRole role = nb != null ? nb.ComponentRole as UltraNavigationBarRole : null;
                return role != null
                    ? role.FromRoleId(this.RoleId)
                    : null;
            }
        }
        #endregion // UIROLE

        #region RoleId

        /// <summary>
        /// Each subclass names its styling role here; UIRole passes it to FromRoleId.
        /// </summary>
        internal abstract UltraNavigationBarApplicationStylingRole RoleId
        {
            get;
        }
        #endregion // RoleId

        #endregion // Properties
    }
}
