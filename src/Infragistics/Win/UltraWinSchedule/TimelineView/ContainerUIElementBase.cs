using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinMaskedEdit;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	/// <summary>
	/// Used as an element to be used as a container for other elements.
	/// </summary>
	/// <seealso cref="OwnerUIElement"/>
	/// <seealso cref="ClientAreaUIElement"/>
	public class ContainerUIElementBase : UIElement
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of a <see cref="ContainerUIElementBase"/>.
		/// </summary>
		/// <param name="parent">The parent element instance.</param>
		public ContainerUIElementBase(UIElement parent) : base(parent)
		{
		}

		#endregion //Constructor

		#region Base Class Overrides

		#region InitAppearance

		/// <summary>
		/// Initializes the <see cref="AppearanceData"/> with values that should be used to draw the element.
		/// </summary>
		/// <param name="appearance">The <see cref="AppearanceData"/> that should be updated with the element settings.</param>
		/// <param name="requestedProps">Specifies which properties have already been resolved and should not be overriden by the element.</param>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
		}

		#endregion // InitAppearance

		#region DrawBackColor

		/// <summary>
		/// Draws the background of the area inside the border of the element.
		/// </summary>
		/// <param name="drawParams">Parameters providing context for the drawing operation.</param>
		protected override void DrawBackColor(ref UIElementDrawParams drawParams)
		{
		}

		#endregion // DrawBackColor
		
		#region DrawImageBackground

		/// <summary>
		/// Draws the background image of the area inside the border of the element.
		/// </summary>
		/// <param name="drawParams">Parameters providing context for the drawing operation.</param>
		protected override void DrawImageBackground(ref UIElementDrawParams drawParams)
		{
		}

		#endregion // DrawImageBackground
		
		#region BorderSides

		/// <summary>
		/// Gets or sets the sides of the element which should be its borders.
		/// </summary>
		public override Border3DSide BorderSides
		{
			// The children draw the borders, so the container reports no sides.
			get
			{
				// the element itself doesn't paint any borders
				return (Border3DSide)0;
			}
			set
			{
				throw new NotSupportedException();
			}
		}

		#endregion // BorderSides

		#region BorderStyle

		/// <summary>
		/// Gets or sets the border style of the element.
		/// </summary>
		public override UIElementBorderStyle BorderStyle
		{
			get
			{
				return UIElementBorderStyle.None;
			}
			set
			{
				// The style is fixed, so any assignment throws.
				throw new NotSupportedException();
			}
		}

		#endregion // BorderStyle

		#region UIRole

		/// <summary>
		/// Gets the <see cref="Infragistics.Win.AppStyling.UIRole"/> instance used for the element.
		/// </summary>
		public override Infragistics.Win.AppStyling.UIRole UIRole
		{
			// A null role keeps app styling from being applied to this container.
			get
			{
				// we don't consider ourselves as an area that nedeed to be role based
				return null;
			}
		}

		#endregion // UIRole
		
		#region PositionChildElements

		/// <summary>
		/// Positions the <see cref="OwnerUIElement.ChildElements"/> collection.
		/// </summary>
		/// <remarks>
		/// <para class="body">This method is called automatically anytime the <see cref="UIElement.DirtyChildElements"/> method is called. This method should
		/// not be invoked directly by user code. Setting the <see cref="UIElement.Rect"/> property will cause the parent element to mark its
		/// child element collection as being dirty.</para>
		/// <para class="body">The call to this method will typically be delayed until the <see cref="UIElement.ChildElements"/>
		/// or <see cref="UIElement.VisibleChildElements"/> properties of a <see cref="UIElement"/> are accessed. This helps optimize performance by avoiding
		/// unnecessary operations, such as when the rect is set and then immediately set again to another value.</para>
		/// </remarks>
		protected override void PositionChildElements()
		{
			// Base elements use ChildElements here, unlike the overrides that use
			// base.ChildElements, so the old list is kept for reuse.
			UIElementsCollection oldElements = this.ChildElements;

			// clear the cache of the child elements collection so we get it again from the element
			childElementsCollection = null;

			Win.UltraWinSchedule.Timeline.ITimelineControl control = this.Control as Infragistics.Win.UltraWinSchedule.Timeline.ITimelineControl;

			// Without an ITimelineControl, no children are positioned and the old ones are
			// dropped.
			if (control != null)
			{
				Rectangle rectInsideBorders = this.RectInsideBorders;
				Win.UltraWinSchedule.Timeline.TimelineMetricsBase metrics = control.Metrics;

				this.PositionChildElements(control, metrics, oldElements, rectInsideBorders);
			}
		}

		/// <summary>
		/// Subclasses place their children here. oldElements holds the reusable elements, and each
		/// one is taken out of it by ExtractExistingElement.
		/// </summary>
		internal virtual void PositionChildElements(
			Win.UltraWinSchedule.Timeline.ITimelineControl timelineControl, 
			Win.UltraWinSchedule.Timeline.TimelineMetricsBase metrics, 
			UIElementsCollection oldElements, 
			Rectangle rectInsideBorders)
		{
		} 
		#endregion // PositionChildElements

		#endregion //Base Class Overrides
	}
}
