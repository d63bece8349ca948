// Stand-in for the missing rest of the control library: the editing operations of a formatted text editor.
namespace Infragistics.Win.FormattedLinkLabel
{
	/// <summary>Editing operations of an <see cref="UltraFormattedTextEditor"/>.</summary>
	public class FormattedTextEditInfo
	{
		private readonly UltraFormattedTextEditor owner;

		internal FormattedTextEditInfo(UltraFormattedTextEditor owner) { this.owner = owner; }

		/// <summary>Inserts text at the caret (replacing the selection).</summary>
		public void InsertValue(string value)
		{
			this.owner.SelectedText = value ?? string.Empty;
		}
	}
}
