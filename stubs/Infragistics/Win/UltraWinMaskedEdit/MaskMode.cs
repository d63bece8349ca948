// Stand-in for the missing rest of the control library: what a masked value holds of its literals and prompt characters.
namespace Infragistics.Win.UltraWinMaskedEdit
{
	/// <summary>Which characters a masked text keeps besides the ones typed.</summary>
	public enum MaskMode
	{
		/// <summary>Only the characters typed.</summary>
		Raw,
		/// <summary>The typed characters and the prompt characters.</summary>
		IncludePromptChars,
		/// <summary>The typed characters and the literals.</summary>
		IncludeLiterals,
		/// <summary>The typed characters, the literals and the prompt characters.</summary>
		IncludeBoth,
		/// <summary>The typed characters and the literals, with spaces for the prompts.</summary>
		IncludeLiteralsWithPadding
	}
}
