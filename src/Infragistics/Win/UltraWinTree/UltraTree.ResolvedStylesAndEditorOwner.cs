/*
 * Resolves the tree's settings for expansion indicators, scrolling and tooltips from three layered
 * sources. An explicitly set control property comes first; failing that, a default is picked by
 * the resolved display style (Standard or WindowsVista); that default is then passed to the
 * component role's application-styling lookup, which may override it. Two timers drive animations:
 * one fades the expansion indicators toward a target alpha, and one steps the horizontal scroll
 * position toward a target. Bring-into-view requests made during an update are stored and replayed
 * by EndUpdate. The nested UltraTreeEditorOwner maps nodes, or a tooltip standing for the node
 * whose tip is showing, to the embeddable editor contract so an editor can draw and edit node
 * text.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Configuration;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Threading;

using System.Windows.Forms.VisualStyles;

using Infragistics;
using Infragistics.Win.UltraWinTree.Design;
using Infragistics.Win;
using Infragistics.Shared;
using System.Security.Permissions;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// The UltraTree is a Windows Forms control that provides hierarchical viewing of objects in a tree-like structure.
	/// </summary>
	public partial class UltraTree : UltraControlBase, IUltraLicensedComponent, ISelectionManager, System.ComponentModel.ISupportInitialize, IScrollableControl, ISilentTextBoxOwner, IImageListProvider, ITreeDesignInfo, IPersistComponentSettings, IValidatorClient
	{
	

		#region Properties associated with the control's application styles

		#region Backing Fields

		internal static readonly System.Drawing.Color defaultNodeConnectorColor = System.Drawing.SystemColors.ControlDark;
		internal static readonly NodeConnectorStyle defaultNodeConnectorStyle = NodeConnectorStyle.Dotted;
		internal static readonly System.Drawing.Color defaultExpansionIndicatorColor = System.Drawing.Color.Empty;
		internal static readonly System.Drawing.Color defaultBorderColor = System.Drawing.SystemColors.WindowFrame;
		internal static readonly System.Drawing.Color defaultImageTransparentColor = System.Drawing.Color.Transparent;
		private static int nextHandle = 0;
		internal static object dummyListObject = new object( );
		/// <summary>
		/// (-1, -1) is a sentinel rather than a drawable size: ExpansionIndicatorSizeResolved
		/// ignores styling and returns the Standard size when the chosen default equals it.
		/// </summary>
		internal static readonly System.Drawing.Size defaultExpansionIndicatorSize = new System.Drawing.Size( -1, -1 );
		/// <summary>
		/// The Standard style's 9 by 9 default is also the fallback whenever no usable size
		/// resolves; WindowsVista uses 11 wide by 16 high.
		/// </summary>
		internal static readonly System.Drawing.Size defaultExpansionIndicatorSizeStandard = new System.Drawing.Size( 9, 9 );
		private static readonly System.Drawing.Size defaultExpansionIndicatorSizeWindowsVista = new System.Drawing.Size( 11, 16 );

		#endregion Backing Fields

		#region ExpansionIndicatorImageCollapsedResolved

		/// <summary>
		/// An assigned ExpansionIndicatorImageCollapsed becomes the default. Otherwise Standard
		/// style has no image (null) and WindowsVista uses its cached bitmap. A styling value that
		/// is an Image then overrides that default.
		/// </summary>
		internal System.Drawing.Image ExpansionIndicatorImageCollapsedResolved
		{
			get
			{
				System.Drawing.Image defaultImage;

				if ( null != this.ExpansionIndicatorImageCollapsed )
					defaultImage = this.ExpansionIndicatorImageCollapsed;

				else
				{
					switch ( this.DisplayStyleResolved )
					{
						case UltraTreeDisplayStyle.Standard:
							defaultImage = null;
							break;
						case UltraTreeDisplayStyle.WindowsVista:
							defaultImage = this.GetCachedBitmap( CachedBitmapIndex.WindowsVistaExpansionIndicatorCollapsed );
							break;
						default:
							goto case UltraTreeDisplayStyle.Standard;
					}
				}

				// The default is handed to GetPropertyValue so a styling lookup with nothing set
				// can return it. Only an Image result is taken; any other type or null falls
				// through to defaultImage.
				object propVal = ( ( UltraTreeRole )this.ComponentRole ).GetPropertyValue( UltraTreeApplicationStylingCustomProperty.ExpansionIndicatorImageCollapsed, defaultImage );

				if ( propVal is System.Drawing.Image )
					return ( System.Drawing.Image )propVal;

				// This returns null only when defaultImage is null too, so the result is always
				// either the styled image or the default.
				if ( null == propVal && null == defaultImage )
					return null;

				return defaultImage;

			}
		}

		#endregion ExpansionIndicatorImageCollapsedResolved
		
		#region ExpansionIndicatorImageExpandedResolved

		/// <summary>
		/// Resolved exactly like the collapsed image, using the expanded property, cached bitmap
		/// and styling key.
		/// </summary>
		internal System.Drawing.Image ExpansionIndicatorImageExpandedResolved
		{
			get
			{
				System.Drawing.Image defaultImage;

				if ( null != this.ExpansionIndicatorImageExpanded )
					defaultImage = this.ExpansionIndicatorImageExpanded;

				else
				{
					switch ( this.DisplayStyleResolved )
					{
						case UltraTreeDisplayStyle.Standard:
							defaultImage = null;
							break;
						case UltraTreeDisplayStyle.WindowsVista:
							defaultImage = this.GetCachedBitmap( CachedBitmapIndex.WindowsVistaExpansionIndicatorExpanded );
							break;
						default:
							goto case UltraTreeDisplayStyle.Standard;
					}
				}

				object propVal = ( ( UltraTreeRole )this.ComponentRole ).GetPropertyValue( UltraTreeApplicationStylingCustomProperty.ExpansionIndicatorImageExpanded, defaultImage );

				if ( propVal is System.Drawing.Image )
					return ( System.Drawing.Image )propVal;

				if ( null == propVal && null == defaultImage )
					return null;

				return defaultImage;

			}
		}

		#endregion ExpansionIndicatorImageExpandedResolved
		
		#region ExpansionIndicatorImageCollapsedHotTrackedResolved

		/// <summary>
		/// Unlike the plain images, when neither styling nor the default yields an image this falls
		/// back to ExpansionIndicatorImageCollapsedResolved. A Standard tree with no hot-tracked
		/// image therefore still draws the ordinary collapsed image, or none.
		/// </summary>
		internal System.Drawing.Image ExpansionIndicatorImageCollapsedHotTrackedResolved
		{
			get
			{
				System.Drawing.Image defaultImage;

				if ( null != this.ExpansionIndicatorImageCollapsedHotTracked )
					defaultImage = this.ExpansionIndicatorImageCollapsedHotTracked;

				else
				{
					switch ( this.DisplayStyleResolved )
					{
						case UltraTreeDisplayStyle.Standard:
							defaultImage = null;
							break;
						case UltraTreeDisplayStyle.WindowsVista:
							defaultImage = this.GetCachedBitmap( CachedBitmapIndex.WindowsVistaExpansionIndicatorCollapsedHotTracked );
							break;
						default:
							goto case UltraTreeDisplayStyle.Standard;
					}
				}

				object propVal = ( ( UltraTreeRole )this.ComponentRole ).GetPropertyValue( UltraTreeApplicationStylingCustomProperty.ExpansionIndicatorImageCollapsedHotTracked, defaultImage );

				if ( propVal is System.Drawing.Image )
					return ( System.Drawing.Image )propVal;

				// With both values null the non-hot-tracked collapsed image is used, so hot
				// tracking never blanks out an indicator that otherwise has an image.
				if ( null == propVal && null == defaultImage )
					return this.ExpansionIndicatorImageCollapsedResolved;

				return defaultImage;
			}
		}

		#endregion ExpansionIndicatorImageCollapsedHotTrackedResolved
		
		#region ExpansionIndicatorImageExpandedHotTrackedResolved

		/// <summary>
		/// Mirrors the collapsed hot-tracked resolution, falling back to
		/// ExpansionIndicatorImageExpandedResolved when nothing else resolves.
		/// </summary>
		internal System.Drawing.Image ExpansionIndicatorImageExpandedHotTrackedResolved
		{
			get
			{
				System.Drawing.Image defaultImage;

				if ( null != this.ExpansionIndicatorImageExpandedHotTracked )
					defaultImage = this.ExpansionIndicatorImageExpandedHotTracked;

				else
				{
					switch ( this.DisplayStyleResolved )
					{
						case UltraTreeDisplayStyle.Standard:
							defaultImage = null;
							break;
						case UltraTreeDisplayStyle.WindowsVista:
							defaultImage = this.GetCachedBitmap( CachedBitmapIndex.WindowsVistaExpansionIndicatorExpandedHotTracked );
							break;
						default:
							goto case UltraTreeDisplayStyle.Standard;
					}
				}

				object propVal = ( ( UltraTreeRole )this.ComponentRole ).GetPropertyValue( UltraTreeApplicationStylingCustomProperty.ExpansionIndicatorImageExpandedHotTracked, defaultImage );
			
				if ( propVal is System.Drawing.Image )
					return ( System.Drawing.Image )propVal;

				if ( null == propVal && null == defaultImage )
					return this.ExpansionIndicatorImageExpandedResolved;

				return defaultImage;

			}
		}

		#endregion ExpansionIndicatorImageExpandedHotTrackedResolved

		#region ExpansionIndicatorPaddingResolved

		/// <summary>
		/// The padding property counts only when ShouldSerializeExpansionIndicatorPadding reports
		/// it as set. Otherwise Standard defaults to 5 and WindowsVista to 4. A styling int other
		/// than -1 wins; a non-int or -1 result yields 5 whatever the display style. Example:
		/// WindowsVista with the property unset and styling returning the passed default gives 4,
		/// but a styled -1 gives 5.
		/// </summary>
		private int ExpansionIndicatorPaddingResolved
		{
			get
			{
				int defaultPadding;

				if ( this.ShouldSerializeExpansionIndicatorPadding( ) )
					defaultPadding = this.ExpansionIndicatorPadding;

				else
				{
					switch ( this.DisplayStyleResolved )
					{
						case UltraTreeDisplayStyle.Standard:
							defaultPadding = 5;
							break;
						case UltraTreeDisplayStyle.WindowsVista:
							defaultPadding = 4;
							break;
						default:
							goto case UltraTreeDisplayStyle.Standard;
					}
				}

				object propVal = ( ( UltraTreeRole )this.ComponentRole ).GetPropertyValue( UltraTreeApplicationStylingCustomProperty.ExpansionIndicatorPadding, defaultPadding );

				if ( propVal is int )
				{
					defaultPadding = ( int )propVal;

					if ( -1 != defaultPadding )
						return defaultPadding;
				}

				return 5;

			}
		}

		#endregion ExpansionIndicatorPaddingResolved

		#region ExpansionIndicatorSizeResolved

		/// <summary>
		/// The size comes from the set property or the per-style default, and a styled Size then
		/// overrides it one dimension at a time, with -1 meaning "keep the default dimension".
		/// Example: WindowsVista with no explicit size has a default of 11 by 16; a styled (-1, 20)
		/// resolves to 11 by 20.
		/// </summary>
		internal System.Drawing.Size ExpansionIndicatorSizeResolved
		{
			get
			{
				System.Drawing.Size defaultIndicatorSize;

				if ( this.ShouldSerializeExpansionIndicatorSize( ) )
					defaultIndicatorSize = this.ExpansionIndicatorSize;

				else
				{
					switch ( this.DisplayStyleResolved )
					{
						case UltraTreeDisplayStyle.Standard:
							defaultIndicatorSize = UltraTree.defaultExpansionIndicatorSizeStandard;
							break;
						case UltraTreeDisplayStyle.WindowsVista:
							defaultIndicatorSize = defaultExpansionIndicatorSizeWindowsVista;
							break;
						default:
							goto case UltraTreeDisplayStyle.Standard;
					}
				}

				object propVal = ( ( UltraTreeRole )this.ComponentRole ).GetPropertyValue( UltraTreeApplicationStylingCustomProperty.ExpansionIndicatorSize, defaultIndicatorSize );

				if ( propVal is System.Drawing.Size )
				{
					System.Drawing.Size propSize = ( System.Drawing.Size )propVal;

					// When the chosen default is the (-1, -1) sentinel, the styled value is
					// ignored and execution drops to the 9 by 9 fallback.
					if ( defaultIndicatorSize != UltraTree.defaultExpansionIndicatorSize )
					{
						int propWidth = propSize.Width;
						int propHeight = propSize.Height;

						if ( -1 == propWidth )
							propWidth = defaultIndicatorSize.Width;

						if ( -1 == propHeight )
							propHeight = defaultIndicatorSize.Height;

						return new Size( propWidth, propHeight );
					}
				}

				// Reached when the styling value is not a Size or the default is the sentinel.
				return UltraTree.defaultExpansionIndicatorSizeStandard;
			}
		}

		#endregion ExpansionIndicatorSizeResolved
		
		#region HideExpansionIndicatorsResolved

		/// <summary>
		/// An explicit value is kept only if it is one of the four listed options. Any other value
		/// picks a style default: Never for Standard and OnLostFocusAndNotMouseOver for
		/// WindowsVista. The styling result is accepted only if it is also one of those four
		/// options; otherwise Never is returned.
		/// </summary>
		private HideExpansionIndicators HideExpansionIndicatorsResolved
		{
			get
			{
				HideExpansionIndicators defaultHideOption;

				switch ( this.HideExpansionIndicators )
				{
					case HideExpansionIndicators.Never:
					case HideExpansionIndicators.OnLostFocus:
					case HideExpansionIndicators.OnMouseLeave:
					case HideExpansionIndicators.OnLostFocusAndNotMouseOver:
						defaultHideOption = this.HideExpansionIndicators;
						break;
					default:
						switch ( this.DisplayStyleResolved )
						{
							case UltraTreeDisplayStyle.Standard:
								defaultHideOption = HideExpansionIndicators.Never;
								break;
							case UltraTreeDisplayStyle.WindowsVista:
								defaultHideOption = HideExpansionIndicators.OnLostFocusAndNotMouseOver;
								break;
							default:
								goto case UltraTreeDisplayStyle.Standard;
						}
						break;
				}

				object propVal = ( ( UltraTreeRole )this.ComponentRole ).GetPropertyValue( UltraTreeApplicationStylingCustomProperty.HideExpansionIndicators, defaultHideOption );

				if ( propVal is HideExpansionIndicators )
				{
					defaultHideOption = ( HideExpansionIndicators )propVal;

					switch ( defaultHideOption )
					{
						case HideExpansionIndicators.Never:
						case HideExpansionIndicators.OnLostFocus:
						case HideExpansionIndicators.OnMouseLeave:
						case HideExpansionIndicators.OnLostFocusAndNotMouseOver:
							return defaultHideOption;
					}
				}

				return HideExpansionIndicators.Never;
			}
		}

		#endregion HideExpansionIndicatorsResolved

		#region IsMouseOverControl
		/// <summary>
		/// The setter calls RefreshExpansionIndicators only when the value actually changes, so
		/// repeated mouse notifications with the same state cause no extra refresh.
		/// </summary>
		private bool IsMouseOverControl
		{
			get
			{
				return this.isMouseOverControl;
			}
			set
			{
				if ( this.isMouseOverControl != value )
				{
					this.isMouseOverControl = value;

					this.RefreshExpansionIndicators( );
				}
			}
		}
		#endregion IsMouseOverControl
		

		#region IsTooTipElement

		/// <summary>
		/// Decides which element types count as tooltip elements. Standard uses the node text
		/// element and WindowsVista the node selectable-area element; embeddable editor elements
		/// count under both, and any other style behaves as Standard.
		/// </summary>
		private bool IsTooTipElement(UIElement element)
		{
			switch ( this.DisplayStyleResolved )
			{
				case UltraTreeDisplayStyle.Standard:
					return element is NodeTextUIElement ||
						element is EmbeddableUIElementBase;

				case UltraTreeDisplayStyle.WindowsVista:
					return element is NodeSelectableAreaUIElement ||
						element is EmbeddableUIElementBase;

				default:
					goto case UltraTreeDisplayStyle.Standard;
			}
		}

		#endregion // IsTooTipElement

		#region ScrollableResolved

        /// <summary>
        /// Explicit Scrollable values pass through unchanged. For Default, Standard style gives
        /// ShowIfNeeded. WindowsVista gives ShowVerticalIfNeeded for the Standard view style and
        /// ShowIfNeeded for OutlookExpress, Grid and FreeForm.
        /// </summary>
        private Scrollbar ScrollableResolved 
        { 
            get 
            {
				switch (this.Scrollable)
				{
					case Scrollbar.Show:
					case Scrollbar.Hide:
					case Scrollbar.ShowIfNeeded:
					case Scrollbar.ShowVertical:
					case Scrollbar.ShowVerticalIfNeeded:
						return this.Scrollable;
					case Scrollbar.Default:
						switch ( this.DisplayStyleResolved )
						{
							case UltraTreeDisplayStyle.Default:
								break;
							case UltraTreeDisplayStyle.WindowsVista:
								switch (this.ViewStyleResolved)
								{
									case ViewStyle.OutlookExpress:
									case ViewStyle.Grid:
									case ViewStyle.FreeForm:
										return Scrollbar.ShowIfNeeded;
									case ViewStyle.Standard:
										return Scrollbar.ShowVerticalIfNeeded;
								}
								// Any other view style, a Default display style and any unlisted
								// Scrollable value all reach the ShowIfNeeded fallback at the end.
								break;
							case UltraTreeDisplayStyle.Standard:
								return Scrollbar.ShowIfNeeded;
						}
						break;

				}
				return Scrollbar.ShowIfNeeded;
			}
        }

		#endregion ScrollableResolved

        #region ScrollBoundsResolved

        /// <summary>
        /// A non-default ScrollBounds wins. Otherwise Standard, and any unlisted style, scrolls to
        /// the last item, while WindowsVista scrolls to fill.
        /// </summary>
        internal ScrollBounds ScrollBoundsResolved
        {
            get
            {
                if (this.ScrollBounds != ScrollBounds.Default)
                    return this.ScrollBounds;

                switch (this.DisplayStyleResolved)
                {
                    case UltraTreeDisplayStyle.Standard:
                        {
                            return ScrollBounds.ScrollToLastItem;
                        }
                    case UltraTreeDisplayStyle.WindowsVista:
                        {
                            return ScrollBounds.ScrollToFill;
                        }
                    default: goto case UltraTreeDisplayStyle.Standard;

                }
            }
        }

        #endregion //ScrollBoundsResolved
		#endregion Properties associated with the control's application styles

		#region Event Handlers

		#region expansionIndicatorAnimationTimer_Tick
		/// <summary>
		/// Each tick moves expansionIndicatorAlpha toward expansionIndicatorAlphaTarget: down by
		/// UltraTree.autoDragScrollThreshold when above the target, up by 60 otherwise. The value
		/// is clamped to 0..255 and the indicators are invalidated on every tick. The timer stops
		/// only when alpha equals the target exactly, so the clamp is what lets a target of 255 be
		/// reached. Example: rising from 0 to 255 gives 60, 120, 180, 240, then 300 clamped to 255,
		/// and the timer stops.
		/// </summary>
		private void expansionIndicatorAnimationTimer_Tick( object sender, System.EventArgs e )
		{
			if ( this.expansionIndicatorAlpha > this.expansionIndicatorAlphaTarget )
				this.expansionIndicatorAlpha -= UltraTree.autoDragScrollThreshold;
			else
				this.expansionIndicatorAlpha += 60;

			this.expansionIndicatorAlpha = Math.Min( Math.Max( this.expansionIndicatorAlpha, ( short )0 ), ( short )255 );

			this.InvalidateExpansionIndicators( );

			if ( this.expansionIndicatorAlpha == this.expansionIndicatorAlphaTarget )
				this.StopExpansionIndicatorAlphaAnimationTimer( );

		}
		#endregion expansionIndicatorAnimationTimer_Tick

		#endregion Event Handlers

		#region Region_ScrollAnimation
		#region Event Handlers

		#region horizontalScrollAnimationTimer_Tick
		/// <summary>
		/// Steps the horizontal scroll position toward horizontalScrollPositionTarget by at most 6
		/// units per tick; int.MinValue marks "no target" and stops the timer at once. Example: at
		/// 100 with target 115, successive ticks reach 106, 112 and then 115 (a final step of 3),
		/// where the timer stops.
		/// </summary>
		private void horizontalScrollAnimationTimer_Tick( object sender, System.EventArgs e )
		{
			if ( int.MinValue == this.horizontalScrollPositionTarget )
			{
				this.StopHorizontalScrollAnimationTimer( );
				return;
			}

			int diff = this.horizontalScrollPositionTarget - this.scrollbarControl.HScrollPosition; 

			if ( 0 == diff )
			{
				this.StopHorizontalScrollAnimationTimer( );
				return;
			}

			// step carries only the direction, -1 or 1. Capping the magnitude at the remaining
			// distance makes the last step land exactly on the target.
			int step = diff < 0 ? -1 : 1;
			// using 6 now instead of 10 since 10 was too fast for non-extra
			// small trees
			//
			int delta = Math.Min( 6, Math.Abs( diff ) ) * step;

			int newHScrollPos = this.ScrollbarControl.HScrollPosition + delta;
			if ( step < 0 )
			{
				// update the target if
				// if the new position passed the target
				//
				if ( newHScrollPos < this.horizontalScrollPositionTarget )
					this.horizontalScrollPositionTarget = newHScrollPos;

				// only set the horizontal scroll position if it's within range
				//
				newHScrollPos = Math.Max( this.ScrollbarControl.HorizontalScroll.Minimum, newHScrollPos );
			}
			else
			{
				// update the target if
				// if the new position passed the target
				//
				if ( newHScrollPos > this.horizontalScrollPositionTarget )
					this.horizontalScrollPositionTarget = newHScrollPos;

				// only set the horizontal scroll position if it's within range
				//
				newHScrollPos = Math.Min( this.ScrollbarControl.HorizontalScroll.Maximum, newHScrollPos );
			}

			// Reading HScrollPosition back after this assignment is what detects a position the
			// scrollbar clamped or refused, which ends the animation instead of letting it tick
			// on.
			this.scrollbarControl.HScrollPosition = newHScrollPos;

			// stop the timer when
			// 1. completed the scrolling to the target
			// 2. the scroll position could not be set to the new position
			//
			if ( this.horizontalScrollPositionTarget == this.scrollbarControl.HScrollPosition || this.scrollbarControl.HScrollPosition != newHScrollPos )
				this.StopHorizontalScrollAnimationTimer( );
		}
		#endregion horizontalScrollAnimationTimer_Tick

		#endregion Event Handlers
		#region HorizontalScrollAnimationTimer
		/// <summary>
		/// Created on first access with a 30 ms interval, and the tick handler is attached only
		/// then, so later accesses reuse one timer with one handler.
		/// </summary>
		private System.Windows.Forms.Timer HorizontalScrollAnimationTimer
		{
			get
			{
				if ( null == this.horizontalScrollAnimationTimer )
				{
					this.horizontalScrollAnimationTimer = Utilities.CreateTimer();
					this.horizontalScrollAnimationTimer.Interval = 30;
					this.horizontalScrollAnimationTimer.Tick += new System.EventHandler( this.horizontalScrollAnimationTimer_Tick );
				}

				return this.horizontalScrollAnimationTimer;
			}
		}
		#endregion HorizontalScrollAnimationTimer
		#endregion Region_ScrollAnimation

		#region Overrides

		#region SupportsFormattedLinkEditor

		/// <summary>
		/// Returns true to indicate that this element supports showing the formatted link editor. [read-only]
		/// </summary>
		protected override bool SupportsFormattedLinkEditor
		{
			get { return true; }
		}
		#endregion //SupportsFormattedLinkEditor

		#endregion //Overrides

		#region IValidatorClient Members

		bool IValidatorClient.IsValidatorSupported
		{
			get { return true; }
		}

		#endregion

		#region BorderStyleNodeVersion

		internal int BorderStyleNodeVersion
		{
			get
			{
				return this.borderStyleNodeVersion;
			}
		}

		/// <summary>
		/// Bumps the version so code comparing against an earlier value sees a change. Under
		/// unchecked arithmetic an increment past int.MaxValue wraps negative, and Math.Max then
		/// resets it to 0, keeping the version non-negative.
		/// </summary>
		internal void DirtyBorderStyleNodeVersion()
		{
			this.borderStyleNodeVersion++;

			this.borderStyleNodeVersion = Math.Max(this.borderStyleNodeVersion, 0);
		}
		#endregion //BorderStyleNodeVersion

        #region ProcessKeyMessage

        /// <summary>
        /// Dispatches to exactly one handler with the precedence KeyDown, then KeyPress, then
        /// KeyUp, even when the flags combine several messages. keyMessageType holds the message
        /// type while the handler runs and is reset to None in the finally block, even if the
        /// handler throws. eventArgs is cast with as, so arguments of the wrong type reach the
        /// handler as null.
        /// </summary>
        internal void ProcessKeyMessage(KeyMessageType keyMessageType, System.EventArgs eventArgs)
        {
            bool keyDownOccurred = (keyMessageType & KeyMessageType.KeyDown) == KeyMessageType.KeyDown;
            bool keyPressOccurred = (keyMessageType & KeyMessageType.KeyPress) == KeyMessageType.KeyPress;
            bool keyUpOccurred = (keyMessageType & KeyMessageType.KeyUp) == KeyMessageType.KeyUp;

            try
            {
                this.keyMessageType = keyMessageType;

                // KeyDown
                if (keyDownOccurred)
                    this.OnKeyDown(eventArgs as KeyEventArgs);
                else
                {
                    // KeyPress, which can be part of a message combo with other key messages
                    if (keyPressOccurred)
                        this.OnKeyPress(eventArgs as KeyPressEventArgs);
                    else
                    {
                        // KeyUp
                        if (keyUpOccurred)
                            this.OnKeyUp(eventArgs as KeyEventArgs);
                    }
                }
            }
            finally
            {
                this.keyMessageType = KeyMessageType.None;
            }
        }

        #endregion ProcessKeyMessage

		#region EndUpdate

		/// <summary>
		/// Enables painting and recalculates scroll extent. A Boolean argument additionally invalidates the client and non-client scroll area if set to true. When updating is complete, you can call EndUpdate to enable painting and display the updating result
		/// </summary>
		/// <param name="invalidate">Indicates if the client and non-client scroll area needs to be invalidated after EndUpdate</param>
		public override void EndUpdate( bool invalidate )
		{
			// The visible-nodes layout and scroll size are marked dirty and reinitialized before
			// the base EndUpdate runs, so they reflect changes made while updating.
			VisibleNodesManager vnm = this.VisibleNodesManager;

			vnm.IsDirty = true;
			vnm.IsScrollSizeDirty = true;
			vnm.Reinitialize( );

			base.EndUpdate(invalidate);

			// The horizontal scroll range is recalculated only when invalidation was requested.
			if ( invalidate )
				this.ScrollbarControl.RecalcHScroll( );

			// A bring-into-view requested during the update is replayed only if its node is not
			// disposed and still belongs to this tree. The pending info is cleared only after a
			// replay; otherwise it stays stored.
			if ( null != this.pendingBringIntoViewInfo
				&& ! this.pendingBringIntoViewInfo.Node.Disposed
				&& this.pendingBringIntoViewInfo.Node.Control == this )
			{
				this.pendingBringIntoViewInfo.Node.BringIntoViewHelper( this.pendingBringIntoViewInfo.IncludeChildNodes, this.pendingBringIntoViewInfo.IncludeHorizontal, 
					this.pendingBringIntoViewInfo.IncludeVertical, this.pendingBringIntoViewInfo.LeftOnly );
				
				this.ClearPendingBringIntoViewInfo( );
			}
		}
		#endregion EndUpdate

		#region Refresh

		/// <summary>
		/// Returns when painting is disabled, includes its child controls in the refresh, and forces the control to invalidate and immediately repaint itself and any child controls
		/// </summary>
		public override void Refresh()
		{
			// While IsUpdating is true the refresh is skipped entirely.
			if ( false == this.IsUpdating )
				base.Refresh();
		}

		#endregion Refresh

		#region GetAllNodesCollections

		/// <summary>
		/// Collects the root Nodes and every child collection reachable from it, depth-first with
		/// parents before children.
		/// </summary>
		internal ArrayList GetAllNodesCollections( bool includeCollapsed )
		{
			ArrayList list = new ArrayList();

			UltraTree.GetAllNodesCollections( ref list, this.Nodes, includeCollapsed );

			return list;
		}

		/// <summary>
		/// A null or empty collection is neither added nor descended into. A child collection is
		/// visited only when its node HasVisibleNodes and is expanded, or when includeCollapsed is
		/// true. A null list is replaced by a new one, which the ref parameter passes back.
		/// </summary>
		internal static void GetAllNodesCollections(ref ArrayList list, TreeNodesCollection startingCollection, bool includeCollapsed)
		{
			if (list == null)
				list = new ArrayList();

			if (startingCollection == null || startingCollection.Count == 0)
				return;

			list.Add(startingCollection);

			foreach( UltraTreeNode dataNode in startingCollection )
			{
				if ( dataNode.HasVisibleNodes && ( dataNode.Expanded || includeCollapsed ) )
					UltraTree.GetAllNodesCollections( ref list, dataNode.Nodes, includeCollapsed);
			}
		}
		#endregion GetAllNodesCollections

		#region PendingBringIntoViewInfo

		internal void ClearPendingBringIntoViewInfo( )
		{
			this.pendingBringIntoViewInfo = null;
		}

		/// <summary>
		/// Replaces any earlier request, so only the latest bring-into-view survives until
		/// EndUpdate replays it.
		/// </summary>
		internal void SetPendingBringIntoViewInfo( UltraTreeNode node, bool includeChildNodes, bool includeHorizontal, bool includeVertical, bool leftOnly )
		{
			this.pendingBringIntoViewInfo = new UltraTreeNode.BringIntoViewInfo( node, includeChildNodes, includeHorizontal, includeVertical, leftOnly );
		}

		#endregion // PendingBringIntoViewInfo

		/// <summary>
		/// Created lazily with an initial capacity equal to the visible node count at creation
		/// time; it gathers indicator elements while the fade animation runs.
		/// </summary>
		private System.Collections.Generic.List<ExpansionIndicatorUIElement> ExpansionIndicatorUIElementList
		{
			get
			{
				if ( null == this.expansionIndicatorUIElementList )
					this.expansionIndicatorUIElementList = new System.Collections.Generic.List<ExpansionIndicatorUIElement>( this.VisibleNodesArray.Count );

				return this.expansionIndicatorUIElementList;
			}
		}

		/// <summary>
		/// True only when the fade timer exists and is enabled.
		/// </summary>
		internal bool IsAnimatingExpansionIndicators
		{
			get
			{
				return null != this.expansionIndicatorAnimationTimer && this.expansionIndicatorAnimationTimer.Enabled;
			}
		}

		/// <summary>
		/// Elements are added only while the fade animation is running; at any other time the call
		/// does nothing.
		/// </summary>
		internal void AddExpansionIndicatorToAnimationListIfNeeded( ExpansionIndicatorUIElement expansionIndicatorElement )
		{
			if ( this.IsAnimatingExpansionIndicators )
				this.ExpansionIndicatorUIElementList.Add( expansionIndicatorElement );
		}

		/// <summary>
		/// Each field holds its own new object, so these keys differ only by reference identity and
		/// carry no data.
		/// </summary>
		private static readonly object EVENT_AFTERACTIVATE = new object();
		private static readonly object EVENT_AFTERCHECK = new object();
		private static readonly object EVENT_AFTERCOLLAPSE = new object();
		private static readonly object EVENT_AFTEREXPAND = new object();
		private static readonly object EVENT_AFTERLABELEDIT = new object();
		private static readonly object EVENT_AFTERSELECT = new object();
		private static readonly object EVENT_BEFOREACTIVATE = new object();
		private static readonly object EVENT_AFTERDELETE = new object();
		private static readonly object EVENT_BEFOREDELETE = new object();
		private static readonly object EVENT_BEFORECHECK = new object();
		private static readonly object EVENT_BEFORECOLLAPSE = new object();
		private static readonly object EVENT_BEFORELABELEDIT = new object();
		private static readonly object EVENT_BEFOREEXPAND = new object();
		private static readonly object EVENT_BEFORESELECT = new object();
		private static readonly object EVENT_SELECTIONDRAGSTART = new object();
		private static readonly object EVENT_VALIDATELABELEDIT = new object();

		private static readonly object EVENT_SCROLL = new object();

		// Cut, Copy and Paste events.
		//
		private static readonly object EVENT_BEFORECUT = new object();
		private static readonly object EVENT_BEFORECOPY = new object();
		private static readonly object EVENT_BEFOREPASTE = new object();
		private static readonly object EVENT_AFTERCUT = new object();
		private static readonly object EVENT_AFTERCOPY = new object();
		private static readonly object EVENT_AFTERPASTE = new object();
		private static readonly object EVENT_PASTEERROR = new object();

		// Events to notify when the node item is getting resized and when the sort changes.
		//
		private static readonly object EVENT_AFTERNODELAYOUTITEMRESIZE = new object( );
		private static readonly object EVENT_AFTERSORTCHANGE = new object( );
		private static readonly object EVENT_BEFORENODELAYOUTITEMRESIZE = new object( );
		private static readonly object EVENT_BEFORESORTCHANGE = new object( );

		// DataSource events.
		//
		private static readonly object EVENT_INITIALIZEDATANODE = new object( );
		private static readonly object EVENT_BEFORENODESCOLLECTIONPOPULATED = new object( );
		private static readonly object EVENT_AFTERNODESCOLLECTIONPOPULATED = new object( );
		private static readonly object EVENT_COLUMNSETGENERATED = new object( );
		private static readonly object EVENT_BEFOREDATASOURCECHANGED = new object( );
		private static readonly object EVENT_BEFORECOLUMNMOVED = new object( );
		private static readonly object EVENT_AFTERCOLUMNMOVED = new object( );

		private static readonly object EVENT_BEFORENODELAYOUTITEMSPANRESIZE = new object( );
		private static readonly object EVENT_AFTERNODELAYOUTITEMSPANRESIZE = new object( );

		#region Added cell input events

		private static readonly object EVENT_BEFORECELLACTIVATE				= new object();
		private static readonly object EVENT_BEFORECELLDEACTIVATE			= new object();
		private static readonly object EVENT_AFTERCELLACTIVATE				= new object();
		private static readonly object EVENT_BEFORECELLENTEREDITMODE		= new object();
		private static readonly object EVENT_BEFORECELLEXITEDITMODE			= new object();
		private static readonly object EVENT_AFTERCELLENTEREDITMODE		    = new object();
		private static readonly object EVENT_AFTERCELLEXITEDITMODE			= new object();
		private static readonly object EVENT_CELLVALUECHANGED				= new object();
		private static readonly object EVENT_DATAERROR						= new object();
		private static readonly object EVENT_CELLVALIDATIONERROR			= new object();

		#endregion // Added cell input events

		// UpdateMode support
		private static readonly object EVENT_BEFORENODECANCELUPDATE = new object();
		private static readonly object EVENT_AFTERNODECANCELUPDATE = new object();
		private static readonly object EVENT_BEFORENODEUPDATE = new object();
		private static readonly object EVENT_AFTERNODEUPDATE = new object();

		#region UltraTreeEditorOwner

		internal partial class UltraTreeEditorOwner : EmbeddableEditorOwnerBase
		{
			/// <summary>
			/// Back-reference to the tree whose nodes this owner serves; node lookups, active-node
			/// checks and edit calls all go through it.
			/// </summary>
			private UltraTree tree;

			internal UltraTreeEditorOwner( UltraTree tree )
			{
				this.tree = tree;
			}

			/// <summary>
			/// Maps an owner context to a node: a node passes through, a ToolTip stands for the
			/// tree's showingTipForNode, and anything else gives null, which callers treat as "no
			/// node".
			/// </summary>
			private UltraTreeNode GetNode( object ownerContext )
			{
				if ( ownerContext is UltraTreeNode )
					return ownerContext as UltraTreeNode;

				if ( ownerContext is ToolTip )
					return this.tree.showingTipForNode;

				return null;
			}

			/// <summary>
			/// This uses a direct cast rather than GetNode, so a ToolTip context falls to the base
			/// implementation. A node draws as active only when it is the tree's ActiveNode.
			/// </summary>
			public override DefaultableBoolean DrawAsActive( object ownerContext )
			{
				UltraTreeNode node = ownerContext as UltraTreeNode;

				if ( null != node )
				{
					if ( node == this.tree.ActiveNode )
						return DefaultableBoolean.True;

					return DefaultableBoolean.False;
				}

				return base.DrawAsActive( ownerContext );
			}

			public override System.Windows.Forms.Control GetControl( object ownerContext )
			{
				return this.tree;
			}

			/// <summary>
			/// A tooltip context gets the node's Text while a node context gets TextToRender; when
			/// no node is found the value is an empty string.
			/// </summary>
			public override object GetValue( object ownerContext )
			{
				UltraTreeNode node = this.GetNode( ownerContext );

				if ( null != node )
				{
					if ( ownerContext is ToolTip )
						return node.Text;

					return node.TextToRender;
				}

				return string.Empty;
			}

			/// <summary>
			/// A context without a node counts as enabled.
			/// </summary>
			public override bool IsEnabled( object ownerContext )
			{
				UltraTreeNode node = this.GetNode( ownerContext );

				return null == node || node.EnabledResolved;
			}

			/// <summary>
			/// Non-node contexts, tooltips included, are never hot tracked.
			/// </summary>
			public override bool IsHotTrackingEnabled( object ownerContext )
			{
				UltraTreeNode node = ownerContext as UltraTreeNode;

				if ( null != node )
				{
					// Don't hot track other nodes while a node is in edit mode.
					if ( null != this.tree.ActiveNode && this.tree.ActiveNode != node && this.tree.ActiveNode.IsEditing )
						return false;

					return true;
				}

				return false;
			}

			/// <summary>
			/// Only the Default and Text areas are resolved from the node, using the label-edit
			/// appearance while editing and the normal appearance otherwise; other areas go to the
			/// base. Returning false with no node leaves the appearance untouched.
			/// </summary>
			public override bool ResolveAppearance( object ownerContext, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, EmbeddableEditorArea area, bool hotTracking, string customArea )
			{
				if ( area == EmbeddableEditorArea.Default || area == EmbeddableEditorArea.Text )
				{
					UltraTreeNode node = this.GetNode( ownerContext );

					if ( null == node )
						return false;

					if ( node.IsEditing )
						node.ResolveLabelEditAppearance( ref appearance, ref requestedProps );
					else
						node.ResolveAppearance( ref appearance, ref requestedProps );

					// The node draws its own image.
					appearance.Image = null;
					requestedProps &= ~AppearancePropFlags.Image;

					// Tooltip text is shown without underline or strikeout, and both flags are
					// removed from requestedProps so they are no longer requested.
					if ( ownerContext is ToolTip )
					{
						appearance.FontData.Underline = DefaultableBoolean.False;
						appearance.FontData.Strikeout = DefaultableBoolean.False;
						requestedProps &= ~AppearancePropFlags.FontUnderline;
						requestedProps &= ~AppearancePropFlags.FontStrikeout;
					}

					return true;
				}

				return base.ResolveAppearance( ownerContext, ref appearance, ref requestedProps, area, hotTracking, customArea );
			}

			/// <summary>
			/// Focus is drawn only for a node context whose node is active.
			/// </summary>
			public override bool ShouldDrawFocus( object ownerContext )
			{
				UltraTreeNode node = ownerContext as UltraTreeNode;

				return null != node && node.IsActive;
			}

			/// <summary>
			/// A context without a node defaults to multiline.
			/// </summary>
			public override bool IsMultiLine( object ownerContext )
			{
				UltraTreeNode node = ownerContext as UltraTreeNode;

				return null == node || node.MultilineResolved;
			}

			public override bool IsReadOnly( object ownerContext )
			{
				return false;
			}

			/// <summary>
			/// The border is Solid only for a node in edit mode and None otherwise. The method
			/// always returns true to report that it supplied a style.
			/// </summary>
			public override bool GetBorderStyle( object ownerContext, out UIElementBorderStyle borderStyle )
			{
				UltraTreeNode node = ownerContext as UltraTreeNode;

				if ( null == node || ! node.IsEditing )
				{
					borderStyle = UIElementBorderStyle.None;
					return true;
				}

				borderStyle = UIElementBorderStyle.Solid;
				return true;
			}

			public override object GetEditorContext( object ownerContext )
			{
				UltraTreeNode node = this.GetNode( ownerContext );

				if ( null != node )
					return node.EditorContext;

				return null;
			}

			public override object GetExternalContext( object ownerContext )
			{
				return this.GetNode( ownerContext );
			}

			/// <summary>
			/// After the base fills in the mask info, a node outside edit mode has an
			/// IncludePromptChars or IncludeBoth display mode reduced to IncludeLiterals, which
			/// keeps literals and drops prompts. The base result is returned unchanged.
			/// </summary>
			public override bool GetMaskInfo( object ownerContext, out string mask, out Infragistics.Win.UltraWinMaskedEdit.MaskMode dataMode, out Infragistics.Win.UltraWinMaskedEdit.MaskMode displayMode, out Infragistics.Win.UltraWinMaskedEdit.MaskMode clipMode )
			{
				bool result = base.GetMaskInfo( ownerContext, out mask, out dataMode, out displayMode, out clipMode );

				UltraTreeNode node = this.GetNode( ownerContext );

				// Don't display prompt characters when the node is not in edit mode.
				if ( null != node && ! node.IsEditing )
				{
					Infragistics.Win.UltraWinMaskedEdit.MaskMode currentDisplayMode = displayMode;

					if ( currentDisplayMode == Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludePromptChars
						|| currentDisplayMode == Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth )
						displayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
				}

				return result;
			}

			/// <summary>
			/// A click never enters edit mode through this route; OnEditorMouseDown calls BeginEdit
			/// itself for button clicks.
			/// </summary>
			public override bool EnterEditModeOnClick( object ownerContext )
			{
				return false;
			}

			/// <summary>
			/// Returns at once while the tree is inside EndEdit, so ending an edit cannot re-enter
			/// itself. Otherwise the edit ends only if the active node is editing with this very
			/// editor.
			/// </summary>
			public override void OnLeaveEditor( EmbeddableEditorBase editor )
			{
				if ( this.tree.InEndEdit )
					return;

				UltraTreeNode node = this.tree.ActiveNode;

				if ( null != node && node.IsEditing && editor == node.EditorResolved )
					this.tree.EndEdit( node, false );
			}

			/// <summary>
			/// The edit ends only when focus has left the forms related to the active form. If that
			/// check throws, isActiveFormRelated stays true and editing continues.
			/// </summary>
			public override void OnEditorLostFocus( EmbeddableEditorBase editor )
			{
				if ( this.tree.InEndEdit )
					return;

				UltraTreeNode node = this.tree.ActiveNode;

				if ( null != node && node.IsEditing && editor == node.EditorResolved )
				{
					bool isActiveFormRelated = true;

					try
					{
						isActiveFormRelated = Utilities.IsActiveFormRelated( this.tree, true );
					}
					catch
					{
					}

					if ( ! isActiveFormRelated )
						this.tree.EndEdit( node, false );
				}
			}

			/// <summary>
			/// An editor-initiated edit is routed through tree.BeginEdit, whose result is returned,
			/// unless the tree is already inside BeginEdit. Elements with no TreeNodeUIElement
			/// ancestor, or whose node belongs to another tree, are allowed to proceed (true).
			/// </summary>
			protected override bool OnEditorBeforeEnterEditMode( EmbeddableEditorBase editor, EmbeddableUIElementBase element )
			{
				if ( ! this.tree.InBeginEdit )
				{
					TreeNodeUIElement nodeElement = element.GetAncestor( typeof( TreeNodeUIElement ) ) as TreeNodeUIElement;

					if ( null != nodeElement )
					{
						UltraTreeNode node = nodeElement.Node;

						if ( null != node && node.Control == this.tree )
							return this.tree.BeginEdit( nodeElement.Node, true, false );
					}
				}

				return true;
			}

			/// <summary>
			/// By default the message passes through and the parent element is notified. A button
			/// click on a node starts editing and withholds the parent notification; a click on
			/// text tries to activate the node and eats the message if activation fails.
			/// </summary>
			public override void OnEditorMouseDown( EmbeddableUIElementBase embeddableElem, EmbeddableMouseDownEventArgs e )
			{
				e.EatMessage = false;
				e.NotifyParentElement = true;

				if ( null != embeddableElem )
				{
					UltraTreeNode node = embeddableElem.OwnerContext as UltraTreeNode;

					if ( e.IsButton && null != node )
					{
						this.tree.BeginEdit( node );
						e.NotifyParentElement = false;
					}

					if ( e.ElementType == EmbeddableClickEventArgs.EmbeddableElementType.Text )
					{
						if ( ! this.tree.SetActiveNode( node ) )
						{
							e.EatMessage = true;
							return;
						}

						e.EatMessage = false;
					}
				}
			}

			public override void OnEditorMouseUp( EmbeddableUIElementBase embeddableElem, EmbeddableMouseEventArgs e )
			{
			}
		}

		#endregion // UltraTreeEditorOwner
	}
}
