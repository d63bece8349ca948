// Stand-in for the SpiceLogic WinForms HTML editor library: its option enums, event arguments, HTML element entities and dialog contracts.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SpiceLogic.HtmlEditorControl.Common
{
}

namespace SpiceLogic.HtmlEditorControl.Domain.BOs
{
	/// <summary>Whether BodyHtml is a fragment or a full document.</summary>
	public enum HtmlContentTypes { Fragment, FullDocument }

	/// <summary>What the Enter key inserts.</summary>
	public enum EnteryKeyResponses { Paragraph, LineBreak }

	/// <summary>When the editor shows scroll bars.</summary>
	public enum ScrollBarVisibility { Auto, Yes, No }

	/// <summary>Formatted editing, plain-text editing or read-only preview.</summary>
	public enum EditorModes { FormattedText, PlainText, Preview }

	/// <summary>Where a table row or column is inserted relative to the current one.</summary>
	public enum InsertPositions { Before, After }
}

namespace SpiceLogic.HtmlEditorControl.Domain.BOs.EditorEventArgs
{
	/// <summary>Raised before the editor's context menu opens.</summary>
	public class ContextMenuShowingEventArgs : EventArgs
	{
		public bool Cancel { get; set; }
	}

	/// <summary>A mouse action in the editing area.</summary>
	public class EditorMouseEventArgs : EventArgs
	{
		public EditorMouseEventArgs(MouseButtons button, int x, int y) { Button = button; X = x; Y = y; }
		public MouseButtons Button { get; private set; }
		public int X { get; private set; }
		public int Y { get; private set; }
	}

	/// <summary>A key pressed in the editing area; Cancel keeps the editor from handling it.</summary>
	public class EditorKeyEventArgs : EventArgs
	{
		public EditorKeyEventArgs(int keyCode, bool ctrl, bool shift, bool alt)
		{
			KeyCode = keyCode;
			CtrlKey = ctrl;
			ShiftKey = shift;
			AltKey = alt;
		}

		/// <summary>The virtual key code (e.g. 86 for V, 9 for Tab).</summary>
		public int KeyCode { get; private set; }
		public bool CtrlKey { get; private set; }
		public bool ShiftKey { get; private set; }
		public bool AltKey { get; private set; }
		public bool Cancel { get; set; }
	}

	/// <summary>Raised before a paste; handlers may change PastingHtml.</summary>
	public class PastingHtmlEventArgs : EventArgs
	{
		public string PastingHtml { get; set; }
		/// <summary>The clipboard's HTML format text, with its header and fragment markers.</summary>
		public string PastingRawHtml { get; set; }
		public bool Cancel { get; set; }
	}

	/// <summary>A search request from the search dialog.</summary>
	public class SearchEventArg : EventArgs
	{
		public enum SearchDirection { Up, Down }

		public SearchEventArg(string searchText, object dialog)
		{
			SearchText = searchText;
			Dialog = dialog;
			Direction = SearchDirection.Down;
		}

		public string SearchText { get; private set; }
		public object Dialog { get; private set; }
		public SearchDirection Direction { get; set; }
		public bool MatchCase { get; set; }
		public bool MatchWholeWordOnly { get; set; }
		/// <summary>Set by the editor: whether the text was found.</summary>
		public bool Found { get; set; }
	}
}

namespace SpiceLogic.HtmlEditorControl.Domain.BOs.Entities
{
	/// <summary>The hyperlink being edited by the hyperlink dialog.</summary>
	public class HyperlinkElement
	{
		/// <summary>The element in the editor that this entity was read from, if any.</summary>
		public object TheActiveHTMLElement { get; set; }
		public string HrefUrl { get; set; }
		public string InnerHtml { get; set; }
		public string Title { get; set; }
		public string Target { get; set; }
		public string Name { get; set; }
		public string ID { get; set; }
		public string CSSStyle { get; set; }
		public string CSSClassName { get; set; }
		public string OnClickJavascript { get; set; }
	}

	/// <summary>The table cell being edited by the cell dialog.</summary>
	public class TableCellElement
	{
		public string BgColor { get; set; }
		public string CSSStyle { get; set; }
		public string HorizontalAlign { get; set; }
		public string VerticalAlign { get; set; }
		public int? Width { get; set; }
		/// <summary>px or %.</summary>
		public string WidthUnit { get; set; }
		public int? Height { get; set; }
		public string HeightUnit { get; set; }
		public bool NoWrap { get; set; }
		public bool OverrideSettingsToAllCells { get; set; }

		/// <summary>Clears colour, style, alignment and size.</summary>
		public void ResetStyles()
		{
			BgColor = null;
			CSSStyle = null;
			HorizontalAlign = null;
			VerticalAlign = null;
			Width = null;
			WidthUnit = null;
			Height = null;
			HeightUnit = null;
		}
	}
}

namespace SpiceLogic.HtmlEditorControl.Domain.Dialogs
{
	using SpiceLogic.HtmlEditorControl.Domain.BOs.Entities;
	using SpiceLogic.HtmlEditorControl.Domain.BOs.EditorEventArgs;

	/// <summary>A dialog that the editor opens modally.</summary>
	public interface IDialog
	{
		DialogResult ShowDialog();
	}

	/// <summary>The search dialog: raises FindNextClicked for each search.</summary>
	public interface ISearchDialog : IDialog
	{
		event EventHandler<SearchEventArg> FindNextClicked;
		string PreloadedSearchText { get; set; }
	}

	/// <summary>The hyperlink dialog: edits Element, or asks to remove the link.</summary>
	public interface IHyperlinkDialog : IDialog
	{
		HyperlinkElement Element { get; set; }
		bool IsLocalResourceSelectionDisabled { get; set; }
		bool RemoveLink { get; }
	}

	/// <summary>The table cell dialog: edits Element.</summary>
	public interface ITableCellDialog : IDialog
	{
		TableCellElement Element { get; set; }
	}

	/// <summary>The table dialog.</summary>
	public interface ITableDialog : IDialog
	{
	}

	/// <summary>The symbol dialog: SelectedSymbol is the character picked (inserted on OK).</summary>
	public interface ISymbolDialog : IDialog
	{
		string SelectedSymbol { get; }
	}

	/// <summary>The image dialog.</summary>
	public interface IImageDialog : IDialog
	{
	}

	/// <summary>
	/// The spelling dialog: shows Context (the current misspelled word) and asks the editor, through
	/// its events, to ignore, replace, delete or add the word; the editor answers with a new Context.
	/// </summary>
	public interface ISpellCheckerDialog : IDialog
	{
		SpiceLogic.HtmlEditorControl.FrameworkExtensions.SpellCheck.ISpellCheckerOption Options { get; set; }
		SpiceLogic.HtmlEditorControl.FrameworkExtensions.SpellCheck.SpellingContext Context { get; set; }
		string DocumentText { get; set; }
		bool Visible { get; }
		void Close(bool canceled);
		event EventHandler<SpiceLogic.HtmlEditorControl.FrameworkExtensions.SpellCheck.SpellingActionEventArgs> AddToDictionaryActionRequested;
		event EventHandler<SpiceLogic.HtmlEditorControl.FrameworkExtensions.SpellCheck.SpellingActionEventArgs> IgnoreActionRequested;
		event EventHandler<SpiceLogic.HtmlEditorControl.FrameworkExtensions.SpellCheck.SpellingActionEventArgs> IgnoreAllActionRequested;
		event EventHandler<SpiceLogic.HtmlEditorControl.FrameworkExtensions.SpellCheck.ReplaceActionEventArgs> ReplaceActionRequested;
		event EventHandler<SpiceLogic.HtmlEditorControl.FrameworkExtensions.SpellCheck.ReplaceActionEventArgs> ReplaceAllActionRequested;
		event EventHandler<SpiceLogic.HtmlEditorControl.FrameworkExtensions.SpellCheck.SpellingActionEventArgs> DeleteActionRequested;
		event EventHandler DialogLoaded;
	}
}
