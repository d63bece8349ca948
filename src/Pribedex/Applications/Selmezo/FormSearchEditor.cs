/*
 * A find dialog for the HTML editor collects the search text, the direction and the match-case and
 * whole-word options, and raises them as a SearchEventArg each time Find Next runs. Each search
 * and each showing of the dialog records the text in ProgramSettings.RecentSearchStrings and
 * refills the combo from that list. The last text entered is kept in a static field across
 * instances: it is saved when the form is disposed and restored by the default constructor. The
 * constructor that takes preloaded text instead starts a search as soon as the form is shown.
 * Escape closes the form with a Cancel result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

using HtmlControl = SpiceLogic.HtmlEditorControl.Domain.BOs.EditorEventArgs;

namespace Pribedex.Applications.Selmezo
{
  /// <summary>
  /// This class is used to display a search dialog box for the HTML Editor.
  /// </summary>
  /// <remarks>
  /// <para>For internal use only.</para>
  /// </remarks>
  public class FormSearchEditor : LocalizableForm, SpiceLogic.HtmlEditorControl.Domain.Dialogs.ISearchDialog
  {
    /// <summary>
    /// Shared by every instance in the process. It is written when a form is disposed and read only
    /// by the parameterless constructor.
    /// </summary>
    private static string m_last = "";
    /// <summary>
    /// A fallback handler. OnFindNextClicked calls it only when FindNextClicked has no subscribers.
    /// </summary>
    public EventHandler<HtmlControl.SearchEventArg> m_findNextHandler;
    /// <summary>
    /// The oldest entry is removed only when Count is above this value, and this happens before the
    /// add. The list therefore settles at 51 entries: at 50 nothing is removed and the add makes
    /// 51; at 51 one entry is removed and the add makes 51 again.
    /// </summary>
    private const int MAX_SEARCH_ITEMS = 50;

    private System.ComponentModel.IContainer components;
    private Infragistics.Win.Misc.UltraButton ultraButtonCancel;
    private Infragistics.Win.Misc.UltraButton ultraButtonFindNext;
    private Infragistics.Win.Misc.UltraLabel ultraLabelDirection;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorText;
    private Infragistics.Win.Misc.UltraLabel ultraLabelFind;
    private Infragistics.Win.UltraWinEditors.UltraOptionSet ultraOptionSetDirection;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorMatchCase;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorMatchWholeWord;
    private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxMain;

    /// <summary>
    /// Occurs when the Find Next button is clicked.
    /// </summary>
    public event EventHandler<HtmlControl.SearchEventArg> FindNextClicked;

    public event EventHandler<EventArgs> SearchClosed;


    /// <summary>
    /// Default constructor.
    /// </summary>
    public FormSearchEditor()
    {
      InitializeComponent();

      InitializeStrings();

      // Index 1 is Down and index 0 is Up, matching the mapping in ultraButtonFindNext_Click.
      this.ultraOptionSetDirection.CheckedIndex = 1;
      this.ultraComboEditorText.Text = FormSearchEditor.m_last;

      // Saving the text on Disposed lets the next dialog opened with this constructor start with
      // the same text.
      this.Disposed += new EventHandler(FormSearchEditor_Disposed);
    }


    /// <summary>
    /// Constructor to be used when a text value should be preloaded into the search editor.
    /// </summary>
    /// <param name="preloadedSearchText">The string of text to find. A search for it is started as soon as the dialog is shown.</param>
    public FormSearchEditor(string preloadedSearchText)
    {
      // This constructor does not restore the shared last text. InitializeComponent subscribes
      // FormSearchEditor_Shown before the anonymous Shown handler below is added, so the history
      // is refreshed before the automatic search runs.
      this.InitializeComponent();
      InitializeStrings();

      // Preload the find text
      this.ultraComboEditorText.Text = preloadedSearchText;

      // Search for the next instance of the find string as soon as the dialog is shown.
      this.Shown += delegate { this.ultraButtonFindNext_Click(this, null); };
    }


    private void FormSearchEditor_Disposed(object sender, EventArgs e)
    {
      try
      {
        // Reads the control's text while the form is being torn down. Any failure is shown to the
        // user rather than thrown out of the Disposed event.
        FormSearchEditor.m_last = this.ultraComboEditorText.Text;
      }
      catch (Exception ex)
      {
        ErrorHandler.DisplayError(ex);
      }
    }


    /// <summary>
    /// Assigns strings for the localizable controls.
    /// </summary>
    protected override void InitializeStrings()
    {
      // If SR is not initialized, the English texts set in InitializeComponent stay in place.
      if (SR.IsInitialized)
      {
        this.ultraButtonCancel.Text = SR.GetString("CLOSE");
        this.ultraButtonFindNext.Text = SR.GetString("FIND_NEXT");
        this.ultraLabelDirection.Text = SR.GetString("DIRECTION_LABEL");
        this.ultraLabelFind.Text = SR.GetString("FIND_THIS_TEXT_LABEL");
        this.ultraOptionSetDirection.Items[0].DisplayText = SR.GetString("UP");
        this.ultraOptionSetDirection.Items[1].DisplayText = SR.GetString("DOWN");
        // Resets the direction to Down after the item texts are replaced.
        this.ultraOptionSetDirection.CheckedIndex = 1;
        this.ultraCheckEditorMatchCase.Text = SR.GetString("MATCH_CASE");
        this.ultraCheckEditorMatchWholeWord.Text = SR.GetString("MATCH_WHOLE_WORD");
        this.Text = SR.GetString("FIND");
      }
    }


    /// <summary>
    /// Retrieves the recent search strings from the program settings and loads them into the 
    /// search strings combobox. If the string currently in the combo editor
    /// doesn't exist in the recent search strings collection, it is added to the settings first.
    /// </summary>
    private void UpdateSearchItems()
    {
      try
      {
        // An empty text skips the history update, but the combo is still cleared and refilled
        // below.
        if (this.ultraComboEditorText.Text.Length > 0)
        {
          // Instantiate the string collection class
          if (ProgramSettings.RecentSearchStrings == null)
          {
            ProgramSettings.RecentSearchStrings = new System.Collections.Specialized.StringCollection();
          }

          // If the specified string is already in the collection, there's nothing to do.
          // Otherwise, we add the specified string to the collection.
          if (!ProgramSettings.RecentSearchStrings.Contains(this.ultraComboEditorText.Text))
          {
            // Drop the oldest entry once the collection exceeds the limit.
            if (ProgramSettings.RecentSearchStrings.Count > FormSearchEditor.MAX_SEARCH_ITEMS)
            {
              // Index 0 is the oldest entry because new strings are always appended at the end.
              ProgramSettings.RecentSearchStrings.RemoveAt(0);
            }

            ProgramSettings.RecentSearchStrings.Add(this.ultraComboEditorText.Text);
          }                    
        }
        
        // Now populate the combo with our recent search items, newest first.
        this.ultraComboEditorText.Items.Clear();

        System.Collections.Specialized.StringCollection items = ProgramSettings.RecentSearchStrings;
        if (items != null && items.Count > 0)
        {

          // Walks the list backward so the most recently added strings are added to the combo
          // first.
          for (int index = items.Count - 1;index >= 0;index--)
          {
            string searchString = items[index];
            this.ultraComboEditorText.Items.Add(searchString);
          }
        }
      }
      catch (Exception ex)
      {
        // Records the error and rethrows it. The Shown and Find Next handlers that call this
        // method catch it and display it.
        ErrorHandler.StackError(ex);
        throw;
      }
    }

    
    /// <summary>
    /// Raises the <see cref="FindNextClicked"/> event.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public void OnFindNextClicked(object sender, SpiceLogic.HtmlEditorControl.Domain.BOs.EditorEventArgs.SearchEventArg e)
    {
      // If nobody is subscribed, a handler assigned directly to m_findNextHandler is used instead.
      if (FindNextClicked != null)
      {
        FindNextClicked(sender, e);
      }
      else if (m_findNextHandler != null)
      {
        m_findNextHandler(sender, e);
      }
    }


    /// <summary>
    /// Gets or sets the preloaded search text.
    /// </summary>
    public string PreloadedSearchText
    {
      get
      {
        return this.ultraComboEditorText.Text;
      }
      set
      {
        this.ultraComboEditorText.Text = value;
      }
    }


    /// <summary>
    /// Explicit implementation of the editor's dialog interface; it delegates to the modal
    /// Form.ShowDialog.
    /// </summary>
    DialogResult SpiceLogic.HtmlEditorControl.Domain.Dialogs.IDialog.ShowDialog()
    {
      return this.ShowDialog();
    }

    #region Event handlers

    #region FormSearchEditor_Shown

    private void FormSearchEditor_Shown(object sender, EventArgs e)
    {
      try
      {
        // Refreshes the history before focus goes to the combo, so the list is current when the
        // user starts typing.
        this.UpdateSearchItems();

        this.ActiveControl = this.ultraComboEditorText;
      }
      catch (Exception exc)
      {
        ErrorHandler.DisplayError(exc);
      }
    }

    #endregion FormSearchEditor_Shown

    #region ultraButtonFindNext_Click

    private void ultraButtonFindNext_Click(object sender, EventArgs e)
    {
      try
      {
        // The history stores the untrimmed text, but the event gets the trimmed text. For example,
        // "  foo " is stored as typed and searched as "foo".
        this.UpdateSearchItems();

        HtmlControl.SearchEventArg.SearchDirection direction = HtmlControl.SearchEventArg.SearchDirection.Down;
        // Only index 0 means Up. Any other value, including no selection, keeps Down.
        if (this.ultraOptionSetDirection.CheckedIndex == 0)
        {
          direction = HtmlControl.SearchEventArg.SearchDirection.Up;
        }
        OnFindNextClicked(sender, new HtmlControl.SearchEventArg(this.ultraComboEditorText.Text.Trim(), this)
        {
          Direction = direction,
          MatchCase = this.ultraCheckEditorMatchCase.Checked,
          MatchWholeWordOnly = this.ultraCheckEditorMatchWholeWord.Checked
        });
      }
      catch (Exception exc)
      {
        ErrorHandler.DisplayError(exc);
      }
    }

    #endregion ultraButtonFindNext_Click

    #region ultraComboEditorText_KeyDown

    private void ultraComboEditorText_KeyDown(object sender, KeyEventArgs e)
    {
      try
      {
        // Return moves focus to Find Next and then calls its click handler directly, passing the
        // combo as sender and the KeyEventArgs as the event args.
        if (e.KeyCode == Keys.Return)
        {
          this.ActiveControl = this.ultraButtonFindNext;
          this.ultraButtonFindNext_Click(sender, e);
        }
        else if (e.KeyCode == Keys.Escape)
        {
          // Because KeyPreview is true, FormSearchEditor_KeyDown also sees Escape, and it sees it
          // before this handler does.
          this.DialogResult = DialogResult.Cancel;
          this.Close();
        }
      }
      catch (Exception exc)
      {
        ErrorHandler.DisplayError(exc);
      }
    }

    #endregion ultraComboEditorText_KeyDown

    #region ultraComboEditorText_ValueChanged

    private void ultraComboEditorText_ValueChanged(object sender, EventArgs e)
    {
      try
      {
        // Whitespace-only text still enables the button. The event then carries an empty string,
        // because the text is trimmed.
        this.ultraButtonFindNext.Enabled = this.ultraComboEditorText.Text.Length > 0;
      }
      catch (Exception exc)
      {
        ErrorHandler.DisplayError(exc);
      }
    }

    #endregion ultraComboEditorText_ValueChanged    

    #region FormSearchEditor_KeyDown

    private void FormSearchEditor_KeyDown(object sender, KeyEventArgs e)
    {
      try
      {
        if (e.KeyCode == Keys.Escape)
        {
          this.DialogResult = DialogResult.Cancel;
          this.Close();
        }
      }
      catch (Exception exc)
      {
        ErrorHandler.DisplayError(exc);
      }
    }

    #endregion FormSearchEditor_KeyDown

    #region FormSearchEditor_Load

    private void FormSearchEditor_Load(object sender, EventArgs e)
    {
      try
      {
        // Places the editors 4 pixels past the wider label. With the designer sizes, the label
        // rights are 83 (12+71) and 64 (12+52), so the left edge is 87. The combo width becomes
        // the Cancel button's right edge, 565 (455+110), minus 87, which is 478.
        int controlLeft = Utilities.Max(new int[]{this.ultraLabelFind.Right, this.ultraLabelDirection.Right}) + 4;
        this.ultraComboEditorText.Left = controlLeft;
        this.ultraComboEditorText.Width = this.ultraButtonCancel.Right - controlLeft;
        this.ultraCheckEditorMatchCase.Left = controlLeft;
        this.ultraCheckEditorMatchWholeWord.Left = controlLeft;
        this.ultraOptionSetDirection.Left = controlLeft;
      }
      catch (Exception exc)
      {
        ErrorHandler.DisplayError(exc);
      }
    }

    #endregion FormSearchEditor_Load

    #endregion Event handlers

    #region Dispose

    protected override void Dispose(bool disposing)
    {
      // Cleanup Infragistics events
      try
      {
        // Each removal builds a new delegate for the same method on this instance, which equals
        // the one added in InitializeComponent, so the subscription is actually removed.
        this.ultraButtonFindNext.Click -= new EventHandler(ultraButtonFindNext_Click);
        this.ultraComboEditorText.ValueChanged -= new EventHandler(ultraComboEditorText_ValueChanged);
        this.ultraComboEditorText.KeyDown -= new KeyEventHandler(ultraComboEditorText_KeyDown); 
        this.Load -= new EventHandler(FormSearchEditor_Load);
        this.Shown -= new EventHandler(FormSearchEditor_Shown);
        // Failures while unsubscribing are swallowed so that component disposal and base.Dispose
        // below still run.
        this.KeyDown -= new KeyEventHandler(FormSearchEditor_KeyDown);
      }
      catch {}

      // Clean up any resources being used.
      if (disposing && components != null)
      {
        // Disposes only when called from Dispose() rather than from a finalizer, and only if a
        // container was created.
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion Dispose

    #region Generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
      Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSearchEditor));
      this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
      this.ultraButtonFindNext = new Infragistics.Win.Misc.UltraButton();
      this.ultraLabelDirection = new Infragistics.Win.Misc.UltraLabel();
      this.ultraComboEditorText = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.ultraLabelFind = new Infragistics.Win.Misc.UltraLabel();
      this.ultraOptionSetDirection = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
      this.ultraCheckEditorMatchCase = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.ultraCheckEditorMatchWholeWord = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.ultraGroupBoxMain = new Infragistics.Win.Misc.UltraGroupBox();
      ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorText)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraOptionSetDirection)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorMatchCase)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorMatchWholeWord)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).BeginInit();
      this.ultraGroupBoxMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // ultraButtonCancel
      // 
      this.ultraButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.ultraButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.ultraButtonCancel.Location = new System.Drawing.Point(455, 82);
      this.ultraButtonCancel.Name = "ultraButtonCancel";
      this.ultraButtonCancel.Size = new System.Drawing.Size(110, 24);
      this.ultraButtonCancel.TabIndex = 3;
      this.ultraButtonCancel.Text = "Close";
      // 
      // ultraButtonFindNext
      // 
      this.ultraButtonFindNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.ultraButtonFindNext.Enabled = false;
      this.ultraButtonFindNext.Location = new System.Drawing.Point(339, 82);
      this.ultraButtonFindNext.Name = "ultraButtonFindNext";
      this.ultraButtonFindNext.Size = new System.Drawing.Size(110, 24);
      this.ultraButtonFindNext.TabIndex = 2;
      this.ultraButtonFindNext.Text = "&Find Next";
      this.ultraButtonFindNext.Click += new System.EventHandler(this.ultraButtonFindNext_Click);
      // 
      // ultraLabelDirection
      // 
      this.ultraLabelDirection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      appearance44.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabelDirection.Appearance = appearance44;
      this.ultraLabelDirection.AutoSize = true;
      this.ultraLabelDirection.Location = new System.Drawing.Point(12, 87);
      this.ultraLabelDirection.Name = "ultraLabelDirection";
      this.ultraLabelDirection.Size = new System.Drawing.Size(52, 14);
      this.ultraLabelDirection.TabIndex = 0;
      this.ultraLabelDirection.Text = "&Direction:";
      // 
      // ultraComboEditorText
      // 
      this.ultraComboEditorText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
        | System.Windows.Forms.AnchorStyles.Right)));
      this.ultraComboEditorText.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
      this.ultraComboEditorText.Location = new System.Drawing.Point(89, 12);
      this.ultraComboEditorText.MaxDropDownItems = 16;
      this.ultraComboEditorText.Name = "ultraComboEditorText";
      this.ultraComboEditorText.Size = new System.Drawing.Size(476, 21);
      this.ultraComboEditorText.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
      this.ultraComboEditorText.TabIndex = 1;
      this.ultraComboEditorText.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
      this.ultraComboEditorText.ValueChanged += new System.EventHandler(this.ultraComboEditorText_ValueChanged);
      this.ultraComboEditorText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraComboEditorText_KeyDown);
      // 
      // ultraLabelFind
      // 
      appearance45.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabelFind.Appearance = appearance45;
      this.ultraLabelFind.AutoSize = true;
      this.ultraLabelFind.Location = new System.Drawing.Point(12, 16);
      this.ultraLabelFind.Name = "ultraLabelFind";
      this.ultraLabelFind.Size = new System.Drawing.Size(71, 14);
      this.ultraLabelFind.TabIndex = 0;
      this.ultraLabelFind.Text = "Find this &text:";
      // 
      // ultraOptionSetDirection
      // 
      this.ultraOptionSetDirection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      appearance26.BackColor = System.Drawing.Color.Transparent;
      this.ultraOptionSetDirection.Appearance = appearance26;
      this.ultraOptionSetDirection.BackColor = System.Drawing.Color.Transparent;
      this.ultraOptionSetDirection.BackColorInternal = System.Drawing.Color.Transparent;
      this.ultraOptionSetDirection.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
      this.ultraOptionSetDirection.CheckedIndex = 1;
      valueListItem6.DataValue = "Up";
      valueListItem6.DisplayText = "&Up";
      valueListItem7.DataValue = "Down";
      valueListItem7.DisplayText = "D&own";
      this.ultraOptionSetDirection.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem6,
            valueListItem7});
      this.ultraOptionSetDirection.ItemSpacingHorizontal = 15;
      this.ultraOptionSetDirection.Location = new System.Drawing.Point(89, 87);
      this.ultraOptionSetDirection.Name = "ultraOptionSetDirection";
      this.ultraOptionSetDirection.Size = new System.Drawing.Size(294, 16);
      this.ultraOptionSetDirection.TabIndex = 1;
      this.ultraOptionSetDirection.Text = "D&own";
      this.ultraOptionSetDirection.UseMnemonics = true;
      // 
      // ultraCheckEditorMatchCase
      // 
      appearance25.BackColor = System.Drawing.Color.Transparent;
      this.ultraCheckEditorMatchCase.Appearance = appearance25;
      this.ultraCheckEditorMatchCase.AutoSize = true;
      this.ultraCheckEditorMatchCase.BackColor = System.Drawing.Color.Transparent;
      this.ultraCheckEditorMatchCase.BackColorInternal = System.Drawing.Color.Transparent;
      this.ultraCheckEditorMatchCase.Location = new System.Drawing.Point(89, 62);
      this.ultraCheckEditorMatchCase.Name = "ultraCheckEditorMatchCase";
      this.ultraCheckEditorMatchCase.Size = new System.Drawing.Size(79, 17);
      this.ultraCheckEditorMatchCase.TabIndex = 3;
      this.ultraCheckEditorMatchCase.Text = "Match case";
      this.ultraCheckEditorMatchCase.UseMnemonics = true;
      // 
      // ultraCheckEditorMatchWholeWord
      // 
      appearance23.BackColor = System.Drawing.Color.Transparent;
      this.ultraCheckEditorMatchWholeWord.Appearance = appearance23;
      this.ultraCheckEditorMatchWholeWord.AutoSize = true;
      this.ultraCheckEditorMatchWholeWord.BackColor = System.Drawing.Color.Transparent;
      this.ultraCheckEditorMatchWholeWord.BackColorInternal = System.Drawing.Color.Transparent;
      this.ultraCheckEditorMatchWholeWord.Location = new System.Drawing.Point(89, 39);
      this.ultraCheckEditorMatchWholeWord.Name = "ultraCheckEditorMatchWholeWord";
      this.ultraCheckEditorMatchWholeWord.Size = new System.Drawing.Size(112, 17);
      this.ultraCheckEditorMatchWholeWord.TabIndex = 2;
      this.ultraCheckEditorMatchWholeWord.Text = "Match whole word";
      this.ultraCheckEditorMatchWholeWord.UseMnemonics = true;
      // 
      // ultraGroupBoxMain
      // 
      this.ultraGroupBoxMain.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularBump;
      this.ultraGroupBoxMain.Controls.Add(this.ultraButtonCancel);
      this.ultraGroupBoxMain.Controls.Add(this.ultraCheckEditorMatchCase);
      this.ultraGroupBoxMain.Controls.Add(this.ultraLabelDirection);
      this.ultraGroupBoxMain.Controls.Add(this.ultraButtonFindNext);
      this.ultraGroupBoxMain.Controls.Add(this.ultraOptionSetDirection);
      this.ultraGroupBoxMain.Controls.Add(this.ultraComboEditorText);
      this.ultraGroupBoxMain.Controls.Add(this.ultraCheckEditorMatchWholeWord);
      this.ultraGroupBoxMain.Controls.Add(this.ultraLabelFind);
      this.ultraGroupBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ultraGroupBoxMain.Location = new System.Drawing.Point(0, 0);
      this.ultraGroupBoxMain.Name = "ultraGroupBoxMain";
      this.ultraGroupBoxMain.Size = new System.Drawing.Size(577, 118);
      this.ultraGroupBoxMain.TabIndex = 0;
      // 
      // FormSearchEditor
      // 
      this.AcceptButton = this.ultraButtonFindNext;
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.ClientSize = new System.Drawing.Size(577, 118);
      this.Controls.Add(this.ultraGroupBoxMain);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FormSearchEditor";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Find";
      this.Load += new System.EventHandler(this.FormSearchEditor_Load);
      this.Shown += new System.EventHandler(this.FormSearchEditor_Shown);
      this.KeyDown += new KeyEventHandler(this.FormSearchEditor_KeyDown);
      ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorText)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraOptionSetDirection)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorMatchCase)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorMatchWholeWord)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).EndInit();
      this.ultraGroupBoxMain.ResumeLayout(false);
      this.ultraGroupBoxMain.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion Generated code
  }
}
