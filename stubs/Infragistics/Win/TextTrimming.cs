// Stand-in for the missing rest of the control library: how text is trimmed.
namespace Infragistics.Win
{
	/// <summary>how text is trimmed.</summary>
	public enum TextTrimming
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>None.</summary>
		None,
		/// <summary>Character.</summary>
		Character,
		/// <summary>Word.</summary>
		Word,
		/// <summary>EllipsisCharacter.</summary>
		EllipsisCharacter,
		/// <summary>EllipsisWord.</summary>
		EllipsisWord,
		/// <summary>EllipsisPath.</summary>
		EllipsisPath,
		/// <summary>EllipsisPathWithLineLimit.</summary>
		EllipsisPathWithLineLimit,
	}
}
