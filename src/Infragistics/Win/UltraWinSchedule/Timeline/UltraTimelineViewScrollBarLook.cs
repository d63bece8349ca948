using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinSchedule.Timeline
{
	/// <summary>
	/// ScrollBarLook for the scroll bars within the timeline view control.
	/// </summary>
	[ Serializable ]
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public sealed class UltraTimelineViewScrollBarLook : Infragistics.Win.UltraWinScrollBar.ScrollBarLook
	{
		#region Constructor

		/// <summary>
		/// Creates a new instance of UltraTimelineViewScrollBarLook.
		/// </summary>
		/// <param name="appearances">The resolved appearances.</param>
		public UltraTimelineViewScrollBarLook( AppearancesCollection appearances )
			: base( appearances )
		{
		}
		#endregion Constructor
	}
}
