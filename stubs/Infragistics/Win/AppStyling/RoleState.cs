// Stand-in for the missing rest of the control library: the states an application-style role can be resolved in.
namespace Infragistics.Win.AppStyling
{
	/// <summary>The states an application-style role can be resolved in.</summary>
	[System.Flags]
	public enum RoleState : long
	{
		/// <summary>Normal.</summary>
		Normal = 0,
		/// <summary>Active.</summary>
		Active = 1L << 0,
		/// <summary>Selected.</summary>
		Selected = 1L << 1,
		/// <summary>Hot tracked.</summary>
		HotTracked = 1L << 2,
		/// <summary>Mouse over.</summary>
		MouseOver = HotTracked,
		/// <summary>Pressed.</summary>
		Pressed = 1L << 3,
		/// <summary>Disabled.</summary>
		Disabled = 1L << 4,
		/// <summary>Checked.</summary>
		Checked = 1L << 5,
		/// <summary>Indeterminate.</summary>
		Indeterminate = 1L << 6,
		/// <summary>Open.</summary>
		Open = 1L << 7,
		/// <summary>In edit mode.</summary>
		EditMode = 1L << 8,
		/// <summary>Editing.</summary>
		Editing = EditMode,
		/// <summary>Edit.</summary>
		Edit = EditMode,
		/// <summary>Read only.</summary>
		ReadOnly = 1L << 9,
		/// <summary>Alternate item.</summary>
		AlternateItem = 1L << 10,
		/// <summary>Fixed item.</summary>
		FixedItem = 1L << 11,
		/// <summary>Data error.</summary>
		DataError = 1L << 12,
		/// <summary>Group-by column.</summary>
		GroupByColumn = 1L << 13,
		/// <summary>Has activity.</summary>
		HasActivity = 1L << 14,
		/// <summary>Alternate month day header.</summary>
		AlternateMonthDayHeader = 1L << 15,
		/// <summary>Visited.</summary>
		Visited = 1L << 16,
	}
}
