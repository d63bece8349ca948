// Stand-in for the missing rest of the control library: what the items of a value list show.
namespace Infragistics.Win
{
	/// <summary>What the items of a value list show.</summary>
	public enum ValueListDisplayStyle
	{
		/// <summary>The default (text and picture).</summary>
		Default,
		/// <summary>The text only.</summary>
		DisplayText,
		/// <summary>The picture only.</summary>
		Picture,
		/// <summary>The picture and the text.</summary>
		DisplayTextAndPicture,
	}
}
