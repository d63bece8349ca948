using Infragistics.Win.UltraWinToolbars;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The construction of ControlFormattedTextEditor and the members its other pieces use: the
    /// designer fields that InitializeComponent creates (the HTML editor, the plain text editor,
    /// the formatting toolbar and its dock areas, the context menu, the timers), the toolbar tools
    /// the editor keeps in step with the selection, and its state flags.
    /// </summary>
    partial class ControlFormattedTextEditor
    {
        /// <summary>
        /// Raised when the formatted text changes.
        /// </summary>
        public event System.EventHandler ValueChanged;

        #region Variables

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlFormattedTextEditor_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlFormattedTextEditor_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlFormattedTextEditor_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlFormattedTextEditor_Toolbars_Dock_Area_Top;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItem_align_center;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItem_align_left;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItem_align_remove;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItem_align_right;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItem_alignment;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItem_cellProperties;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItem_copy;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItem_cut;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItem_delete;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItem_imageProperties;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItem_linkProperties;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItem_paste;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItem_selectAll;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItem_tableProperties;
        private System.Windows.Forms.ContextMenuStrip ContextMenuStripCustom;
        private System.Windows.Forms.Panel ControlFormattedTextEditor_Fill_Panel;
        private System.Windows.Forms.ToolStripMenuItem deleteColumnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteRowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem insertColumnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem insertRowToolStripMenuItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripMenuItem tablePropertiesToolStripMenuItem;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timerRefreshToolbar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1Context;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2Context;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorContectMenuStrip1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager;
        private SpiceLogic.WinHTMLEditor.WinForm.WinFormHtmlEditor winFormHtmlEditor;

        // The toolbar's tools, looked up once by key after InitializeComponent.
        private StateButtonTool m_boldTool;
        private StateButtonTool m_italicTool;
        private StateButtonTool m_underlineTool;
        private StateButtonTool m_strikethroughTool;
        private StateButtonTool m_superscriptTool;
        private StateButtonTool m_subscriptTool;
        private StateButtonTool m_alignLeftTool;
        private StateButtonTool m_alignCenterTool;
        private StateButtonTool m_alignRightTool;
        private StateButtonTool m_bulletListTool;
        private StateButtonTool m_numberedListTool;
        private StateButtonTool m_hyperlinkTool;
        private StateButtonTool m_tableTool;
        private ButtonTool m_copyTool;
        private ButtonTool m_cutTool;
        private ButtonTool m_pasteTool;
        private ButtonTool m_pasteFromWordTool;
        private ButtonTool m_undoTool;
        private ButtonTool m_redoTool;
        private FontListTool m_fontListTool;
        private ComboBoxTool m_fontSizeTool;
        private PopupColorPickerTool m_textColorTool;
        private PopupColorPickerTool m_highlightColorTool;

        /// <summary>
        /// False while the toolbar is being set from the editor's selection, so the tool events
        /// this raises are not applied back to the text.
        /// </summary>
        private bool m_processEvents = true;

        /// <summary>
        /// True once the plain text editor's text has been edited, so switching back to formatted
        /// text takes that text.
        /// </summary>
        private bool m_plainTextModified = false;

        /// <summary>
        /// True while a spell check started from the toolbar should report its end.
        /// </summary>
        private bool m_enableSpellCheckMessage = false;

        #endregion Variables

        /// <summary>
        /// Builds the editor and its toolbar and looks up the tools it keeps in step.
        /// </summary>
        public ControlFormattedTextEditor()
        {
            m_processEvents = false;
            InitializeComponent();
            m_boldTool = (StateButtonTool)ultraToolbarsManager.Tools["Bold"];
            m_italicTool = (StateButtonTool)ultraToolbarsManager.Tools["Italic"];
            m_underlineTool = (StateButtonTool)ultraToolbarsManager.Tools["Underline"];
            m_strikethroughTool = (StateButtonTool)ultraToolbarsManager.Tools["Strikethrough"];
            m_superscriptTool = (StateButtonTool)ultraToolbarsManager.Tools["Superscript"];
            m_subscriptTool = (StateButtonTool)ultraToolbarsManager.Tools["Subscript"];
            m_alignLeftTool = (StateButtonTool)ultraToolbarsManager.Tools["Left"];
            m_alignCenterTool = (StateButtonTool)ultraToolbarsManager.Tools["Center"];
            m_alignRightTool = (StateButtonTool)ultraToolbarsManager.Tools["Right"];
            m_bulletListTool = (StateButtonTool)ultraToolbarsManager.Tools["Bullet List"];
            m_numberedListTool = (StateButtonTool)ultraToolbarsManager.Tools["Numbered List"];
            m_hyperlinkTool = (StateButtonTool)ultraToolbarsManager.Tools["Hyperlink"];
            m_tableTool = (StateButtonTool)ultraToolbarsManager.Tools["Table"];
            m_copyTool = (ButtonTool)ultraToolbarsManager.Tools["Copy"];
            m_cutTool = (ButtonTool)ultraToolbarsManager.Tools["Cut"];
            m_pasteTool = (ButtonTool)ultraToolbarsManager.Tools["Paste"];
            m_pasteFromWordTool = (ButtonTool)ultraToolbarsManager.Tools["Paste From Word"];
            m_undoTool = (ButtonTool)ultraToolbarsManager.Tools["Undo"];
            m_redoTool = (ButtonTool)ultraToolbarsManager.Tools["Redo"];
            m_fontListTool = (FontListTool)ultraToolbarsManager.Tools["Font"];
            m_fontSizeTool = (ComboBoxTool)ultraToolbarsManager.Tools["Size"];
            m_textColorTool = (PopupColorPickerTool)ultraToolbarsManager.Tools["Text Color"];
            m_highlightColorTool = (PopupColorPickerTool)ultraToolbarsManager.Tools["Background Color"];
            // The spell check uses the word-list file chosen in the settings, and follows a new choice.
            winFormHtmlEditor.SpellCheckOptions.DictionaryFilePath = ProgramSettings.DictionaryFile;
            FormSpellChecker.DictionaryChanged += FormSpellChecker_DictionaryChanged;
            m_processEvents = true;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the text can't be edited: the editor shows it
        /// in its preview mode.
        /// </summary>
        public bool ReadOnly
        {
            get { return m_readOnly; }
            set
            {
                m_readOnly = value;
                winFormHtmlEditor.EditorMode = value ? SpiceLogic.HtmlEditorControl.Domain.BOs.EditorModes.Preview : SpiceLogic.HtmlEditorControl.Domain.BOs.EditorModes.FormattedText;
            }
        }

        private bool m_readOnly;

        /// <summary>
        /// Gets or sets the formatted text, as the HTML of the editor's body.
        /// </summary>
        public override string Text
        {
            get { return winFormHtmlEditor != null ? winFormHtmlEditor.BodyHtml : base.Text; }
            set
            {
                if (winFormHtmlEditor != null)
                    winFormHtmlEditor.BodyHtml = value ?? "";
                else
                    base.Text = value;
            }
        }

        /// <summary>
        /// Puts the caret into the editor.
        /// </summary>
        public void EnterEditMode()
        {
            winFormHtmlEditor.Focus();
        }

        /// <summary>
        /// Inserts the current date and time (general short format) at the caret.
        /// </summary>
        private void InsertDateAndTime()
        {
            winFormHtmlEditor.Content.InsertText(System.DateTime.Now.ToString("g"));
        }

        /// <summary>
        /// Applies the saved default font (name, size, colour, bold, italic, underline) to the
        /// editor's body, so text without formatting of its own shows in it.
        /// </summary>
        private void RefreshBodyStyle()
        {
            string style = "OVERFLOW: auto; FONT-FAMILY: " + ProgramSettings.TextEditorDefaultFontName +
                "; FONT-SIZE: " + ProgramSettings.TextEditorDefaultFontSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "pt" +
                "; COLOR: " + System.Drawing.ColorTranslator.ToHtml(ProgramSettings.TextEditorDefaultFontColor) +
                "; BACKGROUND-COLOR: white";
            if (ProgramSettings.TextEditorDefaultFontBold)
            {
                style += "; FONT-WEIGHT: bold";
            }
            if (ProgramSettings.TextEditorDefaultFontItalic)
            {
                style += "; FONT-STYLE: italic";
            }
            if (ProgramSettings.TextEditorDefaultFontUnderline)
            {
                style += "; TEXT-DECORATION: underline";
            }
            winFormHtmlEditor.BodyStyle = style;
        }
    }
}
