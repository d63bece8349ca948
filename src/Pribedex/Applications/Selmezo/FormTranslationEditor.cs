/*
 * Provides a grid editor for the current language's translated strings. On load, PopulateGrid
 * copies every TranslatedString from SR.CurrentLanguage into ultraDataSource rows. Validation
 * hooks reject edits that add new lines or drop {n} placeholders. Save copies the rows back into
 * m_currentLanguage, writes it and republishes it through SR.CurrentLanguage. The toolbar also
 * sends the saved file by mail, or downloads a zipped language file and merges it into the local
 * one. A modeless search/replace form raises events that drive FindNext and Replace, which walk
 * the Translation column cell by cell and wrap around the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

namespace Pribedex.Applications.Selmezo
{
  public partial class FormTranslationEditor : Form
  {
    /// <summary>
    /// Stays false until PopulateGrid has filled the grid once, so the cell events fired while rows
    /// are first added neither mark the form dirty nor refresh the status bar.
    /// </summary>
    private bool m_initialized = false;
    /// <summary>
    /// Taken from SR.CurrentLanguage at construction; Save and DownloadUpdate change this object
    /// and then assign it back to SR.CurrentLanguage, which PopulateGrid reads.
    /// </summary>
    private LanguageFile m_currentLanguage;
    /// <summary>
    /// Set by any committed cell edit after initialization and cleared by Save; FormClosing prompts
    /// only when it is true.
    /// </summary>
    private bool m_dirty = false;

    /// <summary>
    /// These keys must match the column names created in InitializeComponent for both the grid band
    /// and the data source, because cells are looked up by these strings.
    /// </summary>
    private const string COL_SOURCE = "Source Text";
    private const string COL_TRANSLATION = "Translation";
    private const string COL_VALIDATED = "Validated";
    private const string COL_KEY = "Key";
    /// <summary>
    /// Compared with TranslatedString.OriginalValue in PopulateGrid to choose which value fills the
    /// Source Text column.
    /// </summary>
    private const string ENGLISH = "English";

    /// <summary>
    /// Screen DPI divided by 96; for example, 144 DPI gives 1.5. UpdateColumnWidth uses it to scale
    /// its pixel margin.
    /// </summary>
    private double m_scaleFactor;

    #region FormTranslationEditor

    /// <summary>
    /// Created once and reused for the form's lifetime; its three command events are hooked in the
    /// constructor and unhooked and disposed in Dispose.
    /// </summary>
    private FormTranslationSearchReplace m_findReplaceForm = new FormTranslationSearchReplace();

    public FormTranslationEditor()
    {
      InitializeComponent();

      this.m_findReplaceForm.FindNextCommanded += new EventHandler(this.FindReplaceForm_FindNextCommanded);
      this.m_findReplaceForm.ReplaceCommanded += new EventHandler(this.FindReplaceForm_ReplaceCommanded);
      this.m_findReplaceForm.ReplaceAllCommanded += new EventHandler(this.FindReplaceForm_ReplaceAllCommanded);

      this.Icon = Pribedex.Applications.Selmezo.Properties.Resources.icon_lite;
      this.Text = SR.GetString("TRANSLATION_EDITOR");
      this.m_currentLanguage = SR.CurrentLanguage;

      using( Graphics g = this.CreateGraphics() )
      {
        if( g.DpiX != 96f )
        {
          this.m_scaleFactor = g.DpiX / 96d;
        }
        else
        {
          this.m_scaleFactor = 1;
        }
      }
    }

    private void UpdateStatusBar()
    {
      int total = 0;
      int valid = 0;

      // The column object is fetched once so that GetCellText can read the same column in every
      // row.
      UltraGridColumn valColumn = this.ultraGrid.DisplayLayout.Bands[0].Columns[COL_VALIDATED];

      foreach( UltraGridRow row in this.ultraGrid.Rows )
      {
        total++;

        // The Validated cell's display text is parsed back to a bool, so it must read as True or
        // False.
        if( bool.Parse(row.GetCellText(valColumn)) )
        {
          valid++;
        }
      }

      // For example, 3 validated of 4 rows gives "75.0% validated (3 of 4)".
      this.ultraStatusBar.Panels["Status"].Text = string.Format("{0:0.0}% validated ({1} of {2})", (100d * valid / total), valid, total);
    }

    private void Save()
    {
      // Commits any cell still being edited so its value reaches ultraDataSource before the rows
      // are read.
      this.ultraGrid.PerformAction(UltraGridAction.ExitEditMode);

      foreach( Infragistics.Win.UltraWinDataSource.UltraDataRow dataRow in this.ultraDataSource.Rows )
      {
        string key = dataRow.GetCellValue(COL_KEY).ToString();
        string translation = dataRow.GetCellValue(COL_TRANSLATION).ToString();
        bool valid = (bool)dataRow.GetCellValue(COL_VALIDATED);

        // Each grid row is matched to its entry by the hidden Key column. The updated value is
        // stored back under the same key.
        TranslatedString ts = this.m_currentLanguage.TranslatedStrings[key];
        ts.IsValid = valid;
        ts.TranslatedValue = translation;
        this.m_currentLanguage.TranslatedStrings[key] = ts;
      }

      this.m_currentLanguage.Save();
      // Republishes the language so that the rest of the program and a later PopulateGrid see the
      // saved values.
      SR.CurrentLanguage = this.m_currentLanguage;
      this.m_dirty = false;
    }

    private void SendUpdate()
    {
      try
      {
        MapiMailMessage message;
        string file = this.m_currentLanguage.FullFileName;

        // The subject shows the saved file's PercentValid rounded to a whole number. The toolbar
        // calls Save first, so the attached file holds the grid's latest edits.
        using( message = new MapiMailMessage(string.Format("Updated Translation - {0:0}% Validated", this.m_currentLanguage.PercentValid)) )
        {
          message.Recipients.Add("support@software.example");
          message.Files.Add(file);
          message.ShowDialog();
        }
      }
      catch( Exception ex )
      {
        FormMessageBox.Show(this, "An error occurred while sending the update:\n" + ex.Message, "Error Sending Update", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    private void DownloadUpdate()
    {
      try
      {
        // The wait cursor is reset after the try/catch, so it is restored whether the download
        // succeeds or fails.
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

        using( WebDownload webDownload = new WebDownload(30000) )
        {
          string localFile = Path.GetTempFileName();

          // The server file name is the local language file name with .tsv replaced by .zip.
          webDownload.DownloadFile("http://www.software.example/download/language/" + this.m_currentLanguage.FileName.Replace(".tsv", ".zip"), localFile);

          if( File.Exists(localFile) )
          {
            FileInfo info = new FileInfo(localFile);
            // The entry is extracted into the temp file's folder under the language file's own
            // name.
            string extractedFile = Path.Combine(info.DirectoryName, Path.GetFileName(m_currentLanguage.FileName));
            ZipFile zip = new ZipFile(localFile);

            try
            {
              // Only an entry named exactly like the local language file is extracted; any other
              // entries in the archive are ignored.
              ZipEntry entry = zip.GetEntry(m_currentLanguage.FileName);

              if( entry != null && entry.IsFile )
              {
                using( Stream input = zip.GetInputStream(entry) )
                using( FileStream output = File.Create(extractedFile) )
                {
                  input.CopyTo(output);
                }
              }
            }
            finally
            {
              zip.Close();
            }

            localFile = extractedFile;
            LanguageFile lang = new LanguageFile() { FullFileName = localFile };
            lang.Load();

            int added = 0;
            int updated = 0;

            // Merge rule: a key missing locally is added, and an existing key is replaced only
            // when the downloaded entry is validated and the local one is not. Validated local
            // entries are never overwritten. LANGUAGE_NAME is always skipped.
            foreach( TranslatedString ts in lang.TranslatedStrings.Values )
            {
              string key = ts.Key;

              if( key != "LANGUAGE_NAME" )
              {
                if( !this.m_currentLanguage.TranslatedStrings.ContainsKey(key) )
                {
                  this.m_currentLanguage.TranslatedStrings.Add(key, ts);
                  added++;
                }
                else if( ts.IsValid && !this.m_currentLanguage.TranslatedStrings[key].IsValid )
                {
                  this.m_currentLanguage.TranslatedStrings[key] = ts;
                  updated++;
                }
              }
            }

            if( added > 0 || updated > 0 )
            {
              // The merged result is saved under ProgramSettings.SaveDataLocation rather than at
              // its previous path, and FullFileName is changed to point there.
              string saveFile = Path.Combine(ProgramSettings.SaveDataLocation, this.m_currentLanguage.FileName);
              this.m_currentLanguage.FullFileName = saveFile;
              this.m_currentLanguage.Save();
              SR.CurrentLanguage = this.m_currentLanguage;

              // Rebuilds the grid from SR.CurrentLanguage, which was just set to the merged
              // language.
              this.PopulateGrid();

              FormMessageBox.Show(this, string.Format("The latest translation file has been downloaded and merged with your local file.\n{0} values were added or updated.", added + updated), "Language Updated");
            }
            else
            {
              FormMessageBox.Show(this, "The downloaded translation file does not contain any updates. You are using the latest translation.", "No Changes");
            }
          }
        }
      }
      catch( Exception ex )
      {
        FormMessageBox.Show(this, "An error occurred while downloading the update:\n" + ex.Message, "Error Downloading Update", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }

      System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
    }

    private void FindAndReplace()
    {
      try
      {
        // With no active cell, the first row's Translation cell is activated in edit mode with the
        // caret at position 0, so the first Find Next searches from the start of that cell.
        if( this.ultraGrid.ActiveCell == null )
        {
          this.ultraGrid.ActiveCell = this.ultraGrid.Rows[0].Cells[COL_TRANSLATION];
          this.ultraGrid.PerformAction(UltraGridAction.EnterEditMode);

          if( this.ultraGrid.ActiveCell != null )
          {
            this.ultraGrid.ActiveCell.SelStart = 0;
            this.ultraGrid.ActiveCell.SelLength = 0;
          }
        }

        if( this.ultraGrid.ActiveCell != null )
        {
          string selText = this.ultraGrid.ActiveCell.EditorResolved.SelectedText;

          // Any text selected in the cell is copied into the find box; an empty selection leaves
          // the previous search text in place.
          if( selText.Length > 0 )
          {
            this.m_findReplaceForm.FindText = selText;
          }

          this.m_findReplaceForm.Show(this);
        }
      }
      catch( Exception ex )
      {
        ErrorHandler.DisplayError(ex);
      }
    }

    private void FormLanguage_Load(object sender, EventArgs e)
    {
      try
      {
        this.PopulateGrid();
        this.UpdateColumnWidth();
      }
      catch( Exception ex )
      {
        ErrorHandler.DisplayCriticalError(ex);
      }
    }

    private void PopulateGrid()
    {
      this.ultraDataSource.Rows.Clear();

      // Rebuilds every row from the shared current language, so any unsaved grid edits are
      // discarded.
      foreach( TranslatedString ts in SR.CurrentLanguage.TranslatedStrings.Values )
      {
        // When OriginalValue equals "English", both the Source Text and Translation columns show
        // TranslatedValue; otherwise Source Text shows OriginalValue.
        if( ts.OriginalValue != ENGLISH )
        {
          Infragistics.Win.UltraWinDataSource.UltraDataRow dataRow = this.ultraDataSource.Rows.Add();
          dataRow.SetCellValue(COL_KEY, ts.Key);
          dataRow.SetCellValue(COL_SOURCE, ts.OriginalValue);
          dataRow.SetCellValue(COL_TRANSLATION, ts.TranslatedValue);
          dataRow.SetCellValue(COL_VALIDATED, ts.IsValid);
        }
        else
        {
          Infragistics.Win.UltraWinDataSource.UltraDataRow dataRow = this.ultraDataSource.Rows.Add();
          dataRow.SetCellValue(COL_KEY, ts.Key);
          dataRow.SetCellValue(COL_SOURCE, ts.TranslatedValue);
          dataRow.SetCellValue(COL_TRANSLATION, ts.TranslatedValue);
          dataRow.SetCellValue(COL_VALIDATED, ts.IsValid);
        }
      }

      this.m_initialized = true;
      this.UpdateStatusBar();
    }

    private void UpdateColumnWidth()
    {
      // Skipped while minimized, when the grid's width is not the width the form is restored to.
      if( this.WindowState != FormWindowState.Minimized )
      {
        // A margin of 20 pixels scaled by DPI. For example, with a grid 927 wide, a Validated
        // column 80 wide and a scale of 1, each other column gets (927 - 80 - 20) / 2 = 413.
        int p = Convert.ToInt32(20 * this.m_scaleFactor);

        foreach( UltraGridColumn col in this.ultraGrid.DisplayLayout.Bands[0].Columns )
        {
          // Every column except Validated gets the same half share, including the hidden Key
          // column.
          if( col.Key != COL_VALIDATED )
          {
            col.Width = (this.ultraGrid.Width - this.ultraGrid.DisplayLayout.Bands[0].Columns[COL_VALIDATED].Width - p) / 2;
          }
        }
      }
    }

    private void ultraGrid_AfterCellUpdate(object sender, CellEventArgs e)
    {
      if( this.m_initialized )
      {
        this.m_dirty = true;
      }
    }

    private void ultraGrid_CellChange(object sender, CellEventArgs e)
    {
      try
      {
        if( this.m_initialized && e.Cell.Column.Key == COL_VALIDATED && !e.Cell.IsFilterRowCell )
        {
          // Cells[1] is the Translation cell. Activating it moves activation off the checkbox,
          // which commits the toggled value before UpdateStatusBar reads the cell text; the
          // checkbox cell is then activated again.
          e.Cell.Row.Cells[1].Activate();
          this.UpdateStatusBar();
          e.Cell.Activate();
        }
      }
      catch( Exception ex )
      {
        ErrorHandler.DisplayError(ex);
      }
    }

    private void ultraGrid_InitializeRow(object sender, InitializeRowEventArgs e)
    {
      try
      {
        // Validated rows are drawn in dark gray and all other rows in the default color; the grid
        // raises this event when a row is created and when it is refreshed.
        if( (bool)e.Row.GetCellValue(COL_VALIDATED) )
        {
          e.Row.Appearance.ForeColor = System.Drawing.Color.DarkGray;
        }
        else
        {
          e.Row.Appearance.ResetForeColor(); 
        }
      }
      catch( Exception ex )
      {
        ErrorHandler.DisplayError(ex);
      }
    }

    private void ultraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
    {
      try
      {
        // The cases match the ButtonTool keys created in InitializeComponent. Save runs before the
        // send and download actions so that each starts from the grid's current edits.
        switch( e.Tool.Key )
        {
          case "Save and Close":
            this.Save();
            this.Close();
            break;

          case "Save":
            this.Save();
            break;

          case "Send to PribeDex":
            this.Save();
            this.SendUpdate();
            break;

          case "Download Update":
            this.Save();
            this.DownloadUpdate();
            break;

          case "Find and Replace":
            this.FindAndReplace();
            break;

          case "Close":
            this.Close();
            break;

          case "Undo":
            // The grid must have focus for its undo and redo actions to apply.
            this.ActiveControl = this.ultraGrid;
            this.ultraGrid.PerformAction(UltraGridAction.Undo);
            break;

          case "Redo":
            this.ActiveControl = this.ultraGrid;
            this.ultraGrid.PerformAction(UltraGridAction.Redo);
            break;
        }
      }
      catch( Exception ex )
      {
        ErrorHandler.DisplayError(ex);
      }
    }

    private void FormLanguage_Resize(object sender, EventArgs e)
    {
      try
      {
        this.UpdateColumnWidth();
      }
      catch( Exception ex )
      {
        ErrorHandler.DisplayError(ex);
      }
    }

    private void ultraGrid_BeforeCellUpdate(object sender, Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs e)
    {
      try
      {
        // Only edits to the Translation column are checked; filter-row cells are skipped.
        if( !e.Cell.IsFilterRowCell && e.Cell.Column.Key == COL_TRANSLATION )
        {
          string val = e.NewValue.ToString();

          if( val.Contains("\n") )
          {
            e.Cancel = true;
            FormMessageBox.Show(this, "Cell values can not contain new lines.", "Cell Text Cannot Contain New Lines");
          }
          else
          {
            string source = e.Cell.Row.GetCellValue(COL_SOURCE).ToString();
            int count = 0;

            // Placeholders are checked in order from {0} upward and the check stops at the first
            // number absent from the source. For example, a source with {0} and {1} requires both;
            // a source with only {1} requires nothing. Cancelling keeps the old cell value.
            while( source.Contains("{" + count + "}") )
            {
              if( !val.Contains("{" + count + "}") )
              {
                e.Cancel = true;
                FormMessageBox.Show(this, "A required parameter placeholder is missing. The placeholder is {" + count + "}. Please update the value to include this placeholder.", "Missing Placeholder");
                break;
              }

              count++;
            }
          }
        }
      }
      catch( Exception ex )
      {
        ErrorHandler.DisplayError(ex);
      }
    }

    private void FormLanguage_FormClosing(object sender, FormClosingEventArgs e)
    {
      try
      {
        // Yes saves and then closes, No closes without saving, and Cancel keeps the form open.
        if( this.m_dirty )
        {
          DialogResult result = FormMessageBox.Show(this, SR.GetString("SAVE_CHANGES_MESSAGE"), SR.GetString("SAVE_CHANGES_TITLE"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

          if( result == DialogResult.Yes )
          {
            this.Save();
          }
          else if( result == DialogResult.Cancel )
          {
            e.Cancel = true;
          }
        }
      }
      catch( Exception ex )
      {
        ErrorHandler.DisplayError(ex);
      }
    }

    private void FindReplaceForm_ReplaceAllCommanded(object sender, EventArgs e)
    {
      try
      {
        bool done = false;
        int count = 0;
        string status = "";
        int lastRowIndex = -1;

        // Clearing the active cell makes the first Replace search from row 0.
        this.ultraGrid.ActiveCell = null;

        while( !done )
        {
          if( this.Replace(ref status) )
          {
            count++;

            // Each Replace moves on to the next match. A row index lower than the last one means
            // the search has wrapped to the top, so the loop ends. The loop also ends when no
            // match is left.
            if( this.ultraGrid.ActiveCell.Row.Index < lastRowIndex )
            {
              done = true;
            }

            lastRowIndex = this.ultraGrid.ActiveCell.Row.Index;
          }
          else
          {
            done = true;
          }
        }

        if( count > 0 )
        {
          if( count == 1 )
          {
            m_findReplaceForm.Results = "Found and replaced 1 instance of the specified text.";
          }
          else
          {
            m_findReplaceForm.Results = "Found and replaced " + count.ToString() + " instances of the specified text.";
          }
        }
        else
        {
          // When nothing was replaced, the form shows the status from the last Replace attempt,
          // such as the text-not-found message.
          m_findReplaceForm.Results = status;
        }
      }
      catch( Exception ex )
      {
        ErrorHandler.DisplayError(ex);
      }
    }

    private void FindReplaceForm_ReplaceCommanded(object sender, EventArgs e)
    {
      try
      {
        string status = "";
        this.Replace(ref status);
        m_findReplaceForm.Results = status;
      }
      catch( Exception ex )
      {
        ErrorHandler.DisplayError(ex);
      }
    }

    private void FindReplaceForm_FindNextCommanded(object sender, EventArgs e)
    {
      try
      {
        string status = "";
        this.FindNext(ref status);
        m_findReplaceForm.Results = status;
      }
      catch( Exception ex )
      {
        ErrorHandler.DisplayError(ex);
      }
    }

    private bool FindNext(ref string status)
    {
      bool found = false;
      string findText = this.m_findReplaceForm.FindText;
      bool matchCase = this.m_findReplaceForm.MatchCase;
      bool matchWholeWord = this.m_findReplaceForm.MatchWholeWord;

      // The search text is lowercased here and FindTextInCell lowercases the cell text, so the
      // comparison ignores case.
      if( !matchCase )
      {
        findText = findText.ToLower();
      }

      this.Activate();

      if( findText.Length > 0 )
      {
        // The active cell is searched first, starting after its current selection, so repeated
        // calls step through several matches in the same cell.
        if( this.ultraGrid.ActiveCell != null )
        {
          int foundIndex = this.FindTextInCell(this.ultraGrid.ActiveCell, findText, matchCase, matchWholeWord);

          if( foundIndex >= 0 )
          {
            this.ultraGrid.ActiveCell.EditorResolved.SelectionStart = foundIndex;
            this.ultraGrid.ActiveCell.EditorResolved.SelectionLength = findText.Length;
            status = string.Format("Found text in row {0} at position {1}.", this.ultraGrid.ActiveCell.Row.Index + 1, foundIndex + 1);
            found = true;
          }
        }

        if( !found )
        {
          // Other rows are scanned after the active row, wrapping to row 0 and stopping on
          // reaching the active row again. For example, with 5 rows and row 2 active, the scan
          // visits rows 3, 4, 0 and 1. With no active cell, lastRow equals Rows.Count, so rows 0
          // to 4 are scanned once with no wrap.
          int startRow = 0;
          int lastRow = this.ultraGrid.Rows.Count;

          if( this.ultraGrid.ActiveCell != null )
          {
            lastRow = this.ultraGrid.ActiveCell.Row.Index;
            startRow = lastRow + 1;
          }

          if( startRow >= this.ultraGrid.Rows.Count )
          {
            startRow = 0;
          }

          while( !found && startRow != lastRow )
          {
            UltraGridCell cell = this.ultraGrid.Rows[startRow].Cells[COL_TRANSLATION];

            int foundIndex = this.FindTextInCell(cell, findText, matchCase, matchWholeWord);

            if( foundIndex >= 0 )
            {
              cell.Activate();
              // Edit mode is needed so that the editor's selection can mark the match.
              this.ultraGrid.PerformAction(UltraGridAction.EnterEditMode);
              cell.EditorResolved.SelectionStart = foundIndex;
              cell.EditorResolved.SelectionLength = findText.Length;
              status = string.Format("Found text in row {0} at position {1}.", cell.Row.Index + 1, foundIndex + 1);
              found = true;
            }

            startRow++;

            if( startRow >= this.ultraGrid.Rows.Count && lastRow != this.ultraGrid.Rows.Count )
            {
              startRow = 0;
            }
          }
        }

        if( !found )
        {
          status = "Could not find the specified text.";
        }
      }

      return found;
    }

    private bool Replace(ref string status)
    {
      bool found = false;
      string findText = this.m_findReplaceForm.FindText;
      string replaceWith = this.m_findReplaceForm.ReplaceWith;
      bool needFind = true;

      if( this.ultraGrid.ActiveCell != null )
      {
        if( !this.ultraGrid.ActiveCell.IsInEditMode )
        {
          this.ultraGrid.PerformAction(UltraGridAction.EnterEditMode);
        }

        // A selection that already equals the search text, ignoring case, is replaced directly;
        // otherwise FindNext first moves to and selects the next match.
        if( this.ultraGrid.ActiveCell.SelText.ToLower() == findText.ToLower() )
        {
          needFind = false;
        }
      }

      if( needFind )
      {
        this.FindNext(ref status);
      }

      if( this.ultraGrid.ActiveCell != null && this.ultraGrid.ActiveCell.SelText.ToLower() == findText.ToLower() )
      {
        string curText = this.ultraGrid.ActiveCell.EditorResolved.CurrentEditText;
        string left = "";
        string right = "";
        // The cell text is rebuilt around the selection. For example, with "red car", selection
        // start 0 and length 3, and replacement "blue", the result is "blue car" and the caret is
        // placed at 4.
        int selStart = this.ultraGrid.ActiveCell.EditorResolved.SelectionStart;

        if( selStart > 0 )
        {
          left = curText.Substring(0, selStart);
        }

        if( selStart + this.ultraGrid.ActiveCell.EditorResolved.SelectionLength < this.ultraGrid.ActiveCell.EditorResolved.CurrentEditText.Length )
        {
          right = curText.Substring(selStart + this.ultraGrid.ActiveCell.EditorResolved.SelectionLength);
        }

        string newText = left + replaceWith + right;

        this.ultraGrid.ActiveCell.SetValue(newText, true);
        this.ultraGrid.ActiveCell.EditorResolved.SelectionStart = selStart + replaceWith.Length;
        this.ultraGrid.ActiveCell.EditorResolved.SelectionLength = 0;
        // Moves on to select the next match for the following Replace; the status it sets is then
        // overwritten with the replacement message.
        this.FindNext(ref status);
        status = string.Format("Replaced text in row {0} at position {1}.", this.ultraGrid.ActiveCell.Row.Index + 1, selStart + 1);
        found = true;
      }

      return found;
    }

    private int FindTextInCell(UltraGridCell cell, string findText, bool matchCase, bool matchWholeWord)
    {
      string cellText = "";
      int selStart = 0;
      int foundIndex = -1;

      // In edit mode the search reads the live editor text and begins after the current selection;
      // otherwise it reads the committed text from position 0.
      if( cell.IsInEditMode )
      {
        cellText = cell.EditorResolved.CurrentEditText;
        selStart = cell.EditorResolved.SelectionStart + cell.EditorResolved.SelectionLength;
      }
      else
      {
        cellText = cell.Text;
      }

      if( !matchCase )
      {
        cellText = cellText.ToLower();
      }

      // A whole-word match is the trimmed text followed by a space, or else the last occurrence
      // when it ends the cell text at or after selStart. Only the character after the match is
      // considered.
      if( matchWholeWord )
      {
        foundIndex = cellText.IndexOf(findText.Trim() + " ", selStart);

        if( foundIndex == -1 )
        {
          int tempIndex = cellText.LastIndexOf(findText);

          if( (tempIndex >= selStart) && ((tempIndex + findText.Length) == cellText.Length) )
          {
            foundIndex = tempIndex;
          }
        }
      }
      else
      {
        foundIndex = cellText.IndexOf(findText, selStart);
      }

      return foundIndex;
    }

    private void FormTranslationEditor_KeyDown(object sender, KeyEventArgs e)
    {
      // KeyPreview is set in InitializeComponent, so Escape reaches the form even while the grid
      // has focus. Closing this way still goes through the save prompt in FormClosing.
      if( e.KeyCode == Keys.Escape )
      {
        Close();
      }
    }

    #endregion FormTranslationEditor

    #region IDisposable Members

    protected override void Dispose(bool disposing)
    {
      if( disposing && (components != null) )
      {
        components.Dispose();
      }

      // Exceptions while unhooking events or disposing the find/replace form are discarded, so
      // base.Dispose always runs.
      try
      {
        ultraGrid.AfterCellUpdate -= new Infragistics.Win.UltraWinGrid.CellEventHandler(ultraGrid_AfterCellUpdate);
        ultraGrid.InitializeRow -= new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(ultraGrid_InitializeRow);
        ultraGrid.CellChange -= new Infragistics.Win.UltraWinGrid.CellEventHandler(ultraGrid_CellChange);
        ultraGrid.BeforeCellUpdate -= new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(ultraGrid_BeforeCellUpdate);
        this.ultraToolbarsManager.ToolClick -= new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(ultraToolbarsManager_ToolClick);

        this.FormClosing -= new FormClosingEventHandler(FormLanguage_FormClosing);
        this.Load -= new EventHandler(FormLanguage_Load);
        this.Resize -= new EventHandler(FormLanguage_Resize);
        this.m_findReplaceForm.FindNextCommanded -= new EventHandler(FindReplaceForm_FindNextCommanded);
        this.m_findReplaceForm.ReplaceCommanded -= new EventHandler(FindReplaceForm_ReplaceCommanded);
        this.m_findReplaceForm.ReplaceAllCommanded -= new EventHandler(FindReplaceForm_ReplaceAllCommanded);

        this.m_findReplaceForm.Dispose();
      }
      catch
      { }

      base.Dispose(disposing);
    }

    private System.ComponentModel.IContainer components;
    private Infragistics.Win.UltraWinStatusBar.UltraStatusBar ultraStatusBar;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager;
    private System.Windows.Forms.Panel FormLanguage_Fill_Panel;
    /// <summary>
    /// Bound to ultraDataSource. Each grid row mirrors one data row, and the Key column is hidden.
    /// </summary>
    private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid;
    /// <summary>
    /// Holds the typed columns that PopulateGrid fills and Save reads: Source Text, Translation and
    /// Key as strings, and Validated as bool.
    /// </summary>
    private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormLanguage_Toolbars_Dock_Area_Left;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormLanguage_Toolbars_Dock_Area_Right;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormLanguage_Toolbars_Dock_Area_Top;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormLanguage_Toolbars_Dock_Area_Bottom;

    #endregion IDisposable Members

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      Infragistics.Win.UltraWinStatusBar.UltraStatusPanel statusPanel = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
      Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand0 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
      Infragistics.Win.UltraWinGrid.UltraGridColumn bandColSource = new Infragistics.Win.UltraWinGrid.UltraGridColumn(COL_SOURCE);
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(COL_TRANSLATION);
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(COL_VALIDATED);
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(COL_KEY);
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinDataSource.UltraDataColumn dataColSource = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(COL_SOURCE);
      Infragistics.Win.UltraWinDataSource.UltraDataColumn dataColTranslation = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(COL_TRANSLATION);
      Infragistics.Win.UltraWinDataSource.UltraDataColumn dataColValidated = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(COL_VALIDATED);
      Infragistics.Win.UltraWinDataSource.UltraDataColumn dataColKey = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(COL_KEY);
      Infragistics.Win.UltraWinToolbars.UltraToolbar toolbarMain = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ToolbarMain");
      Infragistics.Win.UltraWinToolbars.ButtonTool tlSaveAndClose = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save and Close");
      Infragistics.Win.UltraWinToolbars.ButtonTool tlSave = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
      Infragistics.Win.UltraWinToolbars.ButtonTool tlUndo = new Infragistics.Win.UltraWinToolbars.ButtonTool("Undo");
      Infragistics.Win.UltraWinToolbars.ButtonTool tlRedo = new Infragistics.Win.UltraWinToolbars.ButtonTool("Redo");
      Infragistics.Win.UltraWinToolbars.ButtonTool tlFindAndReplace = new Infragistics.Win.UltraWinToolbars.ButtonTool("Find and Replace");
      Infragistics.Win.UltraWinToolbars.ButtonTool tlSendUpdate = new Infragistics.Win.UltraWinToolbars.ButtonTool("Send to PribeDex");
      Infragistics.Win.UltraWinToolbars.ButtonTool tlDownload = new Infragistics.Win.UltraWinToolbars.ButtonTool("Download Update");
      Infragistics.Win.UltraWinToolbars.ButtonTool tlClose = new Infragistics.Win.UltraWinToolbars.ButtonTool("Close");
      Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool tlSaveAndCloseSmall = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save and Close");
      Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool tlSaveSmall = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
      Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool tlSendUpdateSmall = new Infragistics.Win.UltraWinToolbars.ButtonTool("Send to PribeDex");
      Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool tlCloseSmall = new Infragistics.Win.UltraWinToolbars.ButtonTool("Close");
      Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool tlDownloadSmall = new Infragistics.Win.UltraWinToolbars.ButtonTool("Download Update");
      Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool tlFindAndReplaceSmall = new Infragistics.Win.UltraWinToolbars.ButtonTool("Find and Replace");
      Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool tlUndoSmall = new Infragistics.Win.UltraWinToolbars.ButtonTool("Undo");
      Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool tlRedoSmall = new Infragistics.Win.UltraWinToolbars.ButtonTool("Redo");
      Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
      this.ultraStatusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
      this.FormLanguage_Fill_Panel = new System.Windows.Forms.Panel();
      this.ultraGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
      this.ultraDataSource = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
      this._FormLanguage_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
      this._FormLanguage_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this._FormLanguage_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this._FormLanguage_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this.FormLanguage_Fill_Panel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
      this.SuspendLayout();
      // 
      // ultraStatusBar
      // 
      this.ultraStatusBar.Location = new System.Drawing.Point(0, 573);
      this.ultraStatusBar.Name = "ultraStatusBar";
      statusPanel.Key = "Status";
      statusPanel.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
      statusPanel.Text = "0% validated (0 of 0)";
      this.ultraStatusBar.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            statusPanel});
      this.ultraStatusBar.Size = new System.Drawing.Size(927, 23);
      this.ultraStatusBar.TabIndex = 0;
      // 
      // FormLanguage_Fill_Panel
      // 
      this.FormLanguage_Fill_Panel.Controls.Add(this.ultraGrid);
      this.FormLanguage_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
      this.FormLanguage_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.FormLanguage_Fill_Panel.Location = new System.Drawing.Point(0, 35);
      this.FormLanguage_Fill_Panel.Name = "FormLanguage_Fill_Panel";
      this.FormLanguage_Fill_Panel.Size = new System.Drawing.Size(927, 538);
      this.FormLanguage_Fill_Panel.TabIndex = 1;
      // 
      // ultraGrid
      // 
      this.ultraGrid.AllowDrop = true;
      this.ultraGrid.DataSource = this.ultraDataSource;
      this.ultraGrid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ultraGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ultraGrid.Location = new System.Drawing.Point(0, 0);
      this.ultraGrid.Name = "ultraGrid";
      this.ultraGrid.Size = new System.Drawing.Size(927, 538);
      this.ultraGrid.TabIndex = 0;
      this.ultraGrid.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
      this.ultraGrid.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGrid_AfterCellUpdate);
      this.ultraGrid.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ultraGrid_InitializeRow);
      this.ultraGrid.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGrid_CellChange);
      this.ultraGrid.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.ultraGrid_BeforeCellUpdate);

      bandColSource.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
      bandColSource.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
      bandColSource.Header.VisiblePosition = 0;
      bandColSource.Width = 300;

      ultraGridColumn1.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
      ultraGridColumn1.Header.VisiblePosition = 1;
      ultraGridColumn1.Width = 300;

      ultraGridColumn2.Header.VisiblePosition = 2;

      ultraGridColumn3.Header.VisiblePosition = 3;
      ultraGridColumn3.Hidden = true;


      ultraGridBand0.Columns.AddRange(new object[] { bandColSource, ultraGridColumn1, ultraGridColumn2, ultraGridColumn3 });
      this.ultraGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand0);
      this.ultraGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
      this.ultraGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
      this.ultraGrid.DisplayLayout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.All & ~Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.CopyWithHeaders;
      this.ultraGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
      this.ultraGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
      appearance2.FontData.SizeInPoints = 10F;
      this.ultraGrid.DisplayLayout.Override.CellAppearance = appearance2;
      this.ultraGrid.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
      this.ultraGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
      this.ultraGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
      this.ultraGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;

      dataColSource.DataType = typeof(string);
      dataColTranslation.DataType = typeof(string);
      dataColValidated.DataType = typeof(bool);
      dataColKey.DataType = typeof(string);
      this.ultraDataSource.Band.Columns.AddRange(new object[] {dataColSource, dataColTranslation, dataColValidated, dataColKey});
      // 
      // _FormLanguage_Toolbars_Dock_Area_Left
      // 
      this._FormLanguage_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._FormLanguage_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
      this._FormLanguage_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
      this._FormLanguage_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
      this._FormLanguage_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 35);
      this._FormLanguage_Toolbars_Dock_Area_Left.Name = "_FormLanguage_Toolbars_Dock_Area_Left";
      this._FormLanguage_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 538);
      this._FormLanguage_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
      // 
      // ultraToolbarsManager
      // 
      this.ultraToolbarsManager.DesignerFlags = 1;
      this.ultraToolbarsManager.DockWithinContainer = this;
      this.ultraToolbarsManager.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
      this.ultraToolbarsManager.ImageSizeSmall = new System.Drawing.Size(24, 24);
      this.ultraToolbarsManager.ShowFullMenusDelay = 500;
      toolbarMain.DockedColumn = 0;
      toolbarMain.DockedRow = 0;
      tlSave.InstanceProps.IsFirstInGroup = true;
      tlUndo.InstanceProps.IsFirstInGroup = true;
      tlFindAndReplace.InstanceProps.IsFirstInGroup = true;
      tlSendUpdate.InstanceProps.IsFirstInGroup = true;
      tlClose.InstanceProps.IsFirstInGroup = true;
      toolbarMain.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            tlSaveAndClose,
            tlSave,
            tlUndo,
            tlRedo,
            tlFindAndReplace,
            tlSendUpdate,
            tlDownload,
            tlClose});
      toolbarMain.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
      toolbarMain.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
      appearance11.FontData.SizeInPoints = 10F;
      toolbarMain.Settings.Appearance = appearance11;
      toolbarMain.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
      toolbarMain.Settings.GrabHandleStyle = Infragistics.Win.UltraWinToolbars.GrabHandleStyle.None;
      toolbarMain.Text = "ToolbarMain";
      this.ultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            toolbarMain});
      appearance29.Image = Pribedex.Applications.Selmezo.Properties.Resources.SaveAndClose;
      tlSaveAndCloseSmall.SharedPropsInternal.AppearancesSmall.Appearance = appearance29;
      tlSaveAndCloseSmall.SharedPropsInternal.Caption = "&Save and Close";
      tlSaveAndCloseSmall.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
      tlSaveAndCloseSmall.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
      tlSaveAndCloseSmall.SharedPropsInternal.ToolTipText = "Save your changes to your local computer and close this editor window.";
      tlSaveAndCloseSmall.SharedPropsInternal.ToolTipTitle = "Save and Close (Ctrl+S)";
      appearance30.Image = Pribedex.Applications.Selmezo.Properties.Resources.saveHS;
      tlSaveSmall.SharedPropsInternal.AppearancesSmall.Appearance = appearance30;
      tlSaveSmall.SharedPropsInternal.Caption = "Save";
      tlSaveSmall.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
      tlSaveSmall.SharedPropsInternal.ToolTipTextFormatted = "Save your updates to your local computer.";
      tlSaveSmall.SharedPropsInternal.ToolTipTitle = "Save";
      appearance31.Image = Pribedex.Applications.Selmezo.Properties.Resources.export;
      tlSendUpdateSmall.SharedPropsInternal.AppearancesSmall.Appearance = appearance31;
      tlSendUpdateSmall.SharedPropsInternal.Caption = "Send to PribeDex";
      tlSendUpdateSmall.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
      tlSendUpdateSmall.SharedPropsInternal.ToolTipText = "Initiates a new email to PribeDex containing your updates. PribeDex will review t" +
          "he updates and put them on the SelmeZo website for other people to download.";
      tlSendUpdateSmall.SharedPropsInternal.ToolTipTitle = "Send Updates to PribeDex";
      appearance32.Image = Pribedex.Applications.Selmezo.Properties.Resources.close;
      tlCloseSmall.SharedPropsInternal.AppearancesSmall.Appearance = appearance32;
      tlCloseSmall.SharedPropsInternal.Caption = "Close";
      tlCloseSmall.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
      tlCloseSmall.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.AltF4;
      tlCloseSmall.SharedPropsInternal.ToolTipText = "Close this editor window without saving.";
      tlCloseSmall.SharedPropsInternal.ToolTipTitle = "Close (Alt+F4)";
      appearance33.Image = Pribedex.Applications.Selmezo.Properties.Resources.import;
      tlDownloadSmall.SharedPropsInternal.AppearancesSmall.Appearance = appearance33;
      tlDownloadSmall.SharedPropsInternal.Caption = "Download Update";
      tlDownloadSmall.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
      tlDownloadSmall.SharedPropsInternal.ToolTipText = "Download the latest language file and merge with your local file.";
      tlDownloadSmall.SharedPropsInternal.ToolTipTitle = "Update";
      appearance20.Image = Pribedex.Applications.Selmezo.Properties.Resources.ZoomHS;
      tlFindAndReplaceSmall.SharedPropsInternal.AppearancesSmall.Appearance = appearance20;
      tlFindAndReplaceSmall.SharedPropsInternal.Caption = "Find and Replace";
      tlFindAndReplaceSmall.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
      tlFindAndReplaceSmall.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlH;
      tlFindAndReplaceSmall.SharedPropsInternal.ToolTipText = "Find and/or replace text in the Translation column.";
      tlFindAndReplaceSmall.SharedPropsInternal.ToolTipTitle = "Find and Replace (Ctrl+H)";
      appearance21.Image = Pribedex.Applications.Selmezo.Properties.Resources.Edit_UndoHS;
      tlUndoSmall.SharedPropsInternal.AppearancesSmall.Appearance = appearance21;
      tlUndoSmall.SharedPropsInternal.Caption = "Undo";
      tlUndoSmall.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlZ;
      tlUndoSmall.SharedPropsInternal.ToolTipTitle = "Undo (Ctrl+Z)";
      appearance22.Image = Pribedex.Applications.Selmezo.Properties.Resources.Edit_RedoHS;
      tlRedoSmall.SharedPropsInternal.AppearancesSmall.Appearance = appearance22;
      tlRedoSmall.SharedPropsInternal.Caption = "Redo";
      tlRedoSmall.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlY;
      tlRedoSmall.SharedPropsInternal.ToolTipTitle = "Redo (Ctrl+Y)";
      this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            tlSaveAndCloseSmall,
            tlSaveSmall,
            tlSendUpdateSmall,
            tlCloseSmall,
            tlDownloadSmall,
            tlFindAndReplaceSmall,
            tlUndoSmall,
            tlRedoSmall});
      this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager_ToolClick);
      // 
      // _FormLanguage_Toolbars_Dock_Area_Right
      // 
      this._FormLanguage_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._FormLanguage_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
      this._FormLanguage_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
      this._FormLanguage_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
      this._FormLanguage_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(927, 35);
      this._FormLanguage_Toolbars_Dock_Area_Right.Name = "_FormLanguage_Toolbars_Dock_Area_Right";
      this._FormLanguage_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 538);
      this._FormLanguage_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;
      // 
      // _FormLanguage_Toolbars_Dock_Area_Top
      // 
      this._FormLanguage_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._FormLanguage_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
      this._FormLanguage_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
      this._FormLanguage_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
      this._FormLanguage_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
      this._FormLanguage_Toolbars_Dock_Area_Top.Name = "_FormLanguage_Toolbars_Dock_Area_Top";
      this._FormLanguage_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(927, 35);
      this._FormLanguage_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
      // 
      // _FormLanguage_Toolbars_Dock_Area_Bottom
      // 
      this._FormLanguage_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._FormLanguage_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
      this._FormLanguage_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
      this._FormLanguage_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
      this._FormLanguage_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 573);
      this._FormLanguage_Toolbars_Dock_Area_Bottom.Name = "_FormLanguage_Toolbars_Dock_Area_Bottom";
      this._FormLanguage_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(927, 0);
      this._FormLanguage_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
      // 
      // FormTranslationEditor
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.ClientSize = new System.Drawing.Size(927, 596);
      this.Controls.Add(this.FormLanguage_Fill_Panel);
      this.Controls.Add(this._FormLanguage_Toolbars_Dock_Area_Left);
      this.Controls.Add(this._FormLanguage_Toolbars_Dock_Area_Right);
      this.Controls.Add(this._FormLanguage_Toolbars_Dock_Area_Top);
      this.Controls.Add(this._FormLanguage_Toolbars_Dock_Area_Bottom);
      this.Controls.Add(this.ultraStatusBar);
      this.KeyPreview = true;
      this.Name = "FormTranslationEditor";
      this.Text = "Translation Editor";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormLanguage_FormClosing);
      this.Load += new System.EventHandler(this.FormLanguage_Load);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormTranslationEditor_KeyDown);
      this.Resize += new System.EventHandler(this.FormLanguage_Resize);
      this.FormLanguage_Fill_Panel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion Windows Form Designer generated code
  }
}
