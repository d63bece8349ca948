// Stand-in for the missing rest of the control library: a group of day view columns (one owner or one date).
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;

namespace Infragistics.Win.UltraWinSchedule.DayView
{
	/// <summary>A group of day view columns that share an owner or a date, with its heading and day area.</summary>
	public class GroupUIElement : UIElement
	{
		private InViewColumn firstColumn;

		/// <summary>Creates the element for the group that starts at a column.</summary>
		public GroupUIElement( UIElement parent, InViewColumn firstColumn ) : base( parent )
		{
			this.firstColumn = firstColumn;
		}

		/// <summary>The first column of the group.</summary>
		internal InViewColumn FirstColumn { get { return this.firstColumn; } }

		/// <summary>The date of the group's first column.</summary>
		internal DateTime FirstColumnDate { get { return this.firstColumn == null ? DateTime.MinValue : this.firstColumn.Date; } }

		/// <summary>The owner of the group's first column.</summary>
		internal Owner FirstColumnOwner { get { return this.firstColumn == null ? null : this.firstColumn.Owner; } }
	}
}
