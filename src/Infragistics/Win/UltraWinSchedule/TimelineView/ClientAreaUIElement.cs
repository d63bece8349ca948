using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule.Timeline;
using Infragistics.Win.UltraWinSchedule.TimelineView;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	/// <summary>
	/// An element whose child elements are used to display the appointment area of the <see cref="UltraTimelineView"/> control and its surrounding rows and columns.
	/// </summary>
	/// <remarks>
	/// <para class="body">The <see cref="ClientAreaUIElement"/> resides inside the <see cref="UltraTimelineViewUIElement"/> element.</para>
	/// </remarks>
	/// <seealso cref="OwnerUIElement"/>
	/// <seealso cref="ColumnHeaderAreaUIElement"/>
	/// <seealso cref="DateTimeIntervalLabelAreaUIElement"/>
	public class ClientAreaUIElement : UIElement
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="ClientAreaUIElement"/> class. </summary>
		/// <param name="controlElement">The control element instance.</param>
		public ClientAreaUIElement(UltraTimelineViewUIElement controlElement): base(controlElement)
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
			UltraTimelineView tlv = this.Control as UltraTimelineView;

			if ( null == tlv )
				return;

			tlv.AppearanceManager.ResolveControlAppearanceHelper( ref appearance, ref requestedProps );
		}

		#endregion // InitAppearance
		
		#region PositionChildElements

		/// <summary>
		/// Positions the <see cref="ClientAreaUIElement.ChildElements"/> collection.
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
			UIElementsCollection oldElements = this.ChildElements;

			// clear the cache of the child elements collection so we get it again from the element
			this.childElementsCollection = null;

			UltraTimelineView tlv = this.Control as UltraTimelineView;
			UltraCalendarInfo calendarInfo = tlv.CalendarInfo;
			TimelineViewMetrics metrics = tlv.Metrics;
			TimelineViewScrollManager sm = tlv.ScrollManager;
			Rectangle rInside = this.RectInsideBorders;

			Rectangle rect = rInside;
			int ownerCount = tlv.OwnersInView;

			// bail out if we're in no man's land where the left is greater than the right
			// this was experienced when the control will small is smaller than the owners
			// selector cell
			if (rInside.Width <= 0)
				return;

			// create the column header area if visible
			int headerHeight = metrics.ColumnHeaderAreaHeight;
			if (headerHeight > 0)
			{
				// The left label cell uses the owner header width, so it lines up with the owner
				// headers below.
				int ownerHeaderImageHeight = metrics.OwnerHeaderHeight;
				if (ownerHeaderImageHeight > 0)
				{
					// Introduced DateTimeIntervalLabelAreaUIElement element for the column label area at the left.
					// 
					DateTimeIntervalLabelAreaUIElement labelElem = UIElement.ExtractExistingElement(
						oldElements, typeof(DateTimeIntervalLabelAreaUIElement), true) as DateTimeIntervalLabelAreaUIElement;

					if (null == labelElem)
						labelElem = new DateTimeIntervalLabelAreaUIElement(this);

					Rectangle rectElement = rect;
					rectElement.Height = headerHeight;
					rectElement.Width = ownerHeaderImageHeight;

					labelElem.Rect = rectElement;
					this.ChildElements.Add(labelElem);
				}
				
				ColumnHeaderAreaUIElement columnHeaderAreaElement = 
					UIElement.ExtractExistingElement(oldElements, typeof(ColumnHeaderAreaUIElement), true) as ColumnHeaderAreaUIElement;

				if (columnHeaderAreaElement == null)
					columnHeaderAreaElement = new ColumnHeaderAreaUIElement(this);

				Rectangle rectHeaderAreaElement = rect;
				// The column header starts after the label area, matching how OwnerUIElement
				// shifts the activity area.
				rectHeaderAreaElement.X += ownerHeaderImageHeight;
				rectHeaderAreaElement.Width -= ownerHeaderImageHeight;

				rectHeaderAreaElement.Height = headerHeight;
				columnHeaderAreaElement.Rect = rectHeaderAreaElement;

				this.ChildElements.Add(columnHeaderAreaElement);

				rect.Y += headerHeight;
				rect.Height -= headerHeight;
			}
			

			// create one element if we're merged, the number of owners if
			// we're separated
			bool separateMode = tlv.OwnerGroupingStyleResolved == TimelineViewOwnerGroupingStyle.Separate;

			VisibleOwnersCollection owners = calendarInfo.VisibleOwners;
			// Merged mode always lays out exactly one row, for the unassigned owner.
			int ownersCount = separateMode ? owners.Count : 1;

			// bail out if there aren't any owners to display
			if (ownersCount == 0)
				return;

			int ownerHeight = metrics.GetOwnerWidth();
			// The vertical scroll value is the index of the first owner shown, so earlier owners
			// get no element.
			int vScrollValue = separateMode ? sm.VScrollValue : 0;

			for (int i = vScrollValue; i < ownersCount; i++)
			{
				Owner owner = separateMode ? owners[i] : calendarInfo.Owners.UnassignedOwner;

				// get or create the element for this Y element
				OwnerUIElement elementOwner =
					UIElement.ExtractExistingElement(oldElements, typeof(OwnerUIElement), true) as OwnerUIElement;

				if (elementOwner == null)
					elementOwner = new OwnerUIElement(owner, this);
				else
					elementOwner.Initialize( owner );

				Rectangle rectElement = rect;
				// The last counted row stretches to fill all leftover height. For example, with
				// OwnersInView at 3, rows vScrollValue+2 take the remainder.
				int height = (i - vScrollValue) == ownerCount - 1 ? rect.Height : ownerHeight;
				rectElement.Height = height;
				elementOwner.Rect = rectElement;
				this.ChildElements.Add(elementOwner);

				rect.Y += height;
				rect.Height -= height;

				// This stops once space runs out for another full row, or when past the owners in
				// view.
				if (i - vScrollValue > ownerCount || rect.Height < ownerHeight)
					break;
			}
		}
		#endregion // PositionChildElements

		#endregion //Base Class Overrides

		#region Mouse Panning Support

		/// <summary>
		/// Returns true to indicate that the element supports vertical mouse panning.
		/// </summary>
		protected override bool SupportsVerticalMousePanning
		{
			get 
			{
				UltraTimelineView tlv = this.Control as UltraTimelineView;
				bool hasVerticalScrollbar;
				// Panning is allowed only when a vertical scrollbar is actually present.
				return tlv.Metrics.HasVerticalScrollBar(out hasVerticalScrollbar) && hasVerticalScrollbar;
			}
		}

		/// <summary>
		/// Called when doing vertical mouse panning.
		/// </summary>
		/// <param name="delta">The amount to pan.</param>
		protected override void OnMousePanVertical(int delta)
		{
			UltraTimelineView tlv = this.Control as UltraTimelineView;
			tlv.ScrollManager.ProcessMousePan( Orientation.Vertical, delta );
		}

		/// <summary>
		/// Returns true to indicate that the element supports horizontal mouse panning.
		/// </summary>
		protected override bool SupportsHorizontalMousePanning
		{
			get 
			{
				return ((UltraTimelineView)this.Control).Metrics.HasHorizontalScrollBar;
			}
		}

		/// <summary>
		/// Called when doing horizontal mouse panning.
		/// </summary>
		/// <param name="delta">The amount to pan.</param>
		protected override void OnMousePanHorizontal(int delta)
		{
			UltraTimelineView tlv = this.Control as UltraTimelineView;
			tlv.ScrollManager.ProcessMousePan( Orientation.Horizontal, delta );
		}

		#endregion // Mouse Panning Support
	}
}
