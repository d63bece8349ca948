// Stand-in for the missing rest of the control library: turns the library's formatted-text markup into plain text and links.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace Infragistics.Win.FormattedLinkLabel
{
	/// <summary>
	/// Reads formatted text: <c>&lt;a href="..."&gt;</c> elements become links, <c>&lt;br/&gt;</c> a line
	/// break, other tags are dropped and entities are decoded.
	/// </summary>
	internal static class FormattedText
	{
		/// <summary>A link found in formatted text.</summary>
		internal struct Link
		{
			public int Start;
			public int Length;
			public string Href;
			public string Text;
		}

		private static readonly Regex Tag = new Regex("<(/?)([a-zA-Z0-9]+)([^>]*)>", RegexOptions.Compiled);
		private static readonly Regex Href = new Regex("href\\s*=\\s*[\"']([^\"']*)[\"']", RegexOptions.IgnoreCase | RegexOptions.Compiled);

		/// <summary>Returns the plain text and fills the links.</summary>
		public static string Parse(string markup, List<Link> links)
		{
			StringBuilder sb = new StringBuilder();
			if (string.IsNullOrEmpty(markup))
				return string.Empty;
			int pos = 0;
			int linkStart = -1;
			string linkHref = null;
			foreach (Match m in Tag.Matches(markup))
			{
				sb.Append(Decode(markup.Substring(pos, m.Index - pos)));
				pos = m.Index + m.Length;
				string name = m.Groups[2].Value.ToLowerInvariant();
				bool closing = m.Groups[1].Value == "/";
				if (name == "br" || (name == "p" && closing))
					sb.Append(Environment.NewLine);
				else if (name == "a" && !closing)
				{
					Match h = Href.Match(m.Groups[3].Value);
					linkHref = h.Success ? h.Groups[1].Value : string.Empty;
					linkStart = sb.Length;
				}
				else if (name == "a" && closing && linkStart >= 0)
				{
					if (links != null)
						links.Add(new Link { Start = linkStart, Length = sb.Length - linkStart, Href = linkHref, Text = sb.ToString(linkStart, sb.Length - linkStart) });
					linkStart = -1;
				}
			}
			sb.Append(Decode(markup.Substring(pos)));
			return sb.ToString();
		}

		private static string Decode(string s)
		{
			return s.Replace("&nbsp;", " ").Replace("&lt;", "<").Replace("&gt;", ">").Replace("&quot;", "\"").Replace("&#160;", " ").Replace("&amp;", "&");
		}
	}
}
