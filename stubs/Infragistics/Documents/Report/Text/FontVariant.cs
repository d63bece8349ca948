// Stand-in for the missing rest of the control library: the variants of a text style.
namespace Infragistics.Documents.Report.Text
{
	/// <summary>How the letters of a style are shaped.</summary>
	public enum FontVariant
	{
		/// <summary>As written.</summary>
		Normal,
		/// <summary>Lowered and smaller.</summary>
		Subscript,
		/// <summary>Raised and smaller.</summary>
		Superscript,
		/// <summary>Small capitals.</summary>
		SmallCaps,
		/// <summary>All capitals.</summary>
		AllCaps,
	}
}
