// Stand-in for the missing rest of the control library: which kinds of activities show a tool tip.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Which kinds of activities show a tool tip when hovered.</summary>
	[Flags]
	public enum TipStyleActivity
	{
		/// <summary>No tool tips.</summary>
		None = 0,
		/// <summary>Appointments.</summary>
		Appointments = 1,
		/// <summary>Holidays.</summary>
		Holidays = 2,
		/// <summary>Notes.</summary>
		Notes = 4,
		/// <summary>All activities.</summary>
		All = Appointments | Holidays | Notes,
	}
}
