/*
 * Runs a modal spell-check dialog: it shows the checked text in a read-only rich text box, marks
 * the current misspelled word, lists suggestions, and turns each button press into an event for an
 * outside spell-check driver. The driver assigns DocumentText and Context. A new Context re-marks
 * the word and makes the form visible (opacity 1) only if the word was found in the text;
 * otherwise it stays invisible. Each action button sets IsSearching, which clears the suggestions
 * and disables the actions until the next Context assignment clears it. Closing removes the mark,
 * empties the lists and returns the flags to their starting values.
 */
using System;
using System.Windows.Forms;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinListView;

using SpiceLogic.HtmlEditorControl.Domain.Dialogs;
using SpiceLogic.HtmlEditorControl.FrameworkExtensions.SpellCheck;

using Pribedex.Applications.Selmezo;

namespace Pribedex.Applications.Selmezo
{

    /// <summary>
    /// Implements ISpellCheckerDialog. The driver feeds in state through Context and DocumentText
    /// and receives the user's choices through the *ActionRequested events.
    /// </summary>
    public class FormSpellChecker : LocalizableForm, ISpellCheckerDialog
    {
        #region Constructors

        /// <summary>
        /// The form starts fully transparent and becomes visible only once a Context whose word can
        /// be located is assigned.
        /// </summary>
        public FormSpellChecker() : base()
        {
            InitializeComponent();
            InitializeStrings();
            this.Opacity = 0;
        }

        #endregion

        #region Localization
        /// <summary>
        /// When SR is not initialized, the designer's English captions stay in place.
        /// </summary>
        protected override void InitializeStrings()
        {
            if (SR.IsInitialized)
            {
                this.ultraButtonCancel.Text = SR.GetString("CANCEL");
                this.ultraLabelSuggestions.Text = SR.GetString("SUGGESTIONS_LABEL");
                this.ultraLabelChangeTo.Text = SR.GetString("CHANGE_TO_LABEL");
                this.ultraButtonLanguage.Text = SR.GetString("LANGUAGE");
                this.ultraButtonChangeAll.Text = SR.GetString("CHANGE_ALL");
                this.ultraButtonChange.Text = SR.GetString("CHANGE");
                this.ultraButtonDelete.Text = SR.GetString("DELETE");
                this.ultraButtonAddToDictionary.Text = SR.GetString("ADD_TO_DICTIONARY");
                this.ultraButtonIgnoreAll.Text = SR.GetString("IGNORE_ALL");
                this.ultraButtonIgnoreOnce.Text = SR.GetString("IGNORE_ONCE");
                this.Text = SR.GetString("SPELL_CHECK");
            }
        }

        #endregion

        #region ISpellCheckerDialog Members
        public SpiceLogic.HtmlEditorControl.FrameworkExtensions.SpellCheck.ISpellCheckerOption Options { get; set; }

        /// <summary>
        /// The current misspelled word, its position and its suggestions; null between checks and
        /// after closing.
        /// </summary>
        public SpellingContext Context
        {
            get { return this.m_context; }
            set
            {
                // Only a different instance triggers a refresh, so reassigning the same object
                // changes nothing. The mark is applied first because it sets m_hasMisspelledWords,
                // which the opacity choice below reads. The suggestion list is rebuilt through
                // IsSearching only when it was true, so if it was already false the list is not
                // refreshed here.
                if (!Object.ReferenceEquals(this.m_context, value))
                {
                    this.m_context = value;
                    UpdateMisspelledWordStyle(true);
                    this.IsSearching = false;
                    if (m_hasMisspelledWords)
                        this.Opacity = 1;
                    else
                        this.Opacity = 0;
                }
            }
        }

        /// <summary>
        /// Reads and writes the rich text box text directly.
        /// </summary>
        public string DocumentText
        {
            get { return this.richTextBoxDocument.Text; }
            set
            {
                // The old mark is cleared while the old text and the old Context still match,
                // before the text is swapped. The new text stays unmarked until the next Context
                // change.
                UpdateMisspelledWordStyle(false);
                this.richTextBoxDocument.Text = value;
                UpdateWindowState();
            }
        }

        /// <summary>
        /// Raised by the matching buttons with the current Context. A handler is expected to assign
        /// a new Context when it is done.
        /// </summary>
        public event EventHandler<SpellingActionEventArgs> AddToDictionaryActionRequested;
        public event EventHandler<SpellingActionEventArgs> IgnoreActionRequested;
        public event EventHandler<SpellingActionEventArgs> IgnoreAllActionRequested;
        public event EventHandler<ReplaceActionEventArgs> ReplaceActionRequested;
        public event EventHandler<ReplaceActionEventArgs> ReplaceAllActionRequested;
        public event EventHandler<SpellingActionEventArgs> DeleteActionRequested;
        /// <summary>
        /// Raised from OnLoad before the first UI refresh, so a subscriber that sets Context and
        /// DocumentText here has them displayed straight away.
        /// </summary>
        public event EventHandler DialogLoaded;
        #endregion

        #region Fields
        /// <summary>
        /// Starts true, so the list and action buttons are disabled until the first Context
        /// arrives. OnClosed puts it back to true directly, without a UI refresh.
        /// </summary>
        private bool m_isSearching = true;
        SpellingContext m_context;
        /// <summary>
        /// Replacement text from the last Change or Change All. It is preselected in the next
        /// suggestion list if it appears there again.
        /// </summary>
        string m_lastChangeToValue = "";
        #endregion

        #region Properties
        /// <summary>
        /// The setter refreshes the list and buttons only on an actual change. A repeated true from
        /// consecutive clicks does nothing extra.
        /// </summary>
        bool IsSearching
        {
            get { return m_isSearching; }
            set
            {
                if (m_isSearching != value)
                {
                    m_isSearching = value;
                    UpdateWindowState();
                }
            }
        }

        #endregion

        #region Update UI
        void UpdateWindowState()
        {
            UpdateSuggestionList();
            UpdateButtonStates();
        }

        /// <summary>
        /// The finally block makes sure EndUpdate runs even on the early return for a null Context.
        /// </summary>
        void UpdateSuggestionList()
        {
            this.ultraListViewSuggestions.BeginUpdate();
            try
            {
                this.ultraListViewSuggestions.Items.Clear();
                // Clearing the Change To box raises its ValueChanged handler, which re-evaluates
                // the buttons.
                this.ultraTextEditorChangeTo.Text = "";
                if (this.m_context == null)
                    return;
                if (this.m_context.HasSuggestions)
                {
                    var list = new System.Collections.Generic.List<Infragistics.Win.UltraWinListView.UltraListViewItem>();
                    int selId = -1;
                    // Example: suggestions "their", "there", "they're" with last value "there"
                    // give selId 1. With no match, selId falls back to 0. If a suggestion repeats,
                    // the last matching copy is chosen, because the loop keeps overwriting selId.
                    foreach (var suggestion in this.m_context.Suggestions)
                    {
                        var item = new Infragistics.Win.UltraWinListView.UltraListViewItem();
                        item.Value = suggestion;
                        list.Add(item);
                        if (suggestion == m_lastChangeToValue)
                            selId = list.Count - 1;
                    }
                    if (list.Count > 0)
                    {
                        this.ultraListViewSuggestions.Items.AddRange(list.ToArray());
                        if (selId == -1) selId = 0;
                        this.ultraListViewSuggestions.SelectedItems.Add(this.ultraListViewSuggestions.Items[selId]);
                        // The box is set directly here, so it holds the preselected suggestion
                        // whether or not the selection event fires.
                        this.ultraTextEditorChangeTo.Text = this.ultraListViewSuggestions.Items[selId].Value.ToString();
                    }
                }
            }
            finally
            {
                this.ultraListViewSuggestions.EndUpdate();
            }
        }

        /// <summary>
        /// Ignore, Delete and Add need a Context and non-empty document text. The Change buttons
        /// need a Context and either suggestions or typed text. Every action is disabled while
        /// searching. The Context null check short-circuits before m_context is dereferenced.
        /// Example: a Context with no suggestions and an empty box disables Change until the user
        /// types a character.
        /// </summary>
        void UpdateButtonStates()
        {
            this.ultraListViewSuggestions.Enabled = !IsSearching;
            this.ultraButtonIgnoreOnce.Enabled = (this.Context != null &&
                                                  !String.IsNullOrEmpty(this.DocumentText) && !IsSearching);
            this.ultraButtonIgnoreAll.Enabled = (this.Context != null &&
                                                 !String.IsNullOrEmpty(this.DocumentText) && !IsSearching);
            this.ultraButtonDelete.Enabled = (this.Context != null &&
                                              !String.IsNullOrEmpty(this.DocumentText) && !IsSearching);
            this.ultraButtonAddToDictionary.Enabled = (this.Context != null &&
                                                       !String.IsNullOrEmpty(this.DocumentText) && !IsSearching);
            this.ultraButtonChange.Enabled = (this.Context != null && (m_context.HasSuggestions ||
                                              this.ultraTextEditorChangeTo.Text.Length > 0) && !IsSearching);
            this.ultraButtonChangeAll.Enabled = (this.Context != null && (m_context.HasSuggestions ||
                                                 this.ultraTextEditorChangeTo.Text.Length > 0) && !IsSearching);
        }

        /// <summary>
        /// True only when the last marking pass located the current word in the text.
        /// </summary>
        bool m_hasMisspelledWords = false;
        /// <summary>
        /// With selected true, the current word is marked red and bold; with false, the control's
        /// default color and font are restored.
        /// </summary>
        void UpdateMisspelledWordStyle(bool selected)
        {
            m_hasMisspelledWords = false;
            if (this.Context == null)
                return;
            int pos = this.Context.TextIndex;
            int foundPos;
            // Find searches case-sensitively from pos to the end of the text. When nothing is
            // found, the start moves back one character at a time. Example: TextIndex 10 with the
            // word at 8 tries 10, 9, then 8. If pos drops below zero, foundPos stays -1 and
            // nothing is marked.
            while((foundPos = this.richTextBoxDocument.Find(this.Context.CurrentWord, pos, RichTextBoxFinds.MatchCase)) == -1)
            {
                pos--;
                if(pos<0)
                    break;
            }
            if (foundPos >= 0)
            {
                this.richTextBoxDocument.Select(foundPos, this.Context.CurrentWord.Length);
                this.richTextBoxDocument.SelectionColor = selected ? System.Drawing.Color.Red : this.richTextBoxDocument.ForeColor;
                var font = this.richTextBoxDocument.SelectionFont;
                this.richTextBoxDocument.SelectionFont = selected ? new System.Drawing.Font(font, System.Drawing.FontStyle.Bold) : this.richTextBoxDocument.Font;
                // Collapsing the selection to a caret at the start of the word lets Focus and
                // ScrollToCaret bring the word into view without leaving it selected.
                this.richTextBoxDocument.Select(foundPos, 0);
                this.richTextBoxDocument.Focus();
                this.richTextBoxDocument.ScrollToCaret();
                m_hasMisspelledWords = true;
            }
        }

        #endregion

        /// <summary>
        /// IsSearching is set before raising the event, so the list is cleared and the buttons
        /// disabled while the handler works. Exceptions from subscribers are shown through
        /// ErrorHandler instead of propagating out of the click.
        /// </summary>
        private void ultraButtonIgnoreOnce_Click(object sender, EventArgs e)
        {
            try
            {
                this.IsSearching = true;
                var handler = this.IgnoreActionRequested;
                if (handler != null)
                {
                    var arg = new SpellingActionEventArgs(this.Context);
                    handler(this, arg);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Same pattern as Ignore Once, but raises IgnoreAllActionRequested.
        /// </summary>
        private void ultraButtonIgnoreAll_Click(object sender, EventArgs e)
        {
            try
            {
                this.IsSearching = true;
                var handler = this.IgnoreAllActionRequested;
                if (handler != null)
                {
                    var arg = new SpellingActionEventArgs(this.Context);
                    handler(this, arg);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Same pattern, raising AddToDictionaryActionRequested for the current Context.
        /// </summary>
        private void ultraButtonAddToDictionary_Click(object sender, EventArgs e)
        {
            try
            {
                this.IsSearching = true;
                var handler = this.AddToDictionaryActionRequested;
                if (handler != null)
                {
                    var arg = new SpellingActionEventArgs(this.Context);
                    handler(this, arg);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Opens the dictionary dialog. Only an OK result raises the static DictionaryChanged
        /// event, with null event arguments, and then enters the searching state.
        /// </summary>
        private void ultraButtonLanguage_Click(object sender, EventArgs e)
        {
            try
            {
                var dlg = new FormSpellCheckerDictionary();
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    if (DictionaryChanged != null)
                        DictionaryChanged(this, null);
                    this.IsSearching = true;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Same pattern, raising DeleteActionRequested.
        /// </summary>
        private void ultraButtonDelete_Click(object sender, EventArgs e)
        {
            try
            {
                this.IsSearching = true;
                var handler = this.DeleteActionRequested;
                if (handler != null)
                {
                    var arg = new SpellingActionEventArgs(this.Context);
                    handler(this, arg);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraButtonChange_Click(object sender, EventArgs e)
        {
            try
            {
                // Remember the replacement so the next suggestion list can preselect it if it
                // appears again. It is read before the searching state clears the Change To box.
                this.m_lastChangeToValue = this.ultraTextEditorChangeTo.Text;
                this.IsSearching = true;
                var handler = this.ReplaceActionRequested;
                if (handler != null)
                {
                    var arg = new ReplaceActionEventArgs(this.Context, this.m_lastChangeToValue);
                    handler(this, arg);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Uses the same capture order as Change. Setting IsSearching first would clear the box and
        /// pass an empty replacement.
        /// </summary>
        private void ultraButtonChangeAll_Click(object sender, EventArgs e)
        {
            try
            {
                this.m_lastChangeToValue = this.ultraTextEditorChangeTo.Text;
                this.IsSearching = true;
                var handler = this.ReplaceAllActionRequested;
                if (handler != null)
                {
                    var arg = new ReplaceActionEventArgs(this.Context, this.m_lastChangeToValue);
                    handler(this, arg);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Copies the first selected suggestion into the Change To box. Deselecting everything
        /// leaves the box as it was.
        /// </summary>
        private void ultraListViewSuggestions_ItemSelectionChanged(object sender, ItemSelectionChangedEventArgs e)
        {
            try
            {
                if (this.ultraListViewSuggestions.SelectedItems.Count > 0)
                    this.ultraTextEditorChangeTo.Text = this.ultraListViewSuggestions.SelectedItems[0].Value.ToString();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Typing into the box re-evaluates the Change buttons, which may be enabled by typed text
        /// alone.
        /// </summary>
        private void ultraTextEditorChangeTo_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                UpdateButtonStates();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// base.OnClosed raises Closed before the reset. The mark is removed while Context is still
        /// set, because it needs the word and position. Setting Context to null goes through the
        /// setter and makes the form transparent again. The direct field write then restores the
        /// searching state without a UI refresh.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            try
            {
                base.OnClosed(e);
                UpdateMisspelledWordStyle(false);
                this.ultraListViewSuggestions.Items.Clear();
                this.ultraTextEditorChangeTo.Text = "";
                this.Context = null;
                m_isSearching = true;
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Only sets DialogResult. For a form shown with ShowDialog, this ends the modal loop.
        /// </summary>
        public void Close(bool canceled)
        {
            try
            {
                this.DialogResult = canceled ? System.Windows.Forms.DialogResult.Cancel : System.Windows.Forms.DialogResult.OK;
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Explicit interface members forward to the Form's own Visible and ShowDialog.
        /// </summary>
        bool ISpellCheckerDialog.Visible { get { return this.Visible; } }

        DialogResult IDialog.ShowDialog() { return this.ShowDialog(); }

        /// <summary>
        /// base.OnLoad raises Load, so FormSpellChecker_Load lays out the controls before
        /// DialogLoaded fires and the list and buttons are refreshed.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            try
            {
                base.OnLoad(e);
                if (DialogLoaded != null)
                    DialogLoaded(this, e);
                UpdateWindowState();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// The width of the autosized Add to Dictionary button, which follows its possibly
        /// localized caption, becomes the common width for all buttons. Example: a 577-wide group
        /// box and a 130-wide button give Left = 577 − 130 − 12 = 435. The text box width is then
        /// 435 − 6 − 12 = 417, matching the designer layout.
        /// </summary>
        private void FormSpellChecker_Load(object sender, EventArgs e)
        {
            try
            {
                var buttonWidth = this.ultraButtonAddToDictionary.Width;
                // AutoSize is turned off after the width is read, so later caption changes do not
                // resize the button away from the others.
                this.ultraButtonAddToDictionary.AutoSize = false;
                this.ultraButtonAddToDictionary.Height = this.ultraButtonCancel.Height;
                var buttons = new UltraButton[] { this.ultraButtonAddToDictionary, this.ultraButtonCancel, this.ultraButtonChange, this.ultraButtonChangeAll, this.ultraButtonDelete, this.ultraButtonIgnoreAll, this.ultraButtonIgnoreOnce, this.ultraButtonLanguage };
                foreach (var button in buttons)
                {
                    button.Width = buttonWidth;
                    button.Left = this.ultraGroupBoxMain.Width - buttonWidth - 12;
                }
                this.richTextBoxDocument.Width = this.ultraButtonChange.Left - 6 - this.richTextBoxDocument.Left;
                this.ultraListViewSuggestions.Width = this.richTextBoxDocument.Width;
                this.ultraTextEditorChangeTo.Width = this.richTextBoxDocument.Width;
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Static, so it is shared by every instance, and subscribers stay attached regardless of
        /// any single form's lifetime.
        /// </summary>
        static public event EventHandler DictionaryChanged;

        /// <summary>
        /// KeyPreview is true, so Escape reaches this handler even when a child control has focus.
        /// </summary>
        private void FormSpellChecker_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                Close();
            }
        }


        #region Disposal, Initialize
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Detaching handlers is wrapped in an empty catch, so components disposal and
            // base.Dispose still run if it fails.
            try
            {
                this.ultraListViewSuggestions.ItemSelectionChanged -= new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.ultraListViewSuggestions_ItemSelectionChanged);
                this.ultraTextEditorChangeTo.ValueChanged -= new EventHandler(ultraTextEditorChangeTo_ValueChanged);
                this.ultraButtonLanguage.Click -= new EventHandler(ultraButtonLanguage_Click);
                this.ultraButtonChangeAll.Click -= new EventHandler(ultraButtonChangeAll_Click);
                this.ultraButtonChange.Click -= new EventHandler(ultraButtonChange_Click);
                this.ultraButtonDelete.Click -= new EventHandler(ultraButtonDelete_Click);
                this.ultraButtonAddToDictionary.Click -= new EventHandler(ultraButtonAddToDictionary_Click);
                this.ultraButtonIgnoreAll.Click -= new EventHandler(ultraButtonIgnoreAll_Click);
                this.ultraButtonIgnoreOnce.Click -= new EventHandler(ultraButtonIgnoreOnce_Click);
            }
            catch
            {
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Designer layout. Change is the AcceptButton, so Enter triggers it. Cancel carries
        /// DialogResult.Cancel. Opacity starts at 0, and the document box is read-only and outside
        /// the tab order.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSpellChecker));
            this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBoxMain = new Infragistics.Win.Misc.UltraGroupBox();
            this.richTextBoxDocument = new System.Windows.Forms.RichTextBox();
            this.ultraListViewSuggestions = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraLabelSuggestions = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditorChangeTo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabelChangeTo = new Infragistics.Win.Misc.UltraLabel();
            this.ultraButtonLanguage = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonChangeAll = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonChange = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonDelete = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonAddToDictionary = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonIgnoreAll = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonIgnoreOnce = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).BeginInit();
            this.ultraGroupBoxMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraListViewSuggestions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorChangeTo)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraButtonCancel
            // 
            this.ultraButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ultraButtonCancel.Location = new System.Drawing.Point(435, 374);
            this.ultraButtonCancel.Name = "ultraButtonCancel";
            this.ultraButtonCancel.Size = new System.Drawing.Size(130, 24);
            this.ultraButtonCancel.TabIndex = 12;
            this.ultraButtonCancel.Text = "Cancel";
            // 
            // ultraGroupBoxMain
            // 
            this.ultraGroupBoxMain.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.None;
            this.ultraGroupBoxMain.Controls.Add(this.richTextBoxDocument);
            this.ultraGroupBoxMain.Controls.Add(this.ultraListViewSuggestions);
            this.ultraGroupBoxMain.Controls.Add(this.ultraLabelSuggestions);
            this.ultraGroupBoxMain.Controls.Add(this.ultraTextEditorChangeTo);
            this.ultraGroupBoxMain.Controls.Add(this.ultraLabelChangeTo);
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonLanguage);
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonChangeAll);
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonChange);
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonDelete);
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonAddToDictionary);
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonIgnoreAll);
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonIgnoreOnce);
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonCancel);
            this.ultraGroupBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBoxMain.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBoxMain.Name = "ultraGroupBoxMain";
            this.ultraGroupBoxMain.Size = new System.Drawing.Size(577, 410);
            this.ultraGroupBoxMain.TabIndex = 0;
            // 
            // richTextBoxDocument
            // 
            this.richTextBoxDocument.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBoxDocument.BackColor = System.Drawing.SystemColors.Window;
            this.richTextBoxDocument.DetectUrls = false;
            this.richTextBoxDocument.Location = new System.Drawing.Point(12, 20);
            this.richTextBoxDocument.Name = "richTextBoxDocument";
            this.richTextBoxDocument.ReadOnly = true;
            this.richTextBoxDocument.Size = new System.Drawing.Size(417, 144);
            this.richTextBoxDocument.TabIndex = 0;
            this.richTextBoxDocument.TabStop = false;
            this.richTextBoxDocument.Text = "";
            // 
            // ultraListViewSuggestions
            // 
            this.ultraListViewSuggestions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraListViewSuggestions.Location = new System.Drawing.Point(12, 247);
            this.ultraListViewSuggestions.Name = "ultraListViewSuggestions";
            this.ultraListViewSuggestions.Size = new System.Drawing.Size(417, 151);
            this.ultraListViewSuggestions.TabIndex = 4;
            this.ultraListViewSuggestions.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.ultraListViewSuggestions.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
            this.ultraListViewSuggestions.ViewSettingsList.MultiColumn = false;
            this.ultraListViewSuggestions.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.ultraListViewSuggestions_ItemSelectionChanged);
            // 
            // ultraLabelSuggestions
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelSuggestions.Appearance = appearance5;
            this.ultraLabelSuggestions.AutoSize = true;
            this.ultraLabelSuggestions.Location = new System.Drawing.Point(12, 227);
            this.ultraLabelSuggestions.Name = "ultraLabelSuggestions";
            this.ultraLabelSuggestions.Size = new System.Drawing.Size(70, 14);
            this.ultraLabelSuggestions.TabIndex = 3;
            this.ultraLabelSuggestions.Text = "Suggestions:";
            // 
            // ultraTextEditorChangeTo
            // 
            this.ultraTextEditorChangeTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.BackColor = System.Drawing.Color.White;
            this.ultraTextEditorChangeTo.Appearance = appearance3;
            this.ultraTextEditorChangeTo.BackColor = System.Drawing.Color.White;
            this.ultraTextEditorChangeTo.Location = new System.Drawing.Point(12, 186);
            this.ultraTextEditorChangeTo.Name = "ultraTextEditorChangeTo";
            this.ultraTextEditorChangeTo.Size = new System.Drawing.Size(417, 21);
            this.ultraTextEditorChangeTo.TabIndex = 2;
            this.ultraTextEditorChangeTo.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraTextEditorChangeTo.ValueChanged += new EventHandler(ultraTextEditorChangeTo_ValueChanged);
            // 
            // ultraLabelChangeTo
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelChangeTo.Appearance = appearance4;
            this.ultraLabelChangeTo.AutoSize = true;
            this.ultraLabelChangeTo.Location = new System.Drawing.Point(12, 170);
            this.ultraLabelChangeTo.Name = "ultraLabelChangeTo";
            this.ultraLabelChangeTo.Size = new System.Drawing.Size(59, 14);
            this.ultraLabelChangeTo.TabIndex = 1;
            this.ultraLabelChangeTo.Text = "Change to:";
            // 
            // ultraButtonLanguage
            // 
            this.ultraButtonLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonLanguage.Location = new System.Drawing.Point(435, 110);
            this.ultraButtonLanguage.Name = "ultraButtonLanguage";
            this.ultraButtonLanguage.Size = new System.Drawing.Size(130, 24);
            this.ultraButtonLanguage.TabIndex = 8;
            this.ultraButtonLanguage.Text = "Language";
            this.ultraButtonLanguage.Click += new EventHandler(this.ultraButtonLanguage_Click);
            // 
            // ultraButtonChangeAll
            // 
            this.ultraButtonChangeAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonChangeAll.Location = new System.Drawing.Point(435, 215);
            this.ultraButtonChangeAll.Name = "ultraButtonChangeAll";
            this.ultraButtonChangeAll.Size = new System.Drawing.Size(130, 24);
            this.ultraButtonChangeAll.TabIndex = 11;
            this.ultraButtonChangeAll.Text = "Change All";
            this.ultraButtonChangeAll.Click += new EventHandler(this.ultraButtonChangeAll_Click);
            // 
            // ultraButtonChange
            // 
            this.ultraButtonChange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonChange.Location = new System.Drawing.Point(435, 185);
            this.ultraButtonChange.Name = "ultraButtonChange";
            this.ultraButtonChange.Size = new System.Drawing.Size(130, 24);
            this.ultraButtonChange.TabIndex = 10;
            this.ultraButtonChange.Text = "Change";
            this.ultraButtonChange.Click += new EventHandler(this.ultraButtonChange_Click);
            // 
            // ultraButtonDelete
            // 
            this.ultraButtonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonDelete.Location = new System.Drawing.Point(435, 140);
            this.ultraButtonDelete.Name = "ultraButtonDelete";
            this.ultraButtonDelete.Size = new System.Drawing.Size(130, 24);
            this.ultraButtonDelete.TabIndex = 9;
            this.ultraButtonDelete.Text = "Delete";
            this.ultraButtonDelete.Click += new EventHandler(this.ultraButtonDelete_Click);
            // 
            // ultraButtonAddToDictionary
            // 
            this.ultraButtonAddToDictionary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonAddToDictionary.AutoSize = true;
            this.ultraButtonAddToDictionary.Location = new System.Drawing.Point(435, 80);
            this.ultraButtonAddToDictionary.Name = "ultraButtonAddToDictionary";
            this.ultraButtonAddToDictionary.Size = new System.Drawing.Size(100, 24);
            this.ultraButtonAddToDictionary.TabIndex = 7;
            this.ultraButtonAddToDictionary.Text = "Add to Dictionary";
            this.ultraButtonAddToDictionary.Click += new EventHandler(this.ultraButtonAddToDictionary_Click);
            // 
            // ultraButtonIgnoreAll
            // 
            this.ultraButtonIgnoreAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonIgnoreAll.Location = new System.Drawing.Point(435, 50);
            this.ultraButtonIgnoreAll.Name = "ultraButtonIgnoreAll";
            this.ultraButtonIgnoreAll.Size = new System.Drawing.Size(130, 24);
            this.ultraButtonIgnoreAll.TabIndex = 6;
            this.ultraButtonIgnoreAll.Text = "Ignore All";
            this.ultraButtonIgnoreAll.Click += new EventHandler(this.ultraButtonIgnoreAll_Click);
            // 
            // ultraButtonIgnoreOnce
            // 
            this.ultraButtonIgnoreOnce.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonIgnoreOnce.Location = new System.Drawing.Point(435, 20);
            this.ultraButtonIgnoreOnce.Name = "ultraButtonIgnoreOnce";
            this.ultraButtonIgnoreOnce.Size = new System.Drawing.Size(130, 24);
            this.ultraButtonIgnoreOnce.TabIndex = 5;
            this.ultraButtonIgnoreOnce.Text = "Ignore Once";
            this.ultraButtonIgnoreOnce.Click += new EventHandler(this.ultraButtonIgnoreOnce_Click);
            // 
            // FormSpellChecker
            // 
            this.AcceptButton = this.ultraButtonChange;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(577, 410);
            this.Controls.Add(this.ultraGroupBoxMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(593, 448);
            this.Name = "FormSpellChecker";
            this.Opacity = 0D;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Spell Check";
            this.Load += new System.EventHandler(this.FormSpellChecker_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormSpellChecker_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).EndInit();
            this.ultraGroupBoxMain.ResumeLayout(false);
            this.ultraGroupBoxMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraListViewSuggestions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorChangeTo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private UltraButton ultraButtonCancel;
        private UltraGroupBox ultraGroupBoxMain;
        private UltraButton ultraButtonChangeAll;
        private UltraButton ultraButtonChange;
        private UltraButton ultraButtonDelete;
        private UltraButton ultraButtonAddToDictionary;
        private UltraButton ultraButtonIgnoreAll;
        private UltraButton ultraButtonIgnoreOnce;
        private UltraButton ultraButtonLanguage;
        private Infragistics.Win.Misc.UltraLabel ultraLabelChangeTo;
        private Infragistics.Win.UltraWinListView.UltraListView ultraListViewSuggestions;
        private Infragistics.Win.Misc.UltraLabel ultraLabelSuggestions;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorChangeTo;
        /// <summary>
        /// Holds DocumentText and carries the red and bold mark on the current word.
        /// </summary>
        private RichTextBox richTextBoxDocument;
    }
}
