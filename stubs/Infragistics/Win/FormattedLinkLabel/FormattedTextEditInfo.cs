// Stand-in for the missing rest of the control library: the editing operations of a formatted text editor.
namespace Infragistics.Win.FormattedLinkLabel
{
	/// <summary>Editing operations of an <see cref="UltraFormattedTextEditor"/>.</summary>
	public class FormattedTextEditInfo
	{
		private readonly UltraFormattedTextEditor owner;

		internal FormattedTextEditInfo(UltraFormattedTextEditor owner) { this.owner = owner; }

		/// <summary>Returns an image as base-64 PNG data (to embed it in formatted text).</summary>
		public string EncodeImage(System.Drawing.Image image)
		{
			if (image == null)
				return string.Empty;
			using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
			{
				image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
				return System.Convert.ToBase64String(stream.ToArray());
			}
		}

		/// <summary>Inserts text at the caret (replacing the selection).</summary>
		public void InsertValue(string value)
		{
			this.owner.SelectedText = value ?? string.Empty;
		}
	}
}
