// Stand-in for the missing rest of the control library: how days or activities of a schedule control may be selected.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>How days or activities may be selected.</summary>
	public enum SelectType
	{
		/// <summary>The default.</summary>
		Default,
		/// <summary>No selection.</summary>
		None,
		/// <summary>One item.</summary>
		Single,
		/// <summary>One item, dragging starts at once.</summary>
		SingleAutoDrag,
		/// <summary>Several items.</summary>
		Extended,
		/// <summary>Several items, dragging starts at once.</summary>
		ExtendedAutoDrag
	}
}
