// Stand-in for the missing rest of the control library: glyph kinds.
namespace Infragistics.Win
{
	/// <summary>glyph kinds.</summary>
	public enum GlyphType
	{
		/// <summary>CheckBox.</summary>
		CheckBox,
		/// <summary>OptionButton.</summary>
		OptionButton,
		/// <summary>RadioButton.</summary>
		RadioButton,
	}
}
