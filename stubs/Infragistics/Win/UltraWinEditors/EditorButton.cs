// Stand-in for the missing rest of the control library: a plain button shown beside an editor's text, raising the editor's EditorButtonClick.
namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>
	/// A push button beside an editor; a click raises the editor's EditorButtonClick.
	/// </summary>
	public class EditorButton : EditorButtonBase
	{
		private string text;

		/// <summary>Creates a button.</summary>
		public EditorButton() { }

		/// <summary>Creates a button with a key.</summary>
		public EditorButton(string key) : base(key) { }

		/// <summary>Gets or sets the caption.</summary>
		public string Text
		{
			get { return this.text; }
			set { this.text = value; this.NotifyChanged(); }
		}
	}
}
