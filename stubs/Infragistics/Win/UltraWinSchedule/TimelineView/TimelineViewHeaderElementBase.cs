// Stand-in for the missing rest of the control library: the base of the header elements of a timeline view (owner headers); an adjustable element with a pressed/hot state, a tooltip and an accessible object.
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinSchedule.Timeline;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	/// <summary>
	/// The base of the header elements of a timeline view: an adjustable element that tracks the
	/// mouse (hot tracking), lays out its children through the timeline control's metrics,
	/// supplies its tooltip text and creates its accessible object.
	/// </summary>
	public abstract class TimelineViewHeaderElementBase : AdjustableUIElement, IToolTipItem
	{
		private readonly Orientation orientation;
		private bool isHot;
		private bool isCancelingResizeProgrammatically;
		private AccessibleObject accessibleObject;

		/// <summary>Creates a header element.</summary>
		protected TimelineViewHeaderElementBase( UIElement parent, Orientation orientation )
			: base( parent, orientation == Orientation.Horizontal, orientation == Orientation.Vertical )
		{
			this.orientation = orientation;
		}

		/// <summary>Makes the header ready to be shown again when it is reused (a new accessible object, no hot tracking).</summary>
		internal void Initialize()
		{
			this.accessibleObject = null;
			this.isHot = false;
		}

		/// <summary>The orientation of the header.</summary>
		internal Orientation Orientation { get { return this.orientation; } }

		/// <summary>The timeline view the header belongs to.</summary>
		internal UltraTimelineView TimelineView { get { return this.Control as UltraTimelineView; } }

		/// <summary>Whether the mouse is over the header.</summary>
		internal UIElementButtonState HeaderState { get { return this.isHot ? UIElementButtonState.MouseOver : UIElementButtonState.Normal; } }

		/// <summary>The application styling state of a header state.</summary>
		internal static RoleState ToRoleState( UIElementButtonState state )
		{
			RoleState roleState = RoleState.Normal;
			if ( state == UIElementButtonState.MouseOver || state == UIElementButtonState.MouseDownAndOver )
				roleState |= RoleState.HotTracked;
			return roleState;
		}

		/// <summary>Which edge the user may drag.</summary>
		internal virtual HeaderAdjustmentSupport AdjustmentSupport { get { return HeaderAdjustmentSupport.None; } }

		/// <summary>Whether an adjustment is being canceled from code.</summary>
		protected bool IsCancelingResizeProgrammatically { get { return this.isCancelingResizeProgrammatically; } }

		/// <summary>Ends a resize; when canceled, the mouse capture is released without applying it.</summary>
		internal virtual void EndResize( bool canceled )
		{
			if ( !canceled )
				return;
			this.isCancelingResizeProgrammatically = true;
			try
			{
				this.OnCaptureAborted();
			}
			finally
			{
				this.isCancelingResizeProgrammatically = false;
			}
		}

		/// <summary>The role id of the header kind.</summary>
		internal virtual int RoleID { get { return 0; } }

		/// <summary>Creates the accessible object of the header.</summary>
		internal virtual AccessibleObject CreateAccessibleObjectInstance()
		{
			return null;
		}

		/// <summary>The accessible object of the header.</summary>
		public override AccessibleObject AccessibilityInstance
		{
			get
			{
				if ( this.accessibleObject == null )
					this.accessibleObject = this.CreateAccessibleObjectInstance();
				return this.accessibleObject ?? base.AccessibilityInstance;
			}
		}

		/// <summary>Lays out the header's children through the timeline control.</summary>
		protected override void PositionChildElements()
		{
			UIElementsCollection oldElements = this.ChildElements;
			this.childElementsCollection = null;

			ITimelineControl timelineControl = this.Control as ITimelineControl;
			if ( timelineControl == null )
				return;

			this.PositionChildElements( timelineControl, timelineControl.Metrics, oldElements, this.RectInsideBorders );
		}

		/// <summary>Lays out the header's children.</summary>
		internal virtual void PositionChildElements( ITimelineControl timelineControl, TimelineMetricsBase metrics, UIElementsCollection oldElements, Rectangle rectInsideBorders ) { }

		/// <summary>The tooltip text of the header.</summary>
		protected new virtual string ToolTipText { get { return base.ToolTipText; } }

		/// <summary>The tooltip of the header: its tooltip text.</summary>
		public ToolTipInfo GetToolTipInfo( Point mousePosition, UIElement element, UIElement previousToolTipElement, ToolTipInfo toolTipInfoDefault )
		{
			ToolTipInfo info = toolTipInfoDefault ?? new ToolTipInfo();
			info.ToolTipText = this.ToolTipText;
			return info;
		}

		/// <summary>Hot tracks the header.</summary>
		protected override void OnMouseEnter()
		{
			this.isHot = true;
			this.Invalidate();
			base.OnMouseEnter();
		}

		/// <summary>Ends hot tracking.</summary>
		protected override void OnMouseLeave()
		{
			this.isHot = false;
			this.Invalidate();
			base.OnMouseLeave();
		}

		/// <summary>The accessible object of a header element.</summary>
		public class HeaderAccessibleObjectBase : AccessibleObjectWrapper
		{
			/// <summary>The element.</summary>
			protected TimelineViewHeaderElementBase element;

			/// <summary>Creates the accessible object of a header element.</summary>
			public HeaderAccessibleObjectBase( TimelineViewHeaderElementBase element )
			{
				if ( element == null )
					throw new ArgumentNullException( "element" );
				this.element = element;
			}

			/// <summary>The screen bounds of the header.</summary>
			public override Rectangle Bounds
			{
				get
				{
					Control control = this.element.Control;
					if ( control == null || !control.IsHandleCreated )
						return Rectangle.Empty;
					return control.RectangleToScreen( this.element.ClipRect );
				}
			}

			/// <summary>The accessible object of the control.</summary>
			public override AccessibleObject Parent
			{
				get
				{
					Control control = this.element.Control;
					return control != null ? control.AccessibilityObject : null;
				}
			}
		}
	}
}
