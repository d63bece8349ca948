// Stand-in for the missing rest of the control library: a spell checker that an editor may use.
namespace Infragistics.Win.UltraWinSpellChecker
{
	/// <summary>A spell checker that an editor may use (none is in the program).</summary>
	public interface IUltraSpellChecker
	{
	}
}
