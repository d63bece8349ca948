// Stand-in for the missing rest of the control library: the design information a tree gives its designer.
namespace Infragistics.Win.UltraWinTree
{
	/// <summary>The design information a tree gives its designer.</summary>
	public interface ITreeDesignInfo
	{
	}
}
