// Stand-in for the missing rest of the control library: grid enumeration ColumnStyle (the editor a column uses).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>the editor a column uses</summary>
	public enum ColumnStyle
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>Edit.</summary>
		Edit,
		/// <summary>EditButton.</summary>
		EditButton,
		/// <summary>CheckBox.</summary>
		CheckBox,
		/// <summary>TriStateCheckBox.</summary>
		TriStateCheckBox,
		/// <summary>DropDown.</summary>
		DropDown,
		/// <summary>DropDownList.</summary>
		DropDownList,
		/// <summary>DropDownValidate.</summary>
		DropDownValidate,
		/// <summary>Button.</summary>
		Button,
		/// <summary>Date.</summary>
		Date,
		/// <summary>DateTime.</summary>
		DateTime,
		/// <summary>Time.</summary>
		Time,
		/// <summary>IntegerSigned.</summary>
		IntegerSigned,
		/// <summary>DecimalSigned.</summary>
		DecimalSigned,
		/// <summary>URL.</summary>
		URL,
	}
}
