// Stand-in for the missing rest of the control library: base of the day and owner headers of the day view.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;

namespace Infragistics.Win.UltraWinSchedule.DayView
{
	/// <summary>Base of the day and owner headers of the day view: whether the header spans a group and is the first or last in view.</summary>
	public abstract class GroupColumnHeaderUIElementBase : HotTrackableUIElementBase
	{
		private bool isGroupHeader;
		private bool isFirstVisibleHeader;
		private bool isLastVisibleHeader;

		/// <summary>Creates the header.</summary>
		protected GroupColumnHeaderUIElementBase( UIElement parent, bool isGroupHeader, bool isFirstVisibleHeader, bool isLastVisibleHeader ) : base( parent )
		{
			this.Initialize( isGroupHeader, isFirstVisibleHeader, isLastVisibleHeader );
		}

		/// <summary>Sets where the header stands.</summary>
		protected void Initialize( bool isGroupHeader, bool isFirstVisibleHeader, bool isLastVisibleHeader )
		{
			this.isGroupHeader = isGroupHeader;
			this.isFirstVisibleHeader = isFirstVisibleHeader;
			this.isLastVisibleHeader = isLastVisibleHeader;
		}

		/// <summary>Whether the header spans a group of columns.</summary>
		protected internal bool IsGroupHeader { get { return this.isGroupHeader; } }

		/// <summary>Whether the header is the first in view.</summary>
		protected internal bool IsFirstVisibleHeader { get { return this.isFirstVisibleHeader; } }

		/// <summary>Whether the header is the last in view.</summary>
		protected internal bool IsLastVisibleHeader { get { return this.isLastVisibleHeader; } }

		/// <summary>The day view.</summary>
		internal UltraDayView DayView
		{
			get { return this.Control as UltraDayView; }
		}

		/// <summary>Whether the header shows hot tracking (and its tooltip).</summary>
		protected virtual bool CanHotTrack
		{
			get { return true; }
		}

		/// <summary>A solid border.</summary>
		public override UIElementBorderStyle BorderStyle
		{
			get { return UIElementBorderStyle.Solid; }
		}

		/// <summary>The accessible object of a group or column header.</summary>
		public class GroupColumnHeaderUIElementAccessibleObjectBase : UIElementAccessibleObject
		{
			/// <summary>Creates the accessible object.</summary>
			public GroupColumnHeaderUIElementAccessibleObjectBase( UIElement element, AccessibleRole role, string name, string description )
				: base( element, role, name, description )
			{
			}

			/// <summary>The header element.</summary>
			protected virtual UIElement Element
			{
				get { return this.UIElement; }
			}

			/// <summary>Whether the header's data cannot be changed.</summary>
			protected internal virtual bool IsReadOnly
			{
				get { return true; }
			}
		}
	}
}
