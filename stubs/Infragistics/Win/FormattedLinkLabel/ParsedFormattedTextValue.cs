// Stand-in for the missing rest of the control library: formatted text read into plain text and links.
using System.Collections.Generic;

namespace Infragistics.Win.FormattedLinkLabel
{
	/// <summary>A formatted text, read into its plain text and links.</summary>
	public class ParsedFormattedTextValue
	{
		private readonly List<FormattedText.Link> links = new List<FormattedText.Link>();

		/// <summary>Reads a formatted text.</summary>
		public ParsedFormattedTextValue(string value)
		{
			this.PlainText = FormattedText.Parse(value, this.links);
		}

		/// <summary>Gets the text without markup.</summary>
		public string PlainText { get; private set; }

		/// <summary>Gets whether the whole text is one link.</summary>
		public bool IsLink
		{
			get { return this.links.Count == 1 && this.links[0].Start == 0 && this.links[0].Length == this.PlainText.Length; }
		}

		/// <summary>Loads an image from a file path, a file URI or a web URI; null (and the error) when it cannot.</summary>
		public static System.Drawing.Image ImageFromURI(string uri, out System.Exception error)
		{
			error = null;
			try
			{
				System.Uri parsed;
				if (System.Uri.TryCreate(uri, System.UriKind.Absolute, out parsed) && !parsed.IsFile)
				{
					using (System.Net.WebClient client = new System.Net.WebClient())
					using (System.IO.MemoryStream stream = new System.IO.MemoryStream(client.DownloadData(parsed)))
						return new System.Drawing.Bitmap(System.Drawing.Image.FromStream(stream));
				}
				string path = parsed != null && parsed.IsFile ? parsed.LocalPath : uri;
				using (System.Drawing.Image image = System.Drawing.Image.FromFile(path))
					return new System.Drawing.Bitmap(image);
			}
			catch (System.Exception e)
			{
				error = e;
				return null;
			}
		}

		/// <summary>Gets whether the text contains a link.</summary>
		public bool ContainsLink { get { return this.links.Count > 0; } }
	}
}
