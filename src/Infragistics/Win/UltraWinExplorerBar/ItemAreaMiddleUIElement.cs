using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>
	/// Used to display explorer bar group item display area with border around it.
	/// </summary>
	public class ItemAreaMiddleUIElement : UIElement
	{
		/// <summary>
		/// Constructs a new instance of <see cref="ItemAreaMiddleUIElement"/>.
		/// </summary>
		/// <param name="parent">parent UIElement</param>
		public ItemAreaMiddleUIElement( UIElement parent ) : base ( parent )
		{
		}

		/// <summary>
		/// Draws the background color of the element. Default behavior is to not draw the background
		/// since UIElement derived classes only draw their backgrounds if they have the ability to vary
		/// it from their parent. As the return value of the <see cref="UIElement.HasBackColor"/> property
		/// also depends on the custom data as well as whether there is any appearance data defined the 
		/// BackColor and BackColor2 properties, this method can be overriden to customize this behavior 
		/// without keeping track of whether the object has been instantiated as a <see cref="UIElement"/>
		/// or a derived type.
		/// </summary>
		/// <param name="drawParams">A <see cref="UIElementDrawParams"/> object containing parameters for drawing a <see cref="UIElement"/>.</param>
		protected override void DrawBackColor(ref UIElementDrawParams drawParams)
		{
			// Take into account the alpha blending.
			//
			if ( drawParams.DrawPhaseAlphaLevel < 1 )
				return;

			// The shared drawing is tried only for a real gradient with a second color that is
			// aligned to the element. Anything else draws normally.
			if ( drawParams.AppearanceData.BackGradientStyle != GradientStyle.Default &&
				drawParams.AppearanceData.BackGradientStyle != GradientStyle.None &&
				( ! drawParams.AppearanceData.BackColor2.IsEmpty &&
				( GradientAlignment.Default == drawParams.AppearanceData.BackGradientAlignment ||
				GradientAlignment.Element == drawParams.AppearanceData.BackGradientAlignment ) ) )
			{
				UltraExplorerBarGroup group = this.Group;
				ItemAreaOuterUIElement prnt = this.Parent as ItemAreaOuterUIElement;

				if ( null != prnt && null != group ) 
				{
					// Check to see if the appearance data of the elements match. If they do then
					// we will draw the whole group rect rather than just the inner part.
					// 
					AppearanceData appData = new AppearanceData( );
					// Only the gradient and color properties of the outer element are resolved,
					// for the comparison below.
					AppearancePropFlags propFlags = AppearancePropFlags.GradientStyle 
						| AppearancePropFlags.BackGradientAlignment 
						| AppearancePropFlags.BackColor 
						| AppearancePropFlags.BackColor2;

					prnt.InternalInitAppearance( ref appData, ref propFlags );

					// When both elements resolve to the same gradient, it is painted over the
					// outer element's whole rect and clipped to the invalid area. This keeps it
					// continuous instead of restarting inside the border.
					if ( drawParams.AppearanceData.BackGradientStyle == appData.BackGradientStyle
						&& drawParams.AppearanceData.BackGradientAlignment == appData.BackGradientAlignment
						&& drawParams.AppearanceData.BackColor == appData.BackColor
						&& drawParams.AppearanceData.BackColor2 == appData.BackColor2 )
					{
						DrawUtility.DrawBackColor(
							group.ExplorerBar, drawParams.Graphics, ref drawParams.AppearanceData,
							prnt.Rect, drawParams.InvalidRect, group.EnabledResolved,
							drawParams.AlphaBlendMode, drawParams.AppContext );			

						return;
					}
				}

			}

			base.DrawBackColor ( ref drawParams );
		}

		/// <summary>
		/// Draws an element's ImageBackground image if it has one. Default is to ignore the ImageBackground image.
		/// </summary>
		/// <param name="drawParams">A <see cref="UIElementDrawParams"/> object containing parameters for drawing a <see cref="UIElement"/>.</param>
		protected override void DrawImageBackground(ref UIElementDrawParams drawParams)
		{
			// Take into account the alpha blending.
			//
			if ( drawParams.DrawPhaseAlphaLevel < 1 )
				return;

			if ( null == drawParams.AppearanceData.ImageBackground )
				return;

			// Only a container-origin background image can be shared with the outer element.
			// Otherwise the element draws its own.
			if ( drawParams.AppearanceData.ImageBackgroundOrigin == ImageBackgroundOrigin.Container )
			{
				ItemAreaOuterUIElement prnt = this.Parent as ItemAreaOuterUIElement;

				if ( null != prnt  )
				{
					// Check to see if the appearance data of the elements match. If they do then
					// we will draw the whole group rect rather than just the inner part.
					// 
					AppearanceData appData = new AppearanceData( );
					AppearancePropFlags propFlags = AppearancePropFlags.ImageBackground 
						| AppearancePropFlags.ImageBackgroundOrigin 
						| AppearancePropFlags.ImageBackgroundStyle;

					prnt.InternalInitAppearance( ref appData, ref propFlags );

					bool enabled = this.Enabled;
					Image image = drawParams.AppearanceData.GetImageBackground( enabled );
					Image prntImage = appData.GetImageBackground( enabled );

					// If the image, origin and style all match the outer element, the image is
					// drawn relative to the outer element.
					if (     drawParams.AppearanceData.ImageBackground == appData.ImageBackground
						&&	 drawParams.AppearanceData.ImageBackgroundOrigin == appData.ImageBackgroundOrigin
						&&	 drawParams.AppearanceData.ImageBackgroundStyle == appData.ImageBackgroundStyle )
					{
						DrawUtility.DrawImageBackground( 
							drawParams.Graphics, ref drawParams.AppearanceData, drawParams.AlphaBlendMode,  
							drawParams.InvalidRect, prnt, null );

						return;
					}
				}
			}

			base.DrawImageBackground (ref drawParams);
		}

		/// <summary>
		/// Initializes the database values used to create the display appearance associated with the object 
		/// </summary>
		/// <param name="appearance">An <see cref="AppearanceData"/> structure whose members should be set to the desired values</param>
		/// <param name="requestedProps">The properties that are being requested. This is a bit-array.</param>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			// Without a group or control, nothing is resolved and the appearance stays as passed
			// in.
			if ( null == this.Group || null == this.ExplorerBar )
				return;

			// These flags are cleared from the request before the group resolves the inner
			// item-area appearance.
			requestedProps = requestedProps & ~(AppearancePropFlags)0x3E00008;

			this.Group.ResolveInnerItemAreaAppearance( ref appearance, ref requestedProps );
		}

		/// <summary>
		/// Provides visual style information about the element.  All of the properties of this class will resolve the corresponding
		/// appearance properties using the assigned drawing style.
		/// </summary>
		public override Infragistics.Win.AppStyling.UIRole UIRole
		{
			get
			{
				return StyleUtils.GetRole( this.ExplorerBar, StyleUtils.Role.GroupItemAreaInner );
			}
		}


		/// <summary>
		/// Used to position the child elements of the current <see cref="UIElement"/>.
		/// Can be overridden when a derived class, e.g. a <see cref="ContainerUIElementBase"/> 
		/// deriving class, wishes to do more than represent it's child elements directly 
		/// using the element tree, e.g. to use the ultimate data node tree to generate 
		/// the child elements of the container.
		/// </summary>
		protected override void PositionChildElements()
		{
			Rectangle rect = this.RectInsideBorders;

			Rectangle innerRect = new Rectangle( 0, 0, 0 ,0 );

			// empty the current array list
			UIElementsCollection oldElements = this.ChildElements;
			childElementsCollection = null;

			// now add the content elements back as appropriate
			ItemAreaInnerUIElement contentElement = 
                (ItemAreaInnerUIElement)UIElement.ExtractExistingElement(oldElements, typeof(ItemAreaInnerUIElement), true);
			
			if ( null == contentElement )
				contentElement = new ItemAreaInnerUIElement( this );


			// Exclude borders and the inner margins.
			//
			innerRect = UltraExplorerBarUtility.RectMinusMargins( rect, this.Group.SettingsResolved.ItemAreaInnerMargins );

			contentElement.Rect = innerRect;
			this.ChildElements.Add( contentElement );
		}


		internal UltraExplorerBarGroup Group
		{
			get
			{
				return this.GetContext( typeof(UltraExplorerBarGroup), true ) as UltraExplorerBarGroup;
			}
		}

		internal UltraExplorerBar ExplorerBar
		{
			get
			{
				// get the group of the explorer bar
				UltraExplorerBarGroup group = this.Group;
				// This is null when the element is not in a group, or the group is not on a
				// control.
				return null == group || null == group.ExplorerBar ? null : this.ControlElement.UltraControl as UltraExplorerBar;
			}
		}
	}
}
