// Stand-in for the SpiceLogic WinForms HTML editor library: toolbar commands, HTML reading/writing and the text range of the editor control.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using HtmlAgilityPack;
using SpiceLogic.HtmlEditorControl.Domain.BOs.EditorEventArgs;
using SpiceLogic.HtmlEditorControl.Domain.BOs.Entities;
using SpiceLogic.HtmlEditorControl.Domain.Dialogs;
using SpiceLogic.HtmlEditorControl.FrameworkExtensions;
using SpiceLogic.HtmlEditorControl.FrameworkExtensions.SpellCheck;

namespace SpiceLogic.WinHTMLEditor.WinForm
{
	/// <summary>The commands behind the editor's toolbar buttons, callable from the program's own toolbar.</summary>
	public class ToolbarItemOverrider
	{
		private readonly WinFormHtmlEditor m_editor;
		internal ToolbarItemOverrider(WinFormHtmlEditor editor) { m_editor = editor; }

		private RichTextBox Box { get { return m_editor.Box; } }

		public void OnCutButtonClicked(object sender, EventArgs e) { m_editor.Editor.Cut(); }
		public void OnCopyButtonClicked(object sender, EventArgs e) { m_editor.Editor.Copy(); }
		public void OnPasteButtonClicked(object sender, EventArgs e) { m_editor.Editor.Paste(); }
		public void OnPasteFromMsWordButtonClicked(object sender, EventArgs e) { m_editor.Editor.Paste(); }
		public void OnUndoButtonClicked(object sender, EventArgs e) { m_editor.Editor.Undo(); }
		public void OnRedoButtonClicked(object sender, EventArgs e) { m_editor.Editor.Redo(); }
		public void OnBoldButtonClicked(object sender, EventArgs e) { m_editor.Formatting.ToggleStyle(FontStyle.Bold); }
		public void OnItalicButtonClicked(object sender, EventArgs e) { m_editor.Formatting.ToggleStyle(FontStyle.Italic); }
		public void OnUnderlineButtonClicked(object sender, EventArgs e) { m_editor.Formatting.ToggleStyle(FontStyle.Underline); }
		public void OnStrikeThroughButtonClicked(object sender, EventArgs e) { m_editor.Formatting.ToggleStyle(FontStyle.Strikeout); }
		public void OnAlignLeftButtonClicked(object sender, EventArgs e) { m_editor.Formatting.AlignLeft(); }
		public void OnAlignCenterButtonClicked(object sender, EventArgs e) { m_editor.Formatting.AlignCenter(); }
		public void OnAlignRightButtonClicked(object sender, EventArgs e) { m_editor.Formatting.AlignRight(); }

		public void OnSuperScriptButtonClicked(object sender, EventArgs e)
		{
			Box.SelectionCharOffset = Box.SelectionCharOffset > 0 ? 0 : 4;
			m_editor.MarkChanged();
		}

		public void OnSubscriptButtonClicked(object sender, EventArgs e)
		{
			Box.SelectionCharOffset = Box.SelectionCharOffset < 0 ? 0 : -4;
			m_editor.MarkChanged();
		}

		public void OnUnOrderedListButtonClicked(object sender, EventArgs e)
		{
			Box.SelectionBullet = !Box.SelectionBullet;
			m_editor.MarkChanged();
		}

		/// <summary>
		/// The ordered-list button toggles the same bullets as the unordered one, so no numbered
		/// list is ever made, unlike the library's ordered-list command, which inserts a numbered
		/// list.
		/// </summary>
		public void OnOrderedListButtonClicked(object sender, EventArgs e) { OnUnOrderedListButtonClicked(sender, e); }

		public void OnIndentButtonClicked(object sender, EventArgs e)
		{
			Box.SelectionIndent += 20;
			m_editor.MarkChanged();
		}

		public void OnOutdentButtonClicked(object sender, EventArgs e)
		{
			Box.SelectionIndent = Math.Max(0, Box.SelectionIndent - 20);
			m_editor.MarkChanged();
		}

		public void OnFontForeColorButtonClicked(object sender, EventArgs e)
		{
			using (ColorDialog dialog = new ColorDialog { Color = Box.SelectionColor })
				if (dialog.ShowDialog(m_editor.FindForm()) == DialogResult.OK)
					m_editor.Formatting.ChangeForeColor(dialog.Color);
		}

		public void OnTextHighlightColorButtonClicked(object sender, EventArgs e)
		{
			using (ColorDialog dialog = new ColorDialog { Color = Box.SelectionBackColor })
				if (dialog.ShowDialog(m_editor.FindForm()) == DialogResult.OK)
					m_editor.Formatting.ChangeHighlightColor(dialog.Color);
		}

		public void OnHorizontalRuleButtonClicked(object sender, EventArgs e)
		{
			// The rule goes through HtmlReader, which writes it as a line of box-drawing
			// characters in the text rather than keeping a horizontal-rule element as the library
			// does.
			m_editor.Content.InsertHtml("<hr/>", false);
		}

		public void OnSymbolInsertButtonClicked(object sender, EventArgs e)
		{
			ISymbolDialog dialog = m_editor.Dialog.SymbolDialog;
			if (dialog != null && dialog.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(dialog.SelectedSymbol))
				m_editor.Content.InsertText(dialog.SelectedSymbol);
		}

		public void OnImageButtonClicked(object sender, EventArgs e)
		{
			if (m_editor.Dialog.ImageDialog != null)
				m_editor.Dialog.ImageDialog.ShowDialog();
		}

		/// <summary>Opens the table dialog; a table is entered as tab-separated lines.</summary>
		public void OnTableButtonClicked(object sender, EventArgs e)
		{
			if (m_editor.Dialog.TableDialog != null)
				m_editor.Dialog.TableDialog.ShowDialog();
		}

		public void OnTableCellEditingClicked(object sender, EventArgs e)
		{
			ITableCellDialog dialog = m_editor.Dialog.TableCellDialog;
			if (dialog == null)
				return;
			// The cell dialog always gets a new, empty element, not the cell at the caret whose
			// properties the library's cell editing reads and changes.
			dialog.Element = new TableCellElement();
			dialog.ShowDialog();
		}

		/// <summary>
		/// Opens the hyperlink dialog for the selection: OK inserts (or replaces) the link, and the
		/// dialog's RemoveLink turns the link back into plain text.
		/// </summary>
		public void OnHyperLinkButtonClicked(object sender, EventArgs e)
		{
			IHyperlinkDialog dialog = m_editor.Dialog.HyperlinkDialog;
			if (dialog == null)
				return;
			string text = Box.SelectedText;
			string href;
			m_editor.Links.TryGetValue(text, out href);
			HyperlinkElement element = new HyperlinkElement { HrefUrl = href, InnerHtml = WebUtility.HtmlEncode(text), TheActiveHTMLElement = m_editor };
			dialog.Element = element;
			if (dialog.ShowDialog() != DialogResult.OK)
				return;
			HyperlinkElement result = dialog.Element ?? element;
			if (dialog.RemoveLink)
			{
				m_editor.Links.Remove(text);
				Box.SelectionFont = new Font(Box.SelectionFont ?? Box.Font, FontStyle.Regular);
				Box.SelectionColor = m_editor.DefaultForeColor;
				m_editor.MarkChanged();
				return;
			}
			string inner = string.IsNullOrEmpty(result.InnerHtml) ? WebUtility.HtmlEncode(result.HrefUrl ?? "") : result.InnerHtml;
			string html = "<a href=\"" + WebUtility.HtmlEncode(result.HrefUrl ?? "") + "\"" +
				(string.IsNullOrEmpty(result.Title) ? "" : " title=\"" + WebUtility.HtmlEncode(result.Title) + "\"") +
				(string.IsNullOrEmpty(result.Target) ? "" : " target=\"" + WebUtility.HtmlEncode(result.Target) + "\"") + ">" + inner + "</a>";
			m_editor.Content.InsertHtml(html, false);
		}

		/// <summary>Opens the search dialog; each Find Next searches from the selection in its direction.</summary>
		public void OnSearchButtonClicked(object sender, EventArgs e)
		{
			ISearchDialog dialog = m_editor.Dialog.SearchDialog;
			if (dialog == null)
				return;
			dialog.FindNextClicked -= Find;
			dialog.FindNextClicked += Find;
			if (Box.SelectionLength > 0)
				dialog.PreloadedSearchText = Box.SelectedText;
			Form form = dialog as Form;
			if (form != null)
			{
				if (!form.Visible)
					form.Show(m_editor.FindForm());
				form.Activate();
			}
			else
				dialog.ShowDialog();
		}

		private void Find(object sender, SearchEventArg e)
		{
			if (string.IsNullOrEmpty(e.SearchText))
				return;
			RichTextBoxFinds options = RichTextBoxFinds.None;
			if (e.MatchCase)
				options |= RichTextBoxFinds.MatchCase;
			if (e.MatchWholeWordOnly)
				options |= RichTextBoxFinds.WholeWord;
			int found;
			if (e.Direction == SearchEventArg.SearchDirection.Up)
				found = Box.SelectionStart > 0 ? Box.Find(e.SearchText, 0, Box.SelectionStart, options | RichTextBoxFinds.Reverse) : -1;
			else
				found = Box.Find(e.SearchText, Math.Min(Box.TextLength, Box.SelectionStart + Box.SelectionLength), options);
			e.Found = found >= 0;
			if (e.Found)
			{
				// Mono's RichTextBox.Find returns the place without selecting it.
				Box.Select(found, e.SearchText.Length);
				Box.ScrollToCaret();
			}
		}

		/// <summary>
		/// Checks the spelling against the dictionary file of SpellCheckOptions: each unknown word is shown
		/// in the spelling dialog, whose requests (ignore, replace, delete, add) change the text; when no
		/// unknown word is left, SpellCheckCompleted is raised.
		/// </summary>
		public void OnCheckSpellingButtonClicked(object sender, EventArgs e)
		{
			WordDictionary dictionary = new WordDictionary(m_editor.SpellCheckOptions.DictionaryFilePath);
			SpellingContext first = NextUnknown(dictionary, 0);
			ISpellCheckerDialog dialog = m_editor.Dialog.SpellCheckerDialog;
			if (first == null || dialog == null)
			{
				m_editor.RaiseSpellCheckCompleted(false);
				return;
			}
			EventHandler<SpellingActionEventArgs> ignore = delegate(object s, SpellingActionEventArgs a)
			{
				Next(dialog, dictionary, a.Context.TextIndex + a.Context.CurrentWord.Length);
			};
			EventHandler<SpellingActionEventArgs> ignoreAll = delegate(object s, SpellingActionEventArgs a)
			{
				dictionary.Ignore(a.Context.CurrentWord);
				Next(dialog, dictionary, a.Context.TextIndex);
			};
			EventHandler<SpellingActionEventArgs> add = delegate(object s, SpellingActionEventArgs a)
			{
				dictionary.Add(a.Context.CurrentWord);
				Next(dialog, dictionary, a.Context.TextIndex);
			};
			EventHandler<SpellingActionEventArgs> delete = delegate(object s, SpellingActionEventArgs a)
			{
				Replace(a.Context.TextIndex, a.Context.CurrentWord.Length, "");
				dialog.DocumentText = Box.Text;
				Next(dialog, dictionary, a.Context.TextIndex);
			};
			EventHandler<ReplaceActionEventArgs> replace = delegate(object s, ReplaceActionEventArgs a)
			{
				Replace(a.Context.TextIndex, a.Context.CurrentWord.Length, a.ReplacementWord);
				dialog.DocumentText = Box.Text;
				Next(dialog, dictionary, a.Context.TextIndex + a.ReplacementWord.Length);
			};
			EventHandler<ReplaceActionEventArgs> replaceAll = delegate(object s, ReplaceActionEventArgs a)
			{
				MatchCollection matches = Regex.Matches(Box.Text, @"\b" + Regex.Escape(a.Context.CurrentWord) + @"\b");
				for (int i = matches.Count - 1; i >= 0; i--)
					Replace(matches[i].Index, matches[i].Length, a.ReplacementWord);
				dialog.DocumentText = Box.Text;
				Next(dialog, dictionary, a.Context.TextIndex + a.ReplacementWord.Length);
			};
			dialog.IgnoreActionRequested += ignore;
			dialog.IgnoreAllActionRequested += ignoreAll;
			dialog.AddToDictionaryActionRequested += add;
			dialog.DeleteActionRequested += delete;
			dialog.ReplaceActionRequested += replace;
			dialog.ReplaceAllActionRequested += replaceAll;
			bool canceled;
			try
			{
				dialog.Options = m_editor.SpellCheckOptions;
				dialog.DocumentText = Box.Text;
				dialog.Context = first;
				canceled = dialog.ShowDialog() != DialogResult.OK && NextUnknown(dictionary, 0) != null;
			}
			finally
			{
				dialog.IgnoreActionRequested -= ignore;
				dialog.IgnoreAllActionRequested -= ignoreAll;
				dialog.AddToDictionaryActionRequested -= add;
				dialog.DeleteActionRequested -= delete;
				dialog.ReplaceActionRequested -= replace;
				dialog.ReplaceAllActionRequested -= replaceAll;
			}
			m_editor.RaiseSpellCheckCompleted(canceled);
		}

		private void Replace(int index, int length, string text)
		{
			Box.Select(index, length);
			Box.SelectedText = text;
			m_editor.MarkChanged();
		}

		/// <summary>Hands the dialog the next unknown word from the position (or closes it when none is left) once its request has returned, as the library answers.</summary>
		private void Next(ISpellCheckerDialog dialog, WordDictionary dictionary, int from)
		{
			m_editor.BeginInvoke((MethodInvoker)delegate
			{
				SpellingContext next = NextUnknown(dictionary, from);
				if (next == null)
					dialog.Close(false);
				else
					dialog.Context = next;
			});
		}

		private SpellingContext NextUnknown(WordDictionary dictionary, int from)
		{
			string text = Box.Text;
			foreach (Match m in Regex.Matches(text, @"\p{L}+(?:'\p{L}+)?"))
			{
				if (m.Index < from || dictionary.Contains(m.Value))
					continue;
				return new SpellingContext(m.Value, m.Index, dictionary.Suggest(m.Value));
			}
			return null;
		}
	}

	/// <summary>Writes the editor's formatted text as an HTML fragment: one paragraph a line, runs as inline tags.</summary>
	internal static class HtmlWriter
	{
		public static string ToHtml(WinFormHtmlEditor editor)
		{
			if (editor.EditorMode == SpiceLogic.HtmlEditorControl.Domain.BOs.EditorModes.PlainText)
				return editor.Box.Text;
			return ToHtml(editor, 0, editor.Box.TextLength);
		}

		public static string ToHtml(WinFormHtmlEditor editor, int start, int length)
		{
			RichTextBox box = editor.Box;
			if (box.TextLength == 0 || length <= 0)
				return "";
			bool updating = editor.Updating;
			editor.Updating = true;
			int selStart = box.SelectionStart, selLength = box.SelectionLength;
			StringBuilder html = new StringBuilder();
			try
			{
				string text = box.Text;
				int end = Math.Min(text.Length, start + length);
				bool inList = false;
				int lineStart = start;
				while (lineStart <= end)
				{
					int lineEnd = text.IndexOf('\n', lineStart);
					if (lineEnd < 0 || lineEnd > end)
						lineEnd = end;
					box.Select(lineStart, 0);
					bool bullet = box.SelectionBullet;
					HorizontalAlignment align = editor.SelectionAlignment;
					if (bullet && !inList)
						html.Append("<ul>");
					if (!bullet && inList)
						html.Append("</ul>");
					inList = bullet;
					string tag = bullet ? "li" : "p";
					html.Append('<').Append(tag);
					if (align != HorizontalAlignment.Left)
						html.Append(" style=\"text-align:").Append(align == HorizontalAlignment.Center ? "center" : "right").Append('"');
					html.Append('>');
					AppendRuns(editor, html, text, lineStart, lineEnd);
					html.Append("</").Append(tag).Append('>');
					lineStart = lineEnd + 1;
					if (lineEnd >= end)
						break;
				}
				if (inList)
					html.Append("</ul>");
			}
			finally
			{
				box.Select(selStart, selLength);
				editor.Updating = updating;
			}
			return html.ToString();
		}

		private static void AppendRuns(WinFormHtmlEditor editor, StringBuilder html, string text, int from, int to)
		{
			RichTextBox box = editor.Box;
			int i = from;
			while (i < to)
			{
				box.Select(i, 1);
				Font font = box.SelectionFont ?? box.Font;
				Color fore = box.SelectionColor, back = box.SelectionBackColor;
				int offset = box.SelectionCharOffset;
				int j = i + 1;
				while (j < to)
				{
					box.Select(j, 1);
					Font f = box.SelectionFont ?? box.Font;
					if (!f.Equals(font) || box.SelectionColor != fore || box.SelectionBackColor != back || box.SelectionCharOffset != offset)
						break;
					j++;
				}
				string run = text.Substring(i, j - i);
				string encoded = WebUtility.HtmlEncode(run);
				string href;
				if (font.Underline && editor.Links.TryGetValue(run, out href))
				{
					html.Append("<a href=\"").Append(WebUtility.HtmlEncode(href)).Append("\">").Append(encoded).Append("</a>");
					i = j;
					continue;
				}
				List<string> style = new List<string>();
				if (!string.Equals(font.Name, box.Font.Name, StringComparison.OrdinalIgnoreCase))
					style.Add("font-family:" + font.Name);
				if (Math.Abs(font.SizeInPoints - box.Font.SizeInPoints) > 0.1)
					style.Add("font-size:" + font.SizeInPoints.ToString(CultureInfo.InvariantCulture) + "pt");
				if (fore.ToArgb() != box.ForeColor.ToArgb())
					style.Add("color:" + ColorTranslator.ToHtml(fore));
				if (back.ToArgb() != box.BackColor.ToArgb())
					style.Add("background-color:" + ColorTranslator.ToHtml(back));
				StringBuilder open = new StringBuilder(), close = new StringBuilder();
				if (style.Count > 0) { open.Append("<span style=\"").Append(string.Join("; ", style.ToArray())).Append("\">"); close.Insert(0, "</span>"); }
				if (font.Bold) { open.Append("<strong>"); close.Insert(0, "</strong>"); }
				if (font.Italic) { open.Append("<em>"); close.Insert(0, "</em>"); }
				if (font.Underline) { open.Append("<u>"); close.Insert(0, "</u>"); }
				if (font.Strikeout) { open.Append("<s>"); close.Insert(0, "</s>"); }
				if (offset > 0) { open.Append("<sup>"); close.Insert(0, "</sup>"); }
				if (offset < 0) { open.Append("<sub>"); close.Insert(0, "</sub>"); }
				html.Append(open).Append(encoded.Replace("\t", "&#9;")).Append(close);
				i = j;
			}
		}
	}

	/// <summary>Reads HTML into the editor as formatted text.</summary>
	internal static class HtmlReader
	{
		private sealed class Style
		{
			public string Font;
			public float Size;
			public FontStyle FontStyle;
			public Color? Fore;
			public Color? Back;
			public int Offset;
			public string Href;
			public Style Copy() { return (Style)MemberwiseClone(); }
		}

		public static void Append(WinFormHtmlEditor editor, string html)
		{
			Insert(editor, html, editor.Box.TextLength);
		}

		/// <summary>Inserts HTML at a position and leaves the caret after it.</summary>
		public static void Insert(WinFormHtmlEditor editor, string html, int position)
		{
			HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
			doc.LoadHtml(html ?? "");
			RichTextBox box = editor.Box;
			box.Select(position, 0);
			Style root = new Style { Font = box.Font.Name, Size = box.Font.SizeInPoints, FontStyle = FontStyle.Regular };
			Walk(editor, doc.DocumentNode, root, false);
		}

		private static void Write(WinFormHtmlEditor editor, string text, Style s)
		{
			if (text.Length == 0)
				return;
			RichTextBox box = editor.Box;
			int start = box.SelectionStart;
			box.SelectionLength = 0;
			box.SelectedText = text;
			// Mono's box gives inserted text the format of the text before it, so the run is
			// formatted once it stands.
			box.Select(start, text.Length);
			box.SelectionFont = new Font(s.Font, s.Size, s.FontStyle);
			box.SelectionColor = s.Fore ?? box.ForeColor;
			box.SelectionBackColor = s.Back ?? box.BackColor;
			box.SelectionCharOffset = s.Offset;
			if (s.Href != null)
				editor.Links[text] = s.Href;
			box.Select(start + text.Length, 0);
		}

		private static void NewLine(WinFormHtmlEditor editor, Style s)
		{
			RichTextBox box = editor.Box;
			int pos = box.SelectionStart;
			if (pos > 0 && box.Text[pos - 1] != '\n')
				Write(editor, "\n", s);
		}

		private static void Walk(WinFormHtmlEditor editor, HtmlNode node, Style style, bool bullet)
		{
			foreach (HtmlNode child in node.ChildNodes)
			{
				if (child.NodeType == HtmlNodeType.Text)
				{
					string text = WebUtility.HtmlDecode(Regex.Replace(child.InnerText, @"[\r\n\t ]+", " ")).Replace('\u00a0', ' ');
					Write(editor, text, style);
					continue;
				}
				if (child.NodeType != HtmlNodeType.Element)
					continue;
				string name = child.Name.ToLowerInvariant();
				if (name == "script" || name == "style" || name == "head" || name == "title")
					continue;
				if (name == "br")
				{
					Write(editor, "\n", style);
					continue;
				}
				if (name == "hr")
				{
					NewLine(editor, style);
					Write(editor, new string('\u2500', 20) + "\n", style);
					continue;
				}
				Style s = style.Copy();
				switch (name)
				{
					case "b": case "strong": s.FontStyle |= FontStyle.Bold; break;
					case "i": case "em": s.FontStyle |= FontStyle.Italic; break;
					case "u": s.FontStyle |= FontStyle.Underline; break;
					case "s": case "strike": case "del": s.FontStyle |= FontStyle.Strikeout; break;
					case "sup": s.Offset = 4; break;
					case "sub": s.Offset = -4; break;
					case "a":
						if (child.GetAttributeValue("href", null) != null)
						{
							s.Href = WebUtility.HtmlDecode(child.GetAttributeValue("href", ""));
							s.FontStyle |= FontStyle.Underline;
							s.Fore = Color.Blue;
						}
						break;
					case "font":
						if (child.GetAttributeValue("face", null) != null)
							s.Font = child.GetAttributeValue("face", "").Split(',')[0].Trim('\'', '"', ' ');
						if (child.GetAttributeValue("color", null) != null)
							s.Fore = ParseColor(child.GetAttributeValue("color", ""), s.Fore);
						break;
				}
				ApplyCss(child.GetAttributeValue("style", ""), s);
				bool block = name == "p" || name == "div" || name == "li" || name == "tr" || name == "ul" || name == "ol" ||
					name == "table" || name == "blockquote" || (name.Length == 2 && name[0] == 'h' && char.IsDigit(name[1]));
				if (name.Length == 2 && name[0] == 'h' && char.IsDigit(name[1]))
					s.FontStyle |= FontStyle.Bold;
				if (block)
					NewLine(editor, style);
				RichTextBox box = editor.Box;
				int blockStart = box.SelectionStart;
				if (name == "td" || name == "th")
				{
					if (child.PreviousSibling != null && child.ParentNode.ChildNodes.IndexOf(child) > 0 && box.SelectionStart > 0 && box.Text[box.SelectionStart - 1] != '\n')
						Write(editor, "\t", style);
				}
				Walk(editor, child, s, bullet || name == "li");
				if (block)
				{
					int blockEnd = box.SelectionStart;
					box.Select(blockStart, Math.Max(0, blockEnd - blockStart));
					string align = CssValue(child.GetAttributeValue("style", ""), "text-align") ?? child.GetAttributeValue("align", null);
					if (align != null)
						editor.SelectionAlignment = align.Equals("center", StringComparison.OrdinalIgnoreCase) ? HorizontalAlignment.Center :
							align.Equals("right", StringComparison.OrdinalIgnoreCase) ? HorizontalAlignment.Right : HorizontalAlignment.Left;
					if (name == "li")
						box.SelectionBullet = true;
					box.Select(blockEnd, 0);
					if (name != "ul" && name != "ol" && name != "table" && (box.SelectionStart < box.TextLength || !IsLast(child)))
						Write(editor, "\n", style);
				}
			}
		}

		/// <summary>Whether nothing follows the node in its document: its block then ends the text with no line break after it.</summary>
		private static bool IsLast(HtmlNode node)
		{
			for (; node != null; node = node.ParentNode)
				if (node.NextSibling != null)
					return false;
			return true;
		}

		private static void ApplyCss(string css, Style s)
		{
			string v;
			if ((v = CssValue(css, "font-family")) != null)
				s.Font = v.Split(',')[0].Trim('\'', '"', ' ');
			if ((v = CssValue(css, "font-size")) != null)
				s.Size = ParsePoints(v, s.Size);
			if ((v = CssValue(css, "color")) != null)
				s.Fore = ParseColor(v, s.Fore);
			if ((v = CssValue(css, "background-color")) != null)
				s.Back = ParseColor(v, s.Back);
			if ((v = CssValue(css, "font-weight")) != null && (v == "bold" || v == "700"))
				s.FontStyle |= FontStyle.Bold;
			if ((v = CssValue(css, "font-style")) != null && v == "italic")
				s.FontStyle |= FontStyle.Italic;
			if ((v = CssValue(css, "text-decoration")) != null)
			{
				if (v.Contains("underline")) s.FontStyle |= FontStyle.Underline;
				if (v.Contains("line-through")) s.FontStyle |= FontStyle.Strikeout;
			}
		}

		private static string CssValue(string css, string name)
		{
			if (string.IsNullOrEmpty(css))
				return null;
			Match m = Regex.Match(css, @"(?:^|;)\s*" + Regex.Escape(name) + @"\s*:\s*([^;]+)", RegexOptions.IgnoreCase);
			return m.Success ? m.Groups[1].Value.Trim().ToLowerInvariant() : null;
		}

		private static Color? ParseColor(string value, Color? fallback)
		{
			try
			{
				Match rgb = Regex.Match(value, @"rgb\(\s*(\d+)\s*,\s*(\d+)\s*,\s*(\d+)\s*\)");
				if (rgb.Success)
					return Color.FromArgb(int.Parse(rgb.Groups[1].Value), int.Parse(rgb.Groups[2].Value), int.Parse(rgb.Groups[3].Value));
				return ColorTranslator.FromHtml(value.Trim());
			}
			catch (Exception)
			{
				return fallback;
			}
		}

		/// <summary>A CSS or editor size ("12pt", "16px", "1.2em" or a number of points) in points.</summary>
		internal static float ParsePoints(string size, float fallback)
		{
			if (string.IsNullOrEmpty(size))
				return fallback;
			Match m = Regex.Match(size.Trim().ToLowerInvariant(), @"^([\d.]+)\s*(pt|px|em)?");
			float value;
			if (!m.Success || !float.TryParse(m.Groups[1].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out value) || value <= 0)
				return fallback;
			switch (m.Groups[2].Value)
			{
				case "px": return value * 0.75f;
				case "em": return value * fallback;
				default: return value;
			}
		}
	}

	/// <summary>The editing area seen as a document: its selection gives text ranges.</summary>
	internal sealed class EditorDocument : mshtml.IHTMLDocument2, mshtml.IHTMLSelectionObject
	{
		private readonly WinFormHtmlEditor m_editor;
		public EditorDocument(WinFormHtmlEditor editor) { m_editor = editor; }

		public mshtml.IHTMLSelectionObject selection { get { return this; } }

		public string title
		{
			get { return m_editor.DocumentTitle; }
			set { m_editor.DocumentTitle = value; }
		}

		public object createRange()
		{
			return new EditorTextRange(m_editor, m_editor.Box.SelectionStart, m_editor.Box.SelectionLength);
		}

		public void empty() { m_editor.Selection.DeselectAll(); }

		/// <summary>
		/// Only "Text" or "None" is given here; MSHTML's selection type can also be "Control" when
		/// an element such as an image is selected.
		/// </summary>
		public string type { get { return m_editor.Box.SelectionLength > 0 ? "Text" : "None"; } }
	}

	/// <summary>A range of the editor's text.</summary>
	internal sealed class EditorTextRange : mshtml.IHTMLTxtRange
	{
		private readonly WinFormHtmlEditor m_editor;

		public EditorTextRange(WinFormHtmlEditor editor, int start, int length)
		{
			m_editor = editor;
			Start = start;
			Length = length;
		}

		public int Start { get; private set; }
		public int Length { get; private set; }

		public string text
		{
			get { return m_editor.Box.Text.Substring(Start, Length); }
			set
			{
				m_editor.Box.Select(Start, Length);
				m_editor.Box.SelectedText = value ?? "";
				Length = (value ?? "").Length;
				m_editor.MarkChanged();
			}
		}

		public string htmlText { get { return HtmlWriter.ToHtml(m_editor, Start, Length); } }

		/// <summary>Grows the range to whole words (without the space after) or sentences.</summary>
		public bool expand(string unit)
		{
			string all = m_editor.Box.Text;
			int s = Start, e = Start + Length;
			Func<char, bool> inside;
			// Only "word" and "sentence" grow the range; MSHTML's expand also accepts "character"
			// and "textedit", which give false here and leave the range as it was.
			if (string.Equals(unit, "word", StringComparison.OrdinalIgnoreCase))
				inside = c => char.IsLetterOrDigit(c) || c == '_' || c == '\'';
			else if (string.Equals(unit, "sentence", StringComparison.OrdinalIgnoreCase))
				inside = c => c != '.' && c != '!' && c != '?' && c != '\n';
			else
				return false;
			while (s > 0 && inside(all[s - 1]))
				s--;
			while (e < all.Length && inside(all[e]))
				e++;
			bool grown = s != Start || e != Start + Length;
			Start = s;
			Length = e - s;
			return grown;
		}

		public void collapse(bool start)
		{
			if (!start)
				Start += Length;
			Length = 0;
		}

		public void select()
		{
			m_editor.Box.Select(Start, Length);
		}
	}
}
