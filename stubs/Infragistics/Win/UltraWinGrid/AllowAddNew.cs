// Stand-in for the missing rest of the control library: grid enumeration AllowAddNew (whether and where the user adds new rows).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>whether and where the user adds new rows</summary>
	public enum AllowAddNew
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>Yes.</summary>
		Yes,
		/// <summary>No.</summary>
		No,
		/// <summary>TemplateOnBottom.</summary>
		TemplateOnBottom,
		/// <summary>TemplateOnTop.</summary>
		TemplateOnTop,
		/// <summary>TemplateOnTopWithTabRepeat.</summary>
		TemplateOnTopWithTabRepeat,
		/// <summary>TabRepeat.</summary>
		TabRepeat,
		/// <summary>FixedAddRowOnTop.</summary>
		FixedAddRowOnTop,
		/// <summary>FixedAddRowOnBottom.</summary>
		FixedAddRowOnBottom,
		/// <summary>FixedAddRowWithoutTemplate.</summary>
		FixedAddRowWithoutTemplate,
	}
}
