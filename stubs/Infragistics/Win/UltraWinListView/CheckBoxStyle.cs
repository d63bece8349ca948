// Stand-in for the missing rest of the control library: whether list view items show check boxes.
namespace Infragistics.Win.UltraWinListView
{
	/// <summary>Whether items show a check box.</summary>
	public enum CheckBoxStyle
	{
		/// <summary>No check box.</summary>
		None,
		/// <summary>A check box.</summary>
		CheckBox,
		/// <summary>A radio button.</summary>
		RadioButton,
	}
}
