// Stand-in for the SpiceLogic WinForms HTML editor library: the editor control, editing formatted text in a RichTextBox and reading/writing it as HTML.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using HtmlAgilityPack;
using SpiceLogic.HtmlEditorControl.Domain.BOs;
using SpiceLogic.HtmlEditorControl.Domain.BOs.EditorEventArgs;
using SpiceLogic.HtmlEditorControl.Domain.BOs.Entities;
using SpiceLogic.HtmlEditorControl.Domain.Dialogs;
using SpiceLogic.HtmlEditorControl.FrameworkExtensions;
using SpiceLogic.HtmlEditorControl.FrameworkExtensions.SpellCheck;

namespace WinFormHtmlEditor
{
}

namespace WinFormHtmlEditor.Toolbars
{
}

namespace WinFormHtmlEditor.Tools
{
}

namespace SpiceLogic.WinHTMLEditor.WinForm
{
	/// <summary>
	/// An HTML editor: formatted text (bold, italic, underline, strike, fonts, colours, alignment, bullets,
	/// links) edited in a RichTextBox. BodyHtml reads the text back as an HTML fragment and sets it from HTML.
	/// </summary>
	public class WinFormHtmlEditor : UserControl
	{
		private readonly RichTextBox m_box;
		private readonly Dictionary<string, string> m_links = new Dictionary<string, string>();
		private string m_html = "";
		private bool m_dirty;
		private string m_pendingHtml;
		private bool m_updating;
		private EditorModes m_mode = EditorModes.FormattedText;
		private ContextMenuStrip m_editorMenu;

		public WinFormHtmlEditor()
		{
			m_box = new RichTextBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.None, AcceptsTab = false, HideSelection = false, DetectUrls = false };
			Toolbar1 = new ToolStrip { Dock = DockStyle.Top };
			Toolbar2 = new ToolStrip { Dock = DockStyle.Top };
			ToolbarFooter = new ToolStrip { Dock = DockStyle.Bottom };
			Controls.Add(m_box);
			Controls.Add(Toolbar2);
			Controls.Add(Toolbar1);
			Controls.Add(ToolbarFooter);

			DefaultFontFamily = "Calibri";
			DefaultForeColor = Color.Black;
			BodyColor = Color.White;
			Options = new EditorOptions();
			SpellCheckOptions = new SpellCheckOptions();
			Dialog = new EditorDialogs();
			Selection = new SelectionService(this);
			Caret = new CaretService(this);
			Formatting = new FormattingService(this);
			StateQuery = new StateQueryService(this);
			Editor = new EditorService(this);
			Content = new ContentService(this);
			ToolbarItemOverrider = new ToolbarItemOverrider(this);

			m_box.TextChanged += delegate
			{
				if (m_updating)
					return;
				m_dirty = true;
				OnHtmlChanged();
			};
			// Mono's box drops the formatting of text put in before its handle exists, so such a
			// body is put in again once the handle is there.
			m_box.HandleCreated += delegate
			{
				if (m_pendingHtml != null)
					m_box.BeginInvoke(new MethodInvoker(delegate
					{
						string html = m_pendingHtml;
						m_pendingHtml = null;
						if (html != null)
							PutBody(html);
					}));
			};
			m_box.SelectionChanged += delegate
			{
				// Under Mono the box reports a typed key's new caret before its new text.
				if (!m_updating)
					m_dirty = true;
				if (!m_updating && SelectionChanged != null)
					SelectionChanged(this, EventArgs.Empty);
			};
			m_box.KeyDown += delegate(object sender, KeyEventArgs e)
			{
				EditorKeyEventArgs args = new EditorKeyEventArgs((int)e.KeyCode, e.Control, e.Shift, e.Alt);
				if (KeyDown != null)
					KeyDown(this, args);
				if (args.Cancel)
				{
					e.Handled = true;
					e.SuppressKeyPress = true;
				}
				else if (e.Control && e.KeyCode == Keys.V)
				{
					Editor.Paste();
					e.Handled = true;
					e.SuppressKeyPress = true;
				}
			};
			m_box.MouseDoubleClick += delegate(object sender, MouseEventArgs e)
			{
				if (DoubleClick != null)
					DoubleClick(this, new EditorMouseEventArgs(e.Button, e.X, e.Y));
			};
		}

		internal RichTextBox Box { get { return m_box; } }

		/// <summary>
		/// The alignment of the selected paragraphs. Mono's box fails (a null reference) on a wrapped line of the text's first
		/// paragraph, looking for that paragraph's start before the first line: there the selection is taken from the text's start.
		/// </summary>
		internal HorizontalAlignment SelectionAlignment
		{
			get { return FromFirstParagraphStart(delegate { return m_box.SelectionAlignment; }); }
			set { FromFirstParagraphStart(delegate { m_box.SelectionAlignment = value; return value; }); }
		}

		private HorizontalAlignment FromFirstParagraphStart(Func<HorizontalAlignment> alignment)
		{
			int start = m_box.SelectionStart, length = m_box.SelectionLength;
			if (start == 0 || m_box.Text.LastIndexOf('\n', start - 1) >= 0)
				return alignment();
			bool updating = m_updating;
			m_updating = true;
			try
			{
				m_box.Select(0, start + length);
				return alignment();
			}
			finally
			{
				m_box.Select(start, length);
				m_updating = updating;
			}
		}

		#region Properties set by the designer

		public string BackgroundImagePath { get; set; }
		public string BaseUrl { get; set; }
		public string BodyStyle { get; set; }
		public string Charset { get; set; }
		public string DocumentCSSFilePath { get; set; }
		public string DocumentTitle { get; set; }
		public ScrollBarVisibility ScrollBarSetting { get; set; }
		public ContextMenuStrip ToolbarContextMenuStrip { get; set; }
		public bool z__ignore { get; set; }
		public ToolStrip Toolbar1 { get; private set; }
		public ToolStrip Toolbar2 { get; private set; }
		public ToolStrip ToolbarFooter { get; private set; }
		public EditorOptions Options { get; private set; }
		public SpellCheckOptions SpellCheckOptions { get; private set; }

		/// <summary>The body's colour, also the background of text that has none of its own.</summary>
		public Color BodyColor
		{
			get { return m_box.BackColor; }
			set { m_box.BackColor = value; m_box.SelectionBackColor = value; }
		}

		/// <summary>The font of new text.</summary>
		public string DefaultFontFamily
		{
			get { return m_defaultFontFamily; }
			set
			{
				m_defaultFontFamily = string.IsNullOrEmpty(value) ? "Microsoft Sans Serif" : value;
				m_box.Font = new Font(m_defaultFontFamily, 11f);
			}
		}
		private string m_defaultFontFamily;

		public new Color DefaultForeColor
		{
			get { return m_box.ForeColor; }
			set { m_box.ForeColor = value; }
		}

		/// <summary>The context menu of the editing area; its opening raises ContextMenuShowing.</summary>
		public ContextMenuStrip EditorContextMenuStrip
		{
			get { return m_editorMenu; }
			set
			{
				if (m_editorMenu != null)
					m_editorMenu.Opening -= EditorMenu_Opening;
				m_editorMenu = value;
				m_box.ContextMenuStrip = value;
				if (m_editorMenu != null)
					m_editorMenu.Opening += EditorMenu_Opening;
			}
		}

		private void EditorMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ContextMenuShowingEventArgs args = new ContextMenuShowingEventArgs();
			if (ContextMenuShowing != null)
				ContextMenuShowing(this, args);
			e.Cancel = args.Cancel;
		}

		#endregion

		#region Content

		/// <summary>The body as an HTML fragment.</summary>
		public string BodyHtml
		{
			get
			{
				if (m_pendingHtml != null)
					return m_pendingHtml;
				if (m_dirty)
				{
					m_html = HtmlWriter.ToHtml(this);
					m_dirty = false;
				}
				return m_html;
			}
			set
			{
				PutBody(value);
				OnHtmlChanged();
			}
		}

		/// <summary>Puts a body into the box; the setter raises the change, the same body put in again once the box has its window does not.</summary>
		private void PutBody(string value)
		{
			m_updating = true;
			try
			{
				m_box.Clear();
				m_links.Clear();
				if (m_mode == EditorModes.PlainText)
					m_box.Text = value ?? "";
				else
					HtmlReader.Append(this, value ?? "");
				m_box.Select(0, 0);
			}
			finally
			{
				m_updating = false;
			}
			m_html = value ?? "";
			m_dirty = m_mode == EditorModes.PlainText;
			m_pendingHtml = m_box.IsHandleCreated ? null : m_html;
		}

		/// <summary>The body wrapped in a full HTML document.</summary>
		public string DocumentHtml
		{
			get { return "<html><head><title>" + WebUtility.HtmlEncode(DocumentTitle ?? "") + "</title></head><body>" + BodyHtml + "</body></html>"; }
			set
			{
				Match m = Regex.Match(value ?? "", @"<body[^>]*>(.*)</body>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
				BodyHtml = m.Success ? m.Groups[1].Value : (value ?? "");
			}
		}

		/// <summary>
		/// FormattedText edits formatted text; PlainText shows and edits the HTML source as text;
		/// Preview shows the formatted text read-only.
		/// </summary>
		public EditorModes EditorMode
		{
			get { return m_mode; }
			set
			{
				if (m_mode == value)
					return;
				string html = BodyHtml;
				m_mode = value;
				BodyHtml = html;
				m_box.ReadOnly = value == EditorModes.Preview;
			}
		}

		internal Dictionary<string, string> Links { get { return m_links; } }
		internal bool Updating { get { return m_updating; } set { m_updating = value; } }

		internal void MarkChanged()
		{
			m_dirty = true;
			OnHtmlChanged();
		}

		private void OnHtmlChanged()
		{
			if (HtmlChanged != null)
				HtmlChanged(this, EventArgs.Empty);
		}

		#endregion

		#region Services and events

		public EditorDialogs Dialog { get; private set; }
		public SelectionService Selection { get; private set; }
		public CaretService Caret { get; private set; }
		public FormattingService Formatting { get; private set; }
		public StateQueryService StateQuery { get; private set; }
		public EditorService Editor { get; private set; }
		public ContentService Content { get; private set; }
		public ToolbarItemOverrider ToolbarItemOverrider { get; private set; }

		public event EventHandler<ContextMenuShowingEventArgs> ContextMenuShowing;
		public event EventHandler<EventArgs> HtmlChanged;
		public event EventHandler<EventArgs> SelectionChanged;
		public new event EventHandler<EditorMouseEventArgs> DoubleClick;
		public new event EventHandler<EditorKeyEventArgs> KeyDown;
		public event EventHandler<SpellCheckCompletedEventArgs> SpellCheckCompleted;
		public event EventHandler<PastingHtmlEventArgs> Pasting;

		internal void RaisePasting(PastingHtmlEventArgs e)
		{
			if (Pasting != null)
				Pasting(this, e);
		}

		internal void RaiseSpellCheckCompleted(bool canceled)
		{
			if (SpellCheckCompleted != null)
				SpellCheckCompleted(this, new SpellCheckCompletedEventArgs(canceled));
		}

		/// <summary>The editing area as a document with a selection and text ranges.</summary>
		public mshtml.IHTMLDocument2 GetMshtmlDoc2()
		{
			// Returns this stub's own EditorDocument built over the RichTextBox, not the live
			// document of the browser control that the library's editor hands out.
			return new EditorDocument(this);
		}

		public new bool Focus()
		{
			return m_box.Focus();
		}

		#endregion
	}

	/// <summary>Editor options set by the designer.</summary>
	public class EditorOptions
	{
		public EditorOptions() { FTPSettingsForRemoteResources = new FtpSettings(); }
		public HtmlContentTypes DefaultHtmlType { get; set; }
		public EnteryKeyResponses EnterKeyResponse { get; set; }
		public Font FooterTagNavigatorFont { get; set; }
		public Color FooterTagNavigatorTextColor { get; set; }
		public FtpSettings FTPSettingsForRemoteResources { get; private set; }
		public string YouTubeVideoIFrameDefaultCSS { get; set; }
	}

	/// <summary>Where images are uploaded (not used on this machine).</summary>
	public class FtpSettings
	{
		public string Host { get; set; }
		public string UserName { get; set; }
		public string Password { get; set; }
		public string RemoteFolderPath { get; set; }
		public string UrlOfTheRemoteFolderPath { get; set; }
	}

	/// <summary>The dialogs that the editor opens; the program puts its own forms here.</summary>
	public class EditorDialogs
	{
		public ITableCellDialog TableCellDialog { get; set; }
		public ITableDialog TableDialog { get; set; }
		public ISymbolDialog SymbolDialog { get; set; }
		public ISpellCheckerDialog SpellCheckerDialog { get; set; }
		public ISearchDialog SearchDialog { get; set; }
		public IImageDialog ImageDialog { get; set; }
		public IHyperlinkDialog HyperlinkDialog { get; set; }
	}

	public class SelectionService
	{
		private readonly WinFormHtmlEditor m_editor;
		internal SelectionService(WinFormHtmlEditor editor) { m_editor = editor; }

		public int GetSelectionLength() { return m_editor.Box.SelectionLength; }
		public void SelectAll() { m_editor.Box.SelectAll(); }
		public void DeselectAll() { m_editor.Box.Select(m_editor.Box.SelectionStart, 0); }

		/// <summary>The selection as HTML; with no selection, the link or word at the caret.</summary>
		public string GetSelectedHTML()
		{
			RichTextBox box = m_editor.Box;
			int start = box.SelectionStart, length = box.SelectionLength;
			if (length == 0)
			{
				EditorTextRange word = new EditorTextRange(m_editor, start, 0);
				word.expand("word");
				start = word.Start;
				length = word.Length;
			}
			return HtmlWriter.ToHtml(m_editor, start, length);
		}
	}

	public class CaretService
	{
		private readonly WinFormHtmlEditor m_editor;
		internal CaretService(WinFormHtmlEditor editor) { m_editor = editor; }

		public int GetCaretIndex() { return m_editor.Box.SelectionStart; }
		public void SetCaretByIndex(int index) { m_editor.Box.Select(Math.Max(0, Math.Min(index, m_editor.Box.TextLength)), 0); }
		public void Show(bool scrollToCaret)
		{
			m_editor.Box.Focus();
			if (scrollToCaret)
				m_editor.Box.ScrollToCaret();
		}
	}

	/// <summary>Formatting of the selection (or of the text typed next, with no selection).</summary>
	public class FormattingService
	{
		private readonly WinFormHtmlEditor m_editor;
		internal FormattingService(WinFormHtmlEditor editor) { m_editor = editor; }

		private RichTextBox Box { get { return m_editor.Box; } }

		private Font CurrentFont { get { return Box.SelectionFont ?? Box.Font; } }

		private void Changed() { m_editor.MarkChanged(); }

		public void ChangeForeColor(Color color) { Box.SelectionColor = color; Changed(); }
		public void ChangeHighlightColor(Color color) { Box.SelectionBackColor = color; Changed(); }

		public void ChangeFontName(string name)
		{
			Box.SelectionFont = new Font(name, CurrentFont.SizeInPoints, CurrentFont.Style);
			Changed();
		}

		/// <summary>Takes a size such as "12pt" (or a bare number of points).</summary>
		public void ChangeFontSize(string size)
		{
			Box.SelectionFont = new Font(CurrentFont.FontFamily, HtmlReader.ParsePoints(size, CurrentFont.SizeInPoints), CurrentFont.Style);
			Changed();
		}

		public void ChangeFont(string name, string size, Color color)
		{
			Box.SelectionFont = new Font(name, HtmlReader.ParsePoints(size, CurrentFont.SizeInPoints), CurrentFont.Style);
			Box.SelectionColor = color;
			Changed();
		}

		internal void ToggleStyle(FontStyle style)
		{
			Font f = CurrentFont;
			Box.SelectionFont = new Font(f, f.Style ^ style);
			Changed();
		}

		public void AlignLeft() { m_editor.SelectionAlignment = HorizontalAlignment.Left; Changed(); }
		public void AlignCenter() { m_editor.SelectionAlignment = HorizontalAlignment.Center; Changed(); }
		public void AlignRight() { m_editor.SelectionAlignment = HorizontalAlignment.Right; Changed(); }
		public void RemoveAlignment() { AlignLeft(); }
	}

	/// <summary>The state of the selection, for toolbar and menu items.</summary>
	public class StateQueryService
	{
		private readonly WinFormHtmlEditor m_editor;
		internal StateQueryService(WinFormHtmlEditor editor) { m_editor = editor; }

		private RichTextBox Box { get { return m_editor.Box; } }
		private Font CurrentFont { get { return Box.SelectionFont ?? Box.Font; } }

		public bool CanCut() { return !Box.ReadOnly && Box.SelectionLength > 0; }
		public bool CanCopy() { return Box.SelectionLength > 0; }
		public bool CanDelete() { return CanCut(); }
		public bool CanUndo() { return Box.CanUndo; }
		public bool CanRedo() { return Box.CanRedo; }

		public bool CanPaste()
		{
			try
			{
				return !Box.ReadOnly && (Clipboard.ContainsText() || Clipboard.ContainsText(TextDataFormat.Html));
			}
			catch (Exception)
			{
				return false;
			}
		}

		public string GetActiveFontFamilyName() { return CurrentFont.Name; }
		public string GetActiveFontSize() { return CurrentFont.SizeInPoints.ToString(CultureInfo.InvariantCulture) + "pt"; }
		public Color GetActiveForeColor() { return Box.SelectionColor; }
		public Color GetActiveHighlightColor() { return Box.SelectionBackColor; }
		public bool IsBold() { return CurrentFont.Bold; }
		public bool IsItalic() { return CurrentFont.Italic; }
		public bool IsUnderline() { return CurrentFont.Underline && !IsHyperLink(); }
		public bool IsStrikeThrough() { return CurrentFont.Strikeout; }
		public bool IsSuperscript() { return Box.SelectionCharOffset > 0; }
		public bool IsSubscript() { return Box.SelectionCharOffset < 0; }
		public bool IsJustifyLeft() { return m_editor.SelectionAlignment == HorizontalAlignment.Left; }
		public bool IsJustifyCenter() { return m_editor.SelectionAlignment == HorizontalAlignment.Center; }
		public bool IsJustifyRight() { return m_editor.SelectionAlignment == HorizontalAlignment.Right; }
		public bool IsUnorderedList() { return Box.SelectionBullet; }
		/// <summary>
		/// IsOrderedList, IsTable, IsTableCell and IsImage always give false in this stub, whatever
		/// the selection holds. The library's editor reports these from the HTML document under the
		/// caret.
		/// </summary>
		public bool IsOrderedList() { return false; }
		public bool IsTable() { return false; }
		public bool IsTableCell() { return false; }
		public bool IsImage() { return false; }

		public bool IsHyperLink()
		{
			string html = m_editor.Selection.GetSelectedHTML();
			return html.IndexOf("<a ", StringComparison.OrdinalIgnoreCase) >= 0;
		}
	}

	/// <summary>Clipboard and delete commands.</summary>
	public class EditorService
	{
		private readonly WinFormHtmlEditor m_editor;
		internal EditorService(WinFormHtmlEditor editor) { m_editor = editor; }

		public void Cut() { m_editor.Box.Cut(); }
		public void Copy() { m_editor.Box.Copy(); }
		public void Delete() { m_editor.Box.SelectedText = ""; }
		public void Undo() { m_editor.Box.Undo(); }
		public void Redo() { m_editor.Box.Redo(); }

		/// <summary>Pastes the clipboard's HTML (or text), after the Pasting event.</summary>
		public void Paste()
		{
			PastingHtmlEventArgs args = new PastingHtmlEventArgs();
			try
			{
				if (Clipboard.ContainsText(TextDataFormat.Html))
				{
					args.PastingRawHtml = Clipboard.GetText(TextDataFormat.Html);
					Match m = Regex.Match(args.PastingRawHtml, "<!--StartFragment-->(.*)<!--EndFragment-->", RegexOptions.Singleline);
					if (m.Success)
						args.PastingHtml = m.Groups[1].Value;
				}
				else if (Clipboard.ContainsText())
				{
					args.PastingHtml = WebUtility.HtmlEncode(Clipboard.GetText()).Replace("\r\n", "<br/>").Replace("\n", "<br/>");
				}
			}
			catch (Exception)
			{
				return;
			}
			m_editor.RaisePasting(args);
			if (!args.Cancel && !string.IsNullOrEmpty(args.PastingHtml))
				m_editor.Content.InsertHtml(args.PastingHtml, false);
		}
	}

	/// <summary>Inserting content at the caret.</summary>
	public class ContentService
	{
		private readonly WinFormHtmlEditor m_editor;
		internal ContentService(WinFormHtmlEditor editor)
		{
			m_editor = editor;
			TableAuthoringService = new TableAuthoringService(editor);
		}

		public TableAuthoringService TableAuthoringService { get; private set; }

		/// <summary>Replaces the selection with formatted HTML.</summary>
		public void InsertHtml(string html, bool selectInserted)
		{
			RichTextBox box = m_editor.Box;
			int start = box.SelectionStart;
			box.SelectedText = "";
			HtmlReader.Insert(m_editor, html, start);
			if (selectInserted)
				box.Select(start, box.SelectionStart - start);
			m_editor.MarkChanged();
		}

		public void InsertText(string text)
		{
			m_editor.Box.SelectedText = text;
			m_editor.MarkChanged();
		}
	}

	/// <summary>Table row and column commands; a table is kept as tab-separated lines.</summary>
	public class TableAuthoringService
	{
		private readonly WinFormHtmlEditor m_editor;
		internal TableAuthoringService(WinFormHtmlEditor editor) { m_editor = editor; }

		private RichTextBox Box { get { return m_editor.Box; } }

		private int CurrentLine { get { return Box.GetLineFromCharIndex(Box.SelectionStart); } }

		private int CurrentColumn
		{
			get
			{
				int lineStart = Box.GetFirstCharIndexOfCurrentLine();
				return Box.Text.Substring(lineStart, Box.SelectionStart - lineStart).Split('\t').Length - 1;
			}
		}

		private void SetLines(List<string> lines)
		{
			Box.Lines = lines.ToArray();
			m_editor.MarkChanged();
		}

		/// <summary>
		/// Rows and columns here are lines and tab-separated cells of the plain text. The library
		/// instead edits the table elements of the HTML document, so these results say nothing of
		/// how its tables behave.
		/// </summary>
		public void InsertRow(InsertPositions position)
		{
			List<string> lines = new List<string>(Box.Lines);
			int line = CurrentLine;
			if (line >= lines.Count)
				lines.Add("");
			string empty = new string('\t', lines[line].Split('\t').Length - 1);
			lines.Insert(position == InsertPositions.Before ? line : line + 1, empty);
			SetLines(lines);
		}

		public void DeleteRow()
		{
			List<string> lines = new List<string>(Box.Lines);
			if (CurrentLine < lines.Count)
				lines.RemoveAt(CurrentLine);
			SetLines(lines);
		}

		public void InsertColumn(InsertPositions position)
		{
			int column = CurrentColumn + (position == InsertPositions.Before ? 0 : 1);
			List<string> lines = new List<string>();
			foreach (string l in Box.Lines)
			{
				List<string> cells = new List<string>(l.Split('\t'));
				cells.Insert(Math.Min(column, cells.Count), "");
				lines.Add(string.Join("\t", cells.ToArray()));
			}
			SetLines(lines);
		}

		public void DeleteColumn()
		{
			int column = CurrentColumn;
			List<string> lines = new List<string>();
			foreach (string l in Box.Lines)
			{
				List<string> cells = new List<string>(l.Split('\t'));
				if (column < cells.Count && cells.Count > 1)
					cells.RemoveAt(column);
				lines.Add(string.Join("\t", cells.ToArray()));
			}
			SetLines(lines);
		}
	}
}
