// Stand-in for the missing rest of the control library: the key tips of the ribbon (never shown by the stand-in).
namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// The key tips of the ribbon. The stand-in never shows them: a request to show them leaves
	/// them hidden, and keys are not taken by them.
	/// </summary>
	public class KeyTipManager
	{
		/// <summary>Whether the key tips are shown (never).</summary>
		internal bool AreKeyTipsShown { get { return false; } }

		/// <summary>Whether the key tips wait to be shown after a delay (never).</summary>
		internal bool IsShowPending { get { return false; } }

		/// <summary>Whether a key tip's tool tip shows (never).</summary>
		internal bool DisplayingToolTip { get { return false; } }

		/// <summary>The level of the key tips shown (0: the ribbon's own).</summary>
		internal int CurrentContainerLevel { get { return 0; } }

		/// <summary>Shows the key tips (they stay hidden here).</summary>
		internal void ShowKeyTips() { }

		/// <summary>Shows the key tips after a delay (they stay hidden here).</summary>
		internal void ShowKeyTipsAfterDelay() { }

		/// <summary>Hides the key tips.</summary>
		internal void HideKeyTips() { }

		/// <summary>Hides the key tips; true when they were hidden.</summary>
		internal bool TryHideKeyTips() { return true; }

		/// <summary>Escape steps out of the key tips.</summary>
		internal void ProcessEscKey() { }

		/// <summary>A key typed while key tips show (none take it here).</summary>
		internal void ProcessKey(char key) { }

		/// <summary>A key typed while the key tips wait to show; true when taken (never).</summary>
		internal bool ProcessKeyDuringPendingShow(char key) { return false; }
	}
}
