using System.Drawing;
using System.Windows.Forms;
using Drawing2D = System.Drawing.Drawing2D;

using Infragistics.Shared;

namespace Infragistics.Win
{
	/// <summary>
	/// Represents a + or - sign.
	/// </summary>
	public class ExpansionIndicatorUIElement : UIElement
	{
		/// <summary>
		/// The preferred size of the expansion indicator
		/// </summary>
		public const int PreferredIndicatorSize = 9;

		#region Private Variables

		private bool isOpen;

		private Infragistics.Win.AppStyling.UIRoleCache roleCache;
		private bool isMouseOver = false;

		#endregion // Private Variables

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="parent"></param>
		public ExpansionIndicatorUIElement( UIElement parent ) : base( parent )
		{
		}

		#endregion // Constructor

		#region Base Class Overrides

		/// <summary>
		/// Represents the open state of the expansion indicator.
		/// </summary>
		public virtual bool IsOpen
		{
			get
			{
				return this.isOpen;
			}
		}
		
		// Called when the mouse down is handled and the isOpen member
		// has been toggled.
		//
		protected virtual void Toggle( )
		{
		}

		/// <summary>
		/// Returns whether the indicator can be expanded.
		/// </summary>
		protected virtual bool CanExpand
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// OnMouseDown
		/// </summary>
		/// <param name="e"></param>
		/// <param name="adjustableArea"></param>
		/// <param name="captureMouseForElement"></param>
		protected override bool OnMouseDown(System.Windows.Forms.MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement)
		{
			if( e.Button != System.Windows.Forms.MouseButtons.Left )
				return base.OnMouseDown( e, adjustableArea, ref captureMouseForElement );

			if( ! this.isOpen && ! this.CanExpand )
				return false;

			// The open state flips before Toggle runs, so overrides see the new value. Returning
			// false means the mouse is not captured.
			this.isOpen = ! this.isOpen;

			this.Toggle( );

			this.Invalidate( );

			return false;
		}

		protected override void OnMouseEnter()
		{
			this.isMouseOver = true;
			this.Invalidate();
			base.OnMouseEnter();
		}

		protected override void OnMouseLeave()
		{
			this.isMouseOver = false;
			this.Invalidate();
			base.OnMouseLeave();
		}


		/// <summary>
		/// OnDoubleClick
		/// </summary>
		/// <param name="adjustableArea"></param>
		protected override void OnDoubleClick(bool adjustableArea)
		{
		}

		/// <summary>
		/// DrawBorders
		/// </summary>
		/// <param name="drawParams"></param>
		protected override void DrawBorders(ref UIElementDrawParams drawParams)
		{
			// If the image was set then don't draw roundel
			//
			if ( null != drawParams.AppearanceData.GetImage( null ) )
				return;

			base.DrawBorders( ref drawParams );
		}

		/// <summary>
		/// Called to draw the image.
		/// </summary>
		/// <param name="drawParams">Information about the image to draw.</param>
		protected override void DrawImage( ref UIElementDrawParams drawParams )
		{
			Image image = drawParams.AppearanceData.GetImage( null );
			if ( null != image )
				drawParams.DrawImage( image, this.Rect, false, (System.Drawing.Imaging.ImageAttributes)null );
		}

		/// <summary>
		/// DrawTheme
		/// </summary>
		/// <param name="drawParams">The draw parameter used by the element hosting the theme</param>
		/// <returns></returns>
		protected override bool DrawTheme( ref UIElementDrawParams drawParams )
		{
			// If the image was set then don't draw o reset of the stuff.
			//
			if ( null != drawParams.AppearanceData.GetImage( null ) )
				return false;

			// When this returns false, the element falls back to drawing borders and the
			// plus/minus lines.
			return XPThemes.TreeView.DrawExpansionIndicator( this.IsOpen, ref drawParams, this.Rect, drawParams.InvalidRect );
		}

		/// <summary>
		/// DrawForeground
		/// </summary>
		/// <param name="drawParams"></param>
		protected override void DrawForeground(ref UIElementDrawParams drawParams)
		{
			// If the image was set then don't draw external/internal indicator.
			//
			if ( null != drawParams.AppearanceData.GetImage( null ) )
				return;

			Rectangle rect = this.RectInsideBorders;
			// Shrinks the area by one pixel on each side so the lines do not touch the border.
			rect.Inflate( -1, -1 );

			Color foreColor = drawParams.AppearanceData.GetForeColor( this.Enabled );

			Pen pen = drawParams.GetPen( DrawCache.PenType.Solid, foreColor );

			Graphics graphics = drawParams.Graphics;

			// draw horizontal line
			graphics.DrawLine( pen, rect.Left, rect.Top + rect.Height/2, rect.Right - 1, rect.Top + rect.Height/2 );

			// if the indicator is closed then draw a vertical line
			if ( !this.IsOpen )
				graphics.DrawLine( pen, rect.Left + rect.Width/2, rect.Top, rect.Left + rect.Width/2, rect.Bottom - 1 );
		}

		/// <summary>
		/// Returns the Border Style for the glyph
		/// </summary>
		public override UIElementBorderStyle BorderStyle
		{
			get
			{
				UIElementBorderStyle defaultStyle = UIElementBorderStyle.Solid;
                
				Infragistics.Win.AppStyling.UIRole role = this.UIRole;
				if (role != null)
				{
					// The role's border style is used unless it resolves to Default, in which case
					// Solid applies.
					return (UIElementBorderStyle)Infragistics.Win.AppStyling.StyleUtilities.CalculateResolvedValue(this, role.BorderStyle, UIElementBorderStyle.Default, UIElementBorderStyle.Default, defaultStyle);
				}
                
				return defaultStyle;
			}
		}


		/// <summary>
		/// Returns the UIRole of this object. Derived classes should override this to 
		/// return the proper role. This method is the role equivalent of <see cref="UIElement.GetContext"/>.
		/// </summary>
		public override Infragistics.Win.AppStyling.UIRole UIRole
		{
			get
			{
				// The role is created on first use and then reused from the cache.
				if (this.roleCache.IsEmpty)
					this.roleCache = new Infragistics.Win.AppStyling.UIRoleCache(this, "ExpansionIndicator");

				return this.roleCache.Role;
			}
		}

		/// <summary>
		/// Called from the GetAppearanceImpl to set the appearance.
		/// </summary>
		/// <param name="appearance">The AppearanceData instanct containing the appearance 
		/// properties to render the element.</param>
		/// <param name="requestedProps">The properties being requested to be resolved</param>
		protected override void InitAppearance(ref AppearanceData appearance,ref AppearancePropFlags requestedProps)
		{
			Infragistics.Win.AppStyling.UIRole uiRole = this.UIRole;

			AppStyling.ResolutionOrderInfo resolutionOrderInfo = AppStyling.ComponentRole.GetResolutionOrderInfo(this.GetComponentRole());
			// The role's appearance is applied only when the component's resolution order includes
			// style settings. The open state selects the Open role state.
			if (resolutionOrderInfo.UseStyleBefore ||
				resolutionOrderInfo.UseStyleAfter)
			{
				if (uiRole != null)
					uiRole.ResolveAppearance(ref appearance, ref requestedProps, this.IsOpen ? Infragistics.Win.AppStyling.RoleState.Open : Infragistics.Win.AppStyling.RoleState.Normal);
			}

			return;
		}

#region IsMouseOver

		/// <summary>
		/// Returns if the mouse cursor is currently over this element.
		/// </summary>
		public bool IsMouseOver
		{
			get { return this.isMouseOver; }
		}
		#endregion IsMouseOver

		#endregion // Base Class Overrides

	}
}
