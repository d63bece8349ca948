using System.Diagnostics.CodeAnalysis;
using System.Drawing;

using Win = Infragistics.Win;
//using Infragistics.Win.Utilities;
using Infragistics.Win.UltraWinSchedule.Timeline;
using AppStyling = Infragistics.Win.AppStyling;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	/// <summary>
	/// An element that is used as a container for the <see cref="OwnerHeaderUIElement"/> and <see cref="ActivityAreaUIElement"/> elements.
	/// </summary>
	/// <remarks>
	/// <para class="body">The <see cref="OwnerUIElement"/> resides inside the <see cref="ClientAreaUIElement"/>, which resides
	/// inside the <see cref="UltraTimelineViewUIElement"/>.</para>
	/// </remarks>
	public class OwnerUIElement : ContainerUIElementBase, ISelectableItem
	{
		#region Constructor

		/// <summary>
		/// Creates a new <see cref="OwnerUIElement"/>
		/// </summary>
		/// <param name="owner">The <see cref="Owner"/> associated with this element.</param>
		/// <param name="parent">The parent element instance.</param>
		public OwnerUIElement(Owner owner, ClientAreaUIElement parent) : base(parent)
		{
			// The owner is stored as PrimaryContext, so context-based descendant searches can find
			// this row by its owner.
			this.Initialize(owner);
		}

		#endregion //Constructor

		#region Initialize

		/// <summary>
		/// Initializes the element with the specified <see cref="Owner"/>.
		/// </summary>
		/// <param name="owner">The <see cref="Owner"/> associated with this element.</param>
		public void Initialize(Owner owner)
		{
			this.PrimaryContext = owner;
		}

		#endregion // Initialize

		#region Base Class Overrides

		#region PositionChildElements

		internal override void PositionChildElements(
			ITimelineControl timelineControl,
			TimelineMetricsBase metrics, 
			UIElementsCollection oldElements,
			Rectangle rectInsideBorders)
		{
			Rectangle rect = rectInsideBorders;

			// create the owner header if the header is visible.
			if (timelineControl.OwnerHeadersVisibleResolved)
			{
				// get or create the owner header element
				OwnerHeaderUIElement headerElement =
					UIElement.ExtractExistingElement(oldElements, typeof(OwnerHeaderUIElement), true) as OwnerHeaderUIElement;

				if (headerElement == null)
					headerElement = new OwnerHeaderUIElement(this);
				else
					headerElement.Initialize();

				// position it in the first X number of pixels of this element (owner) element.
				int width = metrics.OwnerHeaderHeight;
				Rectangle rectElement = rect;
				rectElement.Width = width;

				// The activity area takes the space that remains. With no header, it fills the
				// whole element.
				rect.X += width;
				rect.Width -= width;

				headerElement.Rect = rectElement;
				this.ChildElements.Add(headerElement);
			}

			// lastly create/position the activity area element
			ActivityAreaUIElement activityAreaElement = 
				UIElement.ExtractExistingElement(oldElements, typeof(ActivityAreaUIElement), true) as ActivityAreaUIElement;

			// A reused activity area keeps its state, so any resize in progress survives the
			// rebuild.
			if (activityAreaElement == null)
				activityAreaElement = new ActivityAreaUIElement(this);

			// position it for the remainder of the space. if the owner header element
			// was skipped this position will position this element at the origin of this element.
			Rectangle rectActivityArea = rect;
			activityAreaElement.Rect = rectActivityArea;
			this.ChildElements.Add(activityAreaElement);
		}

		#endregion //PositionChildElements

		#region SelectableItem

		bool ISelectableItem.IsDraggable { get { return false; } }
		bool ISelectableItem.IsSelectable { get { return true; } }
		/// <summary>
		/// This reports unselected and not draggable. The element takes part in selection only for
		/// processing actions.
		/// </summary>
		bool ISelectableItem.IsSelected { get { return false; } }
		bool ISelectableItem.IsTabStop { get { return false; } }
		
		/// <summary>
		/// Returns an object to process actions as a <see cref="ISelectableItem"/>
		/// </summary>
		/// <remarks>
		/// <para class="note">Note: This does not imply that an owner is selectable.</para>
		/// </remarks>
		public override ISelectableItem SelectableItem
		{
			get { return this; }
		}

		#endregion // SelectableItem

		#endregion //Base Class Overrides

		#region Base class overrides

		#region UIRole

		/// <summary>
		/// Returns the UIRole that applies to this UIElement
		/// </summary>
		public override Infragistics.Win.AppStyling.UIRole UIRole
		{
			get 
			{
				UltraTimelineView tlv = this.Control as UltraTimelineView;
				if (null != tlv)
				{
					UltraTimelineViewRole role = tlv.ComponentRole as UltraTimelineViewRole;

					if (null == role)
						return null;

					return role.GetRole(ScheduleControlBaseApplicationStylingRole.ScheduleOwner);
				}

				return null;
			}
		}

		#endregion // UIRole

		#region Owner

		/// <summary>
		/// The owner of the activity area element.
		/// </summary>
		public Owner Owner
		{
			get
			{
				UltraTimelineView tlv = this.Control as UltraTimelineView;
				Owner owner = this.PrimaryContext as Owner;

				if (owner != null)
					return owner;
				else
				{
					// A null context falls back to the unassigned owner, which is what merged mode
					// passes in.
					return tlv.CalendarInfo.Owners.UnassignedOwner;
				}
			}
		}

		#endregion // Owner

		#region InternalOwner

		// NOTE: We need the appointments to be hooked into the hierarchy of the OwnerUIElement.
		//
		internal Owner ActivityOwner
		{
			get
			{
				UltraTimelineView tlv = this.Control as UltraTimelineView;

				// Merged mode returns null, so a single row shows activities for all owners.
				// Owner, by contrast, never returns null while the control is valid.
				return null != tlv && tlv.OwnerGroupingStyleResolved != TimelineViewOwnerGroupingStyle.Merged 
					? this.Owner : null;
			}
		}

		#endregion //InternalOwner

		#endregion // Base Class Overrides
	}
}
