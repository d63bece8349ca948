using System;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win.AppStyling;
using Infragistics.Win.AppStyling.Runtime;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// The layout component for the <see cref="UltraTreeNode"/> object. This object's bounds includes the area where the <see cref="UltraTreeNode"/>'s sub nodes are displayed.
	/// </summary>
	public class TreeNodeUIElement : UIElement
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="parent">Parent element</param>
		public TreeNodeUIElement( UIElement parent ) : base( parent )
		{
		}

		internal void InitializeNode( UltraTreeNode node )
		{
			this.PrimaryContext = node;
		}

		/// <summary>
		/// The node that the element represents.
		/// </summary>
		public UltraTreeNode Node
		{
			get
			{
				return this.PrimaryContext as UltraTreeNode;
			}
		}

		/// <summary>
		/// Initializes the appearance of this element.
		/// </summary>
		/// <param name="appearance">The appearance to initialize.</param>
		/// <param name="requestedProps">The requested properties.</param>
		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			Node.ResolveAppearance( ref appearance, ref requestedProps );
		}

		/// <summary>
		/// Called to draw the backcolor.
		/// </summary>
		/// <param name="drawParams">An object containing parameters that apply to drawing elements.</param>
		protected override void DrawBackColor( ref UIElementDrawParams drawParams )
		{
			// Nothing is drawn while the node is being edited.
			if ( this.Node.IsEditing )
				return;

			// The back color is only drawn in full row select mode.
			if (this.Control is UltraTree && ((UltraTree)Control).IsInFullRowSelectMode)
				base.DrawBackColor( ref drawParams );
		}

		/// <summary>
		/// Called when an element should draw its image background.
		/// </summary>
		/// <param name="drawParams">An object containing parameters that apply to drawing elements.</param>
		protected override void DrawImageBackground( ref UIElementDrawParams drawParams )
		{
			// The image background is only drawn in full row select mode.
			if (this.Control is UltraTree && ((UltraTree)Control).IsInFullRowSelectMode)
				base.DrawImageBackground( ref drawParams );
		}

		/// <summary>
		/// Positions child elements owned by this element.
		/// </summary>
		protected override void PositionChildElements()
		{
			UIElementsCollection childElements = this.ChildElements;
			// Clearing the collection lets the existing children be reused through
			// ExtractExistingElement, and anything not added back is dropped.
			this.childElementsCollection = null;

			UltraTreeNode node = this.Node;

			int indent = 0;

			// Resolve the current node indentation. We only want to indent if this is not the
			// root level node.
			//
			indent = null != node.Control ? node.Control.IndentResolved : 0;
			// Root level nodes get no indent unless the control asks for it, and a node with no
			// control is never indented.
			if ( null == node.Control || ( node.IsRootLevelNode && !node.Control.ShouldIndentRootLevel ) )
				indent = 0;

			Rectangle rect = this.Rect;

			// For full row select mode the element is offset by the node's indentation
			// and the horizontal scroll position and its width is adjusted accordingly.
			//
			if ( null != node.Control && node.Control.IsInFullRowSelectMode )
			{
				int x = 0;
				// The offset here is computed independently of ShouldIndentRootLevel; for example,
				// with an indent of 16 at level 3, x is 32 before the scroll position is
				// subtracted.
				if ( node.Level > 1 )
					x = node.Control.IndentResolved * ( node.Level - 1 );

				// Scrolling right moves the row left, so with x at 32 and a scroll position of 40
				// the rect shifts by -8 and grows 8 wider.
				x -= ((UltraTree)node.Control).ScrollbarControl.HScrollPosition;
				
				rect.Offset( x, 0 );
				rect.Width -= x;
			}

			// The Outlook Express view style has no indent area at all, so it overrides the indent
			// resolved above.
			if ( null != node.Control && node.Control.IsViewStyleOutlookExpress )
				indent = 0;

			if ( indent > 0 )
			{
				Rectangle preNodeAreaRect = rect;
				preNodeAreaRect.Width = indent;

				rect.Width -= indent;
				rect.Offset( indent, 0 );

				// Child elements are only created when their area overlaps the parent, so rows
				// scrolled out of view get no indent, glyph or selectable children.
				if (preNodeAreaRect.IntersectsWith(this.Parent.Rect))
				{
					PreNodeAreaUIElement preAreaElem =
					    (PreNodeAreaUIElement)UIElement.ExtractExistingElement( childElements, typeof( PreNodeAreaUIElement ), true );

					if ( null == preAreaElem )
                        preAreaElem = new PreNodeAreaUIElement(this);

					preAreaElem.Rect = preNodeAreaRect;
					this.ChildElements.Add( preAreaElem );
				}
			}

                // The glyph size is resolved even when the node shows no glyph, because
                // ReserveCheckBoxSpaceResolved below still needs its width.
                Size NodeIconSize = UIElementDrawParams.GetGlyphSize(this.Node.IsStyleOptionButton ? GlyphType.OptionButton : GlyphType.CheckBox, this);

			if ( node.IsStyleCheckBox || node.IsStyleOptionButton )
			{
				Rectangle checkBoxRect = rect;
                checkBoxRect.X += 2;
				checkBoxRect.Size = NodeIconSize;

				if (checkBoxRect.IntersectsWith(this.Parent.Rect))
				{
					if ( node.IsStyleOptionButton )
					{
						NodeOptionButtonUIElement optionButtonElement = 
							(NodeOptionButtonUIElement)UIElement.ExtractExistingElement( childElements, typeof( NodeOptionButtonUIElement ), true );

						if ( null == optionButtonElement ) 
							optionButtonElement = new NodeOptionButtonUIElement( this );

						// We need to center the option button vertically.
						//
						checkBoxRect.Y = checkBoxRect.Y + ( rect.Height - checkBoxRect.Height ) / 2 + 1;
						optionButtonElement.Rect = checkBoxRect;
						optionButtonElement.CheckState = node.CheckedState;
						this.ChildElements.Add( optionButtonElement );
					}
				    else
					{
						NodeCheckBoxUIElement checkBoxElement = 
							(NodeCheckBoxUIElement)UIElement.ExtractExistingElement( childElements, typeof( NodeCheckBoxUIElement ), true );

						if ( null == checkBoxElement ) 
							checkBoxElement = new NodeCheckBoxUIElement( this );

						// We need to center the checkbox vertically.
						//
						checkBoxRect.Y = checkBoxRect.Y + ( rect.Height - checkBoxRect.Height ) / 2 + 1;
						checkBoxElement.Rect = checkBoxRect;

						// If we are in tristate, have the check box display the 3 state.
						//
						if ( this.Node.IsTriStateCheckBox ) 
							checkBoxElement.ThreeState = true;

						checkBoxElement.CheckState = node.CheckedState;
						this.ChildElements.Add( checkBoxElement );
					}
				}
			}


			// Reserving the same width plus 3 keeps text aligned whether or not a glyph is drawn;
			// the glyph itself starts 2 pixels in.
			if ( node.IsStyleCheckBox || node.ReserveCheckBoxSpaceResolved || node.IsStyleOptionButton )
			{
                // Leave room for the check box or option button glyph.
                // 
				rect.Width -= NodeIconSize.Width + 3;
				rect.X += NodeIconSize.Width + 3;
			}

			if( rect.IntersectsWith( this.Parent.Rect ) )
			{
				NodeSelectableAreaUIElement selectableElem =
					(NodeSelectableAreaUIElement)UIElement.ExtractExistingElement( childElements, typeof( NodeSelectableAreaUIElement ), true );

				if ( null == selectableElem )
					selectableElem = new NodeSelectableAreaUIElement( this );

				// A reused selectable element is re-initialized with this node on every layout so
				// it never points at an earlier node.
				selectableElem.InitializeNode( this.Node );
				selectableElem.Rect = rect;
				this.ChildElements.Add( selectableElem );
			}
		}

		/// <summary>
		/// Determines whether focus rect element should be drawn as descedant of this element or the parent element. Derrived classes should implement this property to enable the single cell focus rect element.
		/// </summary>
		protected override bool DrawsFocusRect
		{
			get
			{
				if (this.Control == null)
					return false;

				UltraTree ctl = this.Control as UltraTree;

				// This assumes the control is an UltraTree; any other non-null control throws
				// here.
				return this.Node.IsActive && ctl.IsInFullRowSelectMode;
			}
		}

		/// <summary>
		/// Called when mouse is double clicked over the element.
		/// </summary>
		/// <param name="adjustableArea"></param>
		protected override void OnDoubleClick(bool adjustableArea)
		{
			// Disabled nodes skip the node's double-click handling and get only the base
			// behaviour.
			if ( !this.Node.EnabledResolved )
			{
				base.OnDoubleClick( adjustableArea );
				return;
			}

			this.Node.ProcessDoubleClick( adjustableArea );
		}

		/// <summary>
		/// Determines if the current element is enabled.
		/// </summary>
		/// <value>
		/// <b>True</b>, if the element is enabled and cam be interacted with the user.
		/// Otherwise <b>false</b>.
		/// </value>
		public override bool Enabled
		{
			get
			{
				if (this.Node == null)
					return false;

				return this.Node.EnabledResolved;
			}
		}

		/// <summary>
		/// Determines whether to continue decendant searches that are limited to that type.
		/// </summary>
		/// <param name="type"><see cref="Type"/></param>
		/// <param name="contexts"><see cref="Object"/> array</param>
		/// <returns>
		/// <b>True</b> to continue to search this element otherwise returns <b>false</b>.
		/// </returns>
		protected override bool ContinueDescendantSearch( Type type, object [] contexts )
		{
			if (contexts == null)
				return true;

			for (int i = 0; i < contexts.Length; i++)
			{
				// Allows looking up the element(s) of a specific node.
				//
				if (contexts[i] is UltraTreeNode)
					return this.Node == (UltraTreeNode)contexts[i];
			}

			return true;
		}

		/// <summary>
		/// Determines whether element is visible for accessibility purposes.
		/// </summary>
		public override bool IsAccessibleElement
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Returns the associated accessibility object.
		/// </summary>
		public override AccessibleObject AccessibilityInstance
		{
			get
			{
				return this.Node.AccessibilityObject;
			}
		}

        /// <summary>
        /// Returns the associated <see cref="UIRole"/>
        /// </summary>
        public override UIRole UIRole
        {
            get
            {
                UltraTree tree = this.Control as UltraTree;
                UltraTreeRole role = tree != null ? tree.ComponentRole as UltraTreeRole : null;

                if (role == null)
                    return null;

                // Without an UltraTree role there is no styling role, and the method returns null.
                return role.GetRole(UltraTreeRoleInfo.ToInteger(UltraTreeApplicationStylingRole.TreeNode));
            }
        }
	}
}
