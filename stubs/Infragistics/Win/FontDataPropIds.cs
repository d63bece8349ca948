// Stand-in for the missing rest of the control library: the ids of the font properties an appearance reports as changed.
namespace Infragistics.Win
{
	/// <summary>The ids of the font properties an appearance reports as changed.</summary>
	public enum FontDataPropIds
	{
		/// <summary>Any font property that changes the font actually used.</summary>
		ActualPropertyChangedId,
		/// <summary>The font name.</summary>
		Name,
		/// <summary>The font size.</summary>
		SizeInPoints,
		/// <summary>Bold.</summary>
		Bold,
		/// <summary>Italic.</summary>
		Italic,
		/// <summary>Underline.</summary>
		Underline,
		/// <summary>Strikeout.</summary>
		Strikeout,
	}
}
