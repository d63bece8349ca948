// Stand-in for the missing rest of the control library: a pair of spin buttons beside an editor.
namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>
	/// Up and down buttons beside an editor; a click raises the editor's EditorSpinButtonClick.
	/// </summary>
	public class SpinEditorButton : EditorButtonBase
	{
		/// <summary>Creates a spin button.</summary>
		public SpinEditorButton() { }

		/// <summary>Creates a spin button with a key.</summary>
		public SpinEditorButton(string key) : base(key) { }
	}
}
