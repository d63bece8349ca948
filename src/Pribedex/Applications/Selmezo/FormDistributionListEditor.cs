/*
 * Lets the user build or edit a distribution list from the address book. A grid shows every email
 * address of each non-deleted contact, and selected rows are copied into a recipients control. The
 * constructor works on a protobuf deep copy of the given list and decides whether the list is new
 * by matching its ListId against the main form's lists. It also converts older recipient ids,
 * which held contact names, into contact UIDs. Load fills the grid, and every change to the
 * recipients re-highlights the matching rows and re-checks the OK button. OK gives the copy a
 * unique ListId and adds it, or replaces the stored list that has its old id, and renames that id
 * in event and task reminders when the name changes.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;

using Pribedex.Applications.Selmezo.Data;

using ProtoBuf;

#endregion

namespace Pribedex.Applications.Selmezo
{
  public class FormDistributionListEditor : LocalizableForm
  {
    #region Variables

    /// <summary>
    /// Static, so it is shared by every editor instance. The constructor and the OK handler read
    /// the main form's contacts and calendar through it.
    /// </summary>
    private static FormMain m_mainForm = null;

    /// <summary>
    /// The working copy that the dialog edits. It only reaches the main form's contact lists when
    /// OK succeeds.
    /// </summary>
    private DistributionList m_distributionList;
    /// <summary>
    /// Starts true and is cleared by the constructor when a stored list already has the copy's
    /// ListId. It decides whether OK adds a list or replaces one.
    /// </summary>
    private bool m_isNewList = true;

    #endregion

    #region Constructors

    public FormDistributionListEditor( DistributionList distributionList )
    {
      // Prefers Utilities.MainForm and keeps the previously stored static value when that returns
      // null.
      m_mainForm = Utilities.MainForm ?? m_mainForm; // the main window (no caller sets MainForm)
      InitializeComponent();
      InitializeStrings();

      // deep-copy the passed-in distribution list (do not modify the actual object on the main form
      // until we are ready to save)
      this.m_distributionList = Serializer.DeepClone(distributionList);

      // existing list?
      foreach (DistributionList list in FormDistributionListEditor.m_mainForm.Contacts.List.DistributionLists)
      {
        // Lists are matched by ListId alone, so a copy whose id equals any stored list is treated
        // as an edit of that list.
        if (list.ListId == this.m_distributionList.ListId)
        {
          this.m_isNewList = false;
          break;
        }
      }

      // older lists stored the contact names instead of the contact ids
      if (this.m_distributionList.RecipientIds.Count > 0)
      {
        // Only the first id is probed. If the contact found for it has a FileAs equal to the id
        // itself, the whole list is taken to hold names rather than UIDs.
        ContactData contactData = m_mainForm.Contacts.GetContact( this.m_distributionList.RecipientIds[0] );

        if (contactData != null && contactData.FileAs == this.m_distributionList.RecipientIds[0])
        {        
          // A snapshot is needed because the list is cleared and refilled below. Enumerating it
          // while it changes would throw.
          string[] recipientIds = this.m_distributionList.RecipientIds.ToArray();
          this.m_distributionList.RecipientIds.Clear();
          foreach (string recipientId in recipientIds)
          {
            contactData = m_mainForm.Contacts.GetContact( recipientId );
            // Names that no longer resolve, or that resolve to a deleted contact, are dropped. For
            // example, with ids "Contact A" and "Contact B" where B is deleted, only A's UID
            // remains.
            if (contactData != null && !contactData.Deleted)
            {
              this.m_distributionList.RecipientIds.Add( contactData.UID );
            }
          }
        }
      }

      this.controlRecipients.Initialize( RecipientModeType.EmailOnly, this.m_distributionList );
      this.controlRecipients.NullText = SR.GetString( "CLICK_TO_ADD_A_CONTACT" );
      // OK starts enabled only with at least one recipient. controlRecipients_Changed keeps this
      // rule in step afterwards.
      this.ultraButtonOK.Enabled = this.controlRecipients.Recipients.Count > 0;
    }

    #endregion

    #region Properties

    public static FormMain MainForm
    {
      set
      {
        FormDistributionListEditor.m_mainForm = value;
      }
    }

    public DistributionList DistributionList
    {
      get
      {        
        return this.m_distributionList;
      }
    }

    #endregion

    #region Methods

    // initialize the programmable strings in the form
    protected override void InitializeStrings( )
    {
      if (SR.IsInitialized)
      {
        // Columns are looked up by the same key strings the designer gives the grid band and data
        // source. Renaming a column there without changing it here would break this lookup.
        this.ultraGrid.DisplayLayout.Bands[0].Columns["Name"].Header.Caption = SR.GetString( "NAME" );
        this.ultraGrid.DisplayLayout.Bands[0].Columns["Email Address"].Header.Caption = SR.GetString( "EMAIL_ADDRESS" );
        this.ultraGrid.DisplayLayout.Bands[0].Columns["Email Address Type"].Header.Caption = SR.GetString( "EMAIL_ADDRESS_TYPE" );
        // Turns the localized "To..." text into a caption that ends with an arrow instead of the
        // dots.
        this.ultraButtonTo.Text = SR.GetString("TO_DDD").Replace("...", " →");
        this.ultraButtonHelp.Text = SR.GetString( "HELP" );
        this.ultraButtonOK.Text = SR.GetString( "OK" );
        this.ultraButtonCancel.Text = SR.GetString( "CANCEL" );
        this.ultraTextEditorTitle.Text = SR.GetString( "NEW_DISTRIBUTION_LIST" );
        this.ultraLabelList.Text = SR.GetString( "DISTRIBUTION_LIST_NAME_LABEL" );
      }
    }    

    private void AddSelectedRows()
    {
      foreach (UltraGridRow row in ultraGrid.Selected.Rows)
      {
        // Uses the cell's displayed text, and each selected row adds one address, in selection
        // order.
        string emailAddress = row.Cells["Email Address"].Text;
        this.controlRecipients.AddEmailAddress( emailAddress );
      }
    }

    private void UpdateRowColors()
    {
      List<object> recipients = this.controlRecipients.Recipients;
      // Recipients are compared as their ToString() text, so any recipient whose text matches a
      // grid address counts as selected.
      StringCollectionEx emailList = new StringCollectionEx();

      foreach (object o in recipients)
      {
        emailList.Add( o.ToString() );
      }

      foreach (UltraGridRow row in ultraGrid.Rows)
      {
        object o2 = row.GetCellValue( "Email Address" );
        if (o2 != null)
        {
          string emailAddress = o2.ToString();
          if (emailList.Contains( emailAddress ))
          {
            // Rows whose address is already a recipient are drawn bold in blue.
            row.Appearance.ForeColor = Color.FromArgb( 0, 116, 201 );
            row.Appearance.FontData.Bold = DefaultableBoolean.True;
          }
          else if (row.Appearance.ForeColor.A > 0)
          {
            row.Appearance.ResetForeColor();
            row.Appearance.FontData.Bold = DefaultableBoolean.False;
          }
        }
      }
    }

    #endregion

    #region Event Handlers

    private void FormDistributionListEditor_KeyDown( object sender, KeyEventArgs e )
    {
      // KeyPreview is set on the form, so these keys arrive here even when a child control has
      // focus.
      if (e.KeyCode == Keys.F1)
      {
        ultraButtonHelp_Click( sender, null );
      }
      else if (e.KeyCode == Keys.Escape)
      {
        this.DialogResult = DialogResult.Cancel;
        this.Close();
      }
    }

    private void ultraButtonHelp_Click( object sender, EventArgs e )
    {
      Utilities.ShowHelp( this, @"distributionlisteditor.html" );
    }

    private void ultraButtonOK_Click( object sender, EventArgs e )
    {
      try
      {
        // Commits any text still being typed in the recipients control, so it is included in
        // Recipients before it is read.
        this.controlRecipients.ExitEditMode();
        List<object> recipients = this.controlRecipients.Recipients;

        if (this.m_isNewList)
        {
          bool newListIdAccepted = true;
          // The title still begins with the localized default name. Yes keeps the dialog open with
          // the title selected for editing, while No saves under the default name.
          if (this.ultraTextEditorTitle.Text.StartsWith( SR.GetString( "NEW_DISTRIBUTION_LIST" ) ))
          {
            DialogResult result = FormMessageBox.Show( this, SR.GetString( "A_NAME_HAS_NOT_BEEN_ENTERED_FOR_THE_DISTRIBUTION_LIST" ), SR.GetString( "ENTER_DISTRIBUTION_LIST_NAME" ), MessageBoxButtons.YesNo, MessageBoxIcon.Question );
            if (result == DialogResult.Yes)
            {
              newListIdAccepted = false;
              this.ActiveControl = this.ultraTextEditorTitle;
              this.ultraTextEditorTitle.SelectAll();
            }
          }

          if (newListIdAccepted)
          {
            this.DialogResult = DialogResult.OK;

            // The raw title is passed here, so a taken name gets a numbered suffix, as traced in
            // GetUniqueListId.
            this.m_distributionList.ListId = GetUniqueListId( this.ultraTextEditorTitle.Text );
            UndoNewDistributionList edit = new UndoNewDistributionList( this.m_distributionList );
            // The undo edit opens before the list is added and closes after it, so the addition is
            // recorded as a single undo step.
            Utilities.UndoStack.BeginEdit( edit );            

            foreach (object o in recipients)
            {
              // Only string recipients are stored as email addresses, and other entries in the
              // recipients control are skipped.
              if (o is string)
              {
                this.m_distributionList.RecipientEmailAddresses.Add( o.ToString() );
              }
            }
            m_mainForm.Contacts.AddDistributionList( this.m_distributionList );

            Utilities.UndoStack.EndEdit();
            this.Close();
          }
        }
        else
        {
          // Setting DialogResult on a form shown with ShowDialog closes it once this handler
          // returns. This path does not call Close.
          this.DialogResult = DialogResult.OK;

          UndoEditDistributionList edit = new UndoEditDistributionList();
          string currentListId = this.m_distributionList.ListId;
          string newListId = this.ultraTextEditorTitle.Text.Trim();

          // if the title has not been changed, just modify the current list
          if (currentListId == newListId)
          {
            // An undo edit is opened only when the name is unchanged. EndEdit below checks the
            // same condition, so a rename leaves no undo edit open.
            Utilities.UndoStack.BeginEdit( edit );
          }
          else
          {
            // create a new list id
            newListId = GetUniqueListId( newListId );

            // if the new list id is different, remove the current and replace with the new list
            if (currentListId != newListId)
            {
              // The copy takes the new id before it replaces the stored list further down.
              m_distributionList.ListId = newListId;

              // walk through all events and tasks and modify their distributions lists accordingly
              foreach (Appointment calendarItem in m_mainForm.CalendarInfo.Appointments)
              {
                // Removed or disposed appointments are skipped and keep their old references.
                if (calendarItem.IsRemoved || calendarItem.Disposed)
                  continue;

                if (calendarItem.Tag is SerializableEventData)
                {
                  bool distributionListModified = false;
                  EventData eventData = Utilities.GetEventData( calendarItem );
                  // Comparing with true treats a null reminder or null email settings as "not
                  // referenced".
                  if (eventData.Reminder?.Email?.DistributionLists.Contains( currentListId ) == true)
                  {
                    eventData.Reminder.Email.DistributionLists.Remove( currentListId );
                    eventData.Reminder.Email.DistributionLists.Add( newListId );
                    distributionListModified = true;
                  }

                  if (eventData.Reminder?.TextMessage?.DistributionLists.Contains( currentListId ) == true)
                  {
                    eventData.Reminder.TextMessage.DistributionLists.Remove( currentListId );
                    eventData.Reminder.TextMessage.DistributionLists.Add( newListId );
                    distributionListModified = true;
                  }

                  if (distributionListModified)
                  {
                    // A changed item gets a fresh timestamp and a higher sequence number, and its
                    // Tag is rebuilt so that the edited data is stored back on the appointment.
                    eventData.TimeStampTicks = Utilities.GetTimestampFromLocalTime( System.DateTime.Now ).Ticks;
                    eventData.SequenceNumber++;
                    calendarItem.Tag = new SerializableEventData( eventData );
                  }
                }

                else if (calendarItem.Tag is SerializableTaskData)
                {
                  bool distributionListModified = false;
                  TaskData taskData = Utilities.GetTaskData( calendarItem );
                  if (taskData.Reminder?.Email?.DistributionLists.Contains( currentListId ) == true)
                  {
                    taskData.Reminder.Email.DistributionLists.Remove( currentListId );
                    taskData.Reminder.Email.DistributionLists.Add( newListId );
                    distributionListModified = true;
                  }

                  if (taskData.Reminder?.TextMessage?.DistributionLists.Contains( currentListId ) == true)
                  {
                    taskData.Reminder.TextMessage.DistributionLists.Remove( currentListId );
                    taskData.Reminder.TextMessage.DistributionLists.Add( newListId );
                    distributionListModified = true;
                  }

                  if (distributionListModified)
                  {
                    taskData.TimeStampTicks = Utilities.GetTimestampFromLocalTime( System.DateTime.Now ).Ticks;
                    taskData.SequenceNumber++;
                    calendarItem.Tag = new SerializableTaskData( taskData );
                  }
                }
              }
            }
          }

          // All three recipient collections are emptied, and the copy is then refilled from the
          // recipients control alone.
          this.m_distributionList.RecipientEmailAddresses.Clear();

          // hack, just in case the previous build has been upgraded - the old lists did not save the ContactIds
          this.m_distributionList.RecipientIds.Clear();
          
          // hack, to strip out any recipientPhoneNumbers which may have slipped in accidentally
          this.m_distributionList.RecipientPhoneNumbers.Clear();

          foreach (object o in recipients)
          {
            if (o is string)
            {
              this.m_distributionList.RecipientEmailAddresses.Add( o.ToString() );
            }
          }

          // remove the original distribution list object and then add the new one; doing so ensures
          // that any other distribution lists which reference the original list object name will stll
          // point to the correct (and now modified) distribution list
          foreach (DistributionList distributionList in m_mainForm.Contacts.List.DistributionLists)
          {
            // Finds the stored list by its id before any rename. Breaking right after Remove is
            // needed, because going on with a foreach over a collection that was just changed
            // would throw.
            if (distributionList.ListId == currentListId)
            {
              m_mainForm.Contacts.List.DistributionLists.Remove( distributionList );
              break;
            }
          }
          // The edited copy is appended after the old one is removed, so the stored collection
          // keeps one list per id.
          m_mainForm.Contacts.List.DistributionLists.Add( this.m_distributionList );

          if (currentListId == newListId)
          {
            Utilities.UndoStack.EndEdit();
          }
        }
      }
      catch (Exception ex)
      {
        // Any failure is shown to the user. A DialogResult already set above still stands.
        ErrorHandler.DisplayError( ex );
      }
    }

    // return a unique identifier for this distribution list
    private string GetUniqueListId( string listId )
    {
      // Suffixes start at 2. The first candidate is the argument itself.
      int counter = 2;
      bool isUnique = false;
      while (!isUnique)
      {
        // ensure that this identifier is unique
        bool identifierMatches = false;
        
        // Checks the candidate against every stored list, including the list being edited.
        foreach (DistributionList distributionData in Utilities.MainForm.Contacts.List.DistributionLists)
        {
          if (distributionData.ListId == listId)
          {
            identifierMatches = true;
            break;
          }
        }

        if (identifierMatches)
        {
          // Suffixed candidates are always built from the title text as typed, not from the
          // argument. For example, with "Team" and "Team (2)" stored and the title "Team", the
          // loop tries "Team", then "Team (2)", and returns "Team (3)".
          listId = this.ultraTextEditorTitle.Text + " (" + counter.ToString() + ")";
          ++counter;
        }
        else
        {
          isUnique = true;
        }
      }
      return listId;
    }

    private void FormDistributionListEditor_Shown( object sender, EventArgs e )
    {
      try 
      {
        // Fills the title from the copy's ListId once the form is visible, which sets the window
        // caption through ValueChanged.
        this.ultraTextEditorTitle.Text = this.m_distributionList.ListId;
        this.ultraTextEditorTitle.SelectAll();
        this.ActiveControl = this.ultraTextEditorTitle;
        // The label sizes itself to its localized text, so the editor is moved to sit 2 pixels to
        // its right.
        this.ultraTextEditorTitle.Left = this.ultraLabelList.Right + 2;
      }
      catch (Exception ex) 
      {
        ErrorHandler.StackError( ex );
        // The error is recorded and then rethrown to the caller.
        throw;
      }
    }

    private void ultraTextEditorTitle_ValueChanged( object sender, EventArgs e )
    {
      try
      {
        // The window caption follows the title text as it is typed.
        this.Text = string.Format( SR.GetString( "DISTRIBUTION_LIST_EDITOR_X" ), this.ultraTextEditorTitle.Text );
      }
      catch (Exception ex)
      {
        ErrorHandler.DisplayError( ex );
      }
    }

    private void ultraTextEditorTitle_Validating( object sender, System.ComponentModel.CancelEventArgs e )
    {
      try
      {
        // if the new name is empty, disallow the name change until a 
        // name has been entered
        if (this.ultraTextEditorTitle.Text.Trim().Length == 0)
        {
          // Cancelling validation keeps focus in the title while it is empty or whitespace, so a
          // blank name cannot be left behind.
          e.Cancel = true;
        }
      }
      catch (Exception ex)
      {
        ErrorHandler.DisplayError( ex );
      }
    }

    private void ultraGrid_DoubleClickRow( object sender, DoubleClickRowEventArgs e )
    {
      try
      {
        // Adds every selected row, not only the row that was double-clicked.
        AddSelectedRows();
      }
      catch (Exception ex)
      {
        ErrorHandler.DisplayError( ex );
      }
    }

    private void ultraButtonTo_Click( object sender, EventArgs e )
    {
      try
      {
        AddSelectedRows();
      }
      catch (Exception ex)
      {
        ErrorHandler.DisplayError( ex );
      }
    }

    private void FormDistributionListEditor_Load( object sender, EventArgs e )
    {
      try
      {
        // add all contacts in the address book to the grid
        foreach (ContactData contactData in Utilities.MainForm.Contacts.List.Contacts)
        {
          // Deleted contacts never appear in the grid, which matches the constructor dropping
          // deleted recipients.
          if (contactData.Deleted)
            continue;

          UltraDataRow row;
          if (contactData.EmailAddresses.Count > 0)
          {
            // Each address becomes its own row. The hidden Object column holds the contact, so
            // several rows can point to one contact.
            foreach (EmailAddressData emailAddressData in contactData.EmailAddresses)
            {

              row = ultraDataSource.Rows.Add();
              row.SetCellValue( "Name", contactData.FileAs );
              row.SetCellValue( "Email Address", emailAddressData.EmailAddress );
              row.SetCellValue( "Email Address Type", emailAddressData.GetTranslatedEmailType() );
              row.SetCellValue( "Object", contactData );
            }
          }
          else
          {
            // this will ensure compatibility with data from previous releases where email addresses did not exist
            if (contactData.EmailAddress.Length > 0)
            {
              row = ultraDataSource.Rows.Add();
              row.SetCellValue( "Name", contactData.FileAs );
              row.SetCellValue( "Email Address", contactData.EmailAddress );
              row.SetCellValue( "Email Address Type", SR.GetString( @"OTHER" ) );
              row.SetCellValue( "Object", contactData );
            }
          }
        }

        // Highlights recipients that were already in the list once the grid is filled.
        UpdateRowColors();
      }
      catch (Exception ex)
      {
        ErrorHandler.DisplayError( ex );
      }
    }

    private void controlRecipients_Changed( object sender, EventArgs e )
    {
      try
      {
        // Re-applies the constructor's rule that OK needs at least one recipient.
        this.ultraButtonOK.Enabled = this.controlRecipients.Recipients.Count > 0;
        UpdateRowColors();
      }
      catch (Exception ex)
      {
        ErrorHandler.DisplayError( ex );
      }
    }

    #endregion

    #region Methods (cleanup)

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    { 
      try
      {
        // Each -= builds a new delegate, but removal still works because delegates compare equal
        // when they share the same target and method.
        this.ultraButtonHelp.Click -= new System.EventHandler(this.ultraButtonHelp_Click);
        this.ultraButtonOK.Click -= new System.EventHandler(this.ultraButtonOK_Click);
        this.ultraGrid.DoubleClickRow -= new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ultraGrid_DoubleClickRow);
        this.controlRecipients.Changed -= new System.EventHandler(this.controlRecipients_Changed);
        this.ultraButtonTo.Click -= new System.EventHandler(this.ultraButtonTo_Click);
        this.ultraTextEditorTitle.ValueChanged -= new System.EventHandler(this.ultraTextEditorTitle_ValueChanged);
        this.ultraTextEditorTitle.Validating -= new CancelEventHandler( this.ultraTextEditorTitle_Validating );
        this.Load -= new EventHandler( this.FormDistributionListEditor_Load );
        this.Shown -= new EventHandler( this.FormDistributionListEditor_Shown );
        this.KeyDown -= new KeyEventHandler( this.FormDistributionListEditor_KeyDown );
      }
      catch
      {
      }

      // Disposes the container that owns the data source and tooltip manager, which were created
      // with this.components.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion

    /// <summary>
    /// Created first in InitializeComponent and disposed in Dispose.
    /// </summary>
    private IContainer components;

    #region Designer generated code


    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Email Address");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Email Address Type");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Object");
      Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Name");
      Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Email Address");
      Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Email Address Type");
      Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Object");
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDistributionListEditor));
      Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
      this.ultraButtonHelp = new Infragistics.Win.Misc.UltraButton();
      this.ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
      this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
      this.FormDistributionListEditor_Fill_Panel = new System.Windows.Forms.Panel();
      this.splitContainer = new System.Windows.Forms.SplitContainer();
      this.ultraGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
      this.ultraDataSource = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
      this.controlRecipients = new Pribedex.Applications.Selmezo.ControlRecipients();
      this.ultraButtonTo = new Infragistics.Win.Misc.UltraButton();
      this.ultraTextEditorTitle = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.ultraLabelList = new Infragistics.Win.Misc.UltraLabel();
      this.ultraToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
      this.FormDistributionListEditor_Fill_Panel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
      this.splitContainer.Panel1.SuspendLayout();
      this.splitContainer.Panel2.SuspendLayout();
      this.splitContainer.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorTitle)).BeginInit();
      this.SuspendLayout();
      // 
      // ultraButtonHelp
      // 
      this.ultraButtonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.ultraButtonHelp.Location = new System.Drawing.Point(12, 467);
      this.ultraButtonHelp.Name = "ultraButtonHelp";
      this.ultraButtonHelp.Size = new System.Drawing.Size(85, 26);
      this.ultraButtonHelp.TabIndex = 0;
      this.ultraButtonHelp.Text = "Help";
      this.ultraButtonHelp.Click += new System.EventHandler(this.ultraButtonHelp_Click);
      // 
      // ultraButtonOK
      // 
      this.ultraButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.ultraButtonOK.Enabled = false;
      this.ultraButtonOK.Location = new System.Drawing.Point(666, 467);
      this.ultraButtonOK.Name = "ultraButtonOK";
      this.ultraButtonOK.Size = new System.Drawing.Size(85, 26);
      this.ultraButtonOK.TabIndex = 0;
      this.ultraButtonOK.Text = "OK";
      this.ultraButtonOK.Click += new System.EventHandler(this.ultraButtonOK_Click);
      // 
      // ultraButtonCancel
      // 
      this.ultraButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.ultraButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.ultraButtonCancel.Location = new System.Drawing.Point(757, 467);
      this.ultraButtonCancel.Name = "ultraButtonCancel";
      this.ultraButtonCancel.Size = new System.Drawing.Size(85, 26);
      this.ultraButtonCancel.TabIndex = 1;
      this.ultraButtonCancel.Text = "Cancel";
      // 
      // FormDistributionListEditor_Fill_Panel
      // 
      this.FormDistributionListEditor_Fill_Panel.Controls.Add(this.splitContainer);
      this.FormDistributionListEditor_Fill_Panel.Controls.Add(this.ultraTextEditorTitle);
      this.FormDistributionListEditor_Fill_Panel.Controls.Add(this.ultraButtonHelp);
      this.FormDistributionListEditor_Fill_Panel.Controls.Add(this.ultraLabelList);
      this.FormDistributionListEditor_Fill_Panel.Controls.Add(this.ultraButtonCancel);
      this.FormDistributionListEditor_Fill_Panel.Controls.Add(this.ultraButtonOK);
      this.FormDistributionListEditor_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
      this.FormDistributionListEditor_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.FormDistributionListEditor_Fill_Panel.Location = new System.Drawing.Point(0, 0);
      this.FormDistributionListEditor_Fill_Panel.Name = "FormDistributionListEditor_Fill_Panel";
      this.FormDistributionListEditor_Fill_Panel.Size = new System.Drawing.Size(854, 505);
      this.FormDistributionListEditor_Fill_Panel.TabIndex = 11;
      // 
      // splitContainer
      // 
      this.splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.splitContainer.Location = new System.Drawing.Point(0, 39);
      this.splitContainer.Name = "splitContainer";
      this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // splitContainer.Panel1
      // 
      this.splitContainer.Panel1.Controls.Add(this.ultraGrid);
      this.splitContainer.Panel1.Padding = new System.Windows.Forms.Padding(12, 4, 12, 4);
      // 
      // splitContainer.Panel2
      // 
      this.splitContainer.Panel2.Controls.Add(this.controlRecipients);
      this.splitContainer.Panel2.Controls.Add(this.ultraButtonTo);
      this.splitContainer.Size = new System.Drawing.Size(854, 425);
      this.splitContainer.SplitterDistance = 320;
      this.splitContainer.TabIndex = 4;
      // 
      // ultraGrid
      // 
      this.ultraGrid.DataSource = this.ultraDataSource;
      this.ultraGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
      ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
      ultraGridColumn1.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
      ultraGridColumn1.Header.VisiblePosition = 0;
      ultraGridColumn1.Width = 319;
      ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
      ultraGridColumn2.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
      ultraGridColumn2.Header.VisiblePosition = 1;
      ultraGridColumn2.Width = 333;
      ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
      ultraGridColumn3.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
      ultraGridColumn3.Header.VisiblePosition = 2;
      ultraGridColumn3.Width = 157;
      ultraGridColumn5.Header.VisiblePosition = 3;
      ultraGridColumn5.Hidden = true;
      ultraGridColumn5.Width = 89;
      ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn5});
      this.ultraGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
      this.ultraGrid.DisplayLayout.GroupByBox.Hidden = true;
      this.ultraGrid.DisplayLayout.MaxColScrollRegions = 1;
      this.ultraGrid.DisplayLayout.MaxRowScrollRegions = 1;
      this.ultraGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
      this.ultraGrid.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
      this.ultraGrid.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Synchronized;
      this.ultraGrid.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
      this.ultraGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
      this.ultraGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
      this.ultraGrid.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
      this.ultraGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
      this.ultraGrid.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
      this.ultraGrid.DisplayLayout.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
      this.ultraGrid.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
      this.ultraGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
      this.ultraGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
      this.ultraGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
      this.ultraGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
      this.ultraGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
      this.ultraGrid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ultraGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.ultraGrid.Location = new System.Drawing.Point(12, 4);
      this.ultraGrid.Name = "ultraGrid";
      this.ultraGrid.Size = new System.Drawing.Size(830, 312);
      this.ultraGrid.TabIndex = 3;
      this.ultraGrid.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ultraGrid_DoubleClickRow);
      // 
      // ultraDataSource
      // 
      ultraDataColumn4.DataType = typeof(object);
      this.ultraDataSource.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4});
      // 
      // controlRecipients
      // 
      this.controlRecipients.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.controlRecipients.BackColor = System.Drawing.Color.Transparent;
      this.controlRecipients.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.controlRecipients.Location = new System.Drawing.Point(103, 3);
      this.controlRecipients.Mode = Pribedex.Applications.Selmezo.RecipientModeType.EmailAndDistributionLists;
      this.controlRecipients.Name = "controlRecipients";
      this.controlRecipients.NullText = "Click to add a recipient or distribution list";
      this.controlRecipients.Recipients = ((System.Collections.Generic.List<object>)(resources.GetObject("controlRecipients.Recipients")));
      this.controlRecipients.Size = new System.Drawing.Size(739, 95);
      this.controlRecipients.TabIndex = 0;
      this.controlRecipients.Changed += new System.EventHandler(this.controlRecipients_Changed);
      // 
      // ultraButtonTo
      // 
      this.ultraButtonTo.Location = new System.Drawing.Point(12, 3);
      this.ultraButtonTo.Name = "ultraButtonTo";
      this.ultraButtonTo.Size = new System.Drawing.Size(85, 26);
      this.ultraButtonTo.TabIndex = 1;
      this.ultraButtonTo.Text = "To...";
      this.ultraButtonTo.Click += new System.EventHandler(this.ultraButtonTo_Click);
      // 
      // ultraTextEditorTitle
      // 
      this.ultraTextEditorTitle.Location = new System.Drawing.Point(131, 12);
      this.ultraTextEditorTitle.Name = "ultraTextEditorTitle";
      this.ultraTextEditorTitle.Size = new System.Drawing.Size(289, 21);
      this.ultraTextEditorTitle.TabIndex = 1;
      this.ultraTextEditorTitle.Text = "New Distribution List";
      this.ultraTextEditorTitle.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
      this.ultraTextEditorTitle.ValueChanged += new System.EventHandler(this.ultraTextEditorTitle_ValueChanged);
      this.ultraTextEditorTitle.Validating += new System.ComponentModel.CancelEventHandler(this.ultraTextEditorTitle_Validating);
      // 
      // ultraLabelList
      // 
      appearance27.BackColor = System.Drawing.Color.Transparent;
      appearance27.TextVAlignAsString = "Middle";
      this.ultraLabelList.Appearance = appearance27;
      this.ultraLabelList.AutoSize = true;
      this.ultraLabelList.Location = new System.Drawing.Point(12, 16);
      this.ultraLabelList.Name = "ultraLabelList";
      this.ultraLabelList.Size = new System.Drawing.Size(113, 14);
      this.ultraLabelList.TabIndex = 0;
      this.ultraLabelList.Text = "Distribution list &name:";
      // 
      // ultraToolTipManager
      // 
      this.ultraToolTipManager.ContainingControl = this;
      // 
      // FormDistributionListEditor
      // 
      this.AcceptButton = this.ultraButtonOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.ClientSize = new System.Drawing.Size(854, 505);
      this.Controls.Add(this.FormDistributionListEditor_Fill_Panel);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.KeyPreview = true;
      this.Name = "FormDistributionListEditor";
      this.Text = "Distribution List Editor - New Distribution List";
      this.Load += new System.EventHandler(this.FormDistributionListEditor_Load);
      this.Shown += new System.EventHandler(this.FormDistributionListEditor_Shown);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormDistributionListEditor_KeyDown);
      this.FormDistributionListEditor_Fill_Panel.ResumeLayout(false);
      this.FormDistributionListEditor_Fill_Panel.PerformLayout();
      this.splitContainer.Panel1.ResumeLayout(false);
      this.splitContainer.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
      this.splitContainer.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorTitle)).EndInit();
      this.ResumeLayout(false);

    }


    #endregion

    #region Fields

    private Infragistics.Win.Misc.UltraButton ultraButtonHelp;
    private Infragistics.Win.Misc.UltraButton ultraButtonOK;
    private Infragistics.Win.Misc.UltraButton ultraButtonCancel;
    private System.Windows.Forms.Panel FormDistributionListEditor_Fill_Panel;
    private Infragistics.Win.Misc.UltraLabel ultraLabelList;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorTitle;
    private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager;
    private System.Windows.Forms.SplitContainer splitContainer;
    /// <summary>
    /// Holds the recipients that OK saves. Its Changed event drives the row highlighting and the OK
    /// button state.
    /// </summary>
    private ControlRecipients controlRecipients;
    private Infragistics.Win.Misc.UltraButton ultraButtonTo;
    /// <summary>
    /// The grid's data source, with Name, Email Address, Email Address Type and a hidden Object
    /// column that holds the contact.
    /// </summary>
    private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource;
    /// <summary>
    /// Read-only grid with a filter row that matches by "contains". Extended row selection lets the
    /// To button add several rows at once.
    /// </summary>
    private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid;

    #endregion
  }
}
