/*
 * Edits the run-a-program, open-a-document or open-a-URL action of a schedule appointment.
 * ReadActionData loads the recent-programs list into the combo, picks one of the three options by
 * looking at the stored command, and then fills the command and parameter fields. WriteActionData
 * copies the fields back into appointment.Action and adds the command to the recent list in
 * ProgramSettings. m_initialized stays false while the constructor and ReadActionData set values,
 * so those assignments do not raise Changed. The editor button opens a file dialog set up for the
 * checked option, and Run Now only raises RunProgramPreviewCommanded for a subscriber to act on.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace Pribedex.Applications.Selmezo
{
    public partial class ControlEventActionRunProgram : LocalizableControl
    {
        /// <summary>
        /// Raised with null event args when Run Now is clicked. This control starts nothing itself,
        /// so the subscriber must read the fields and launch the command.
        /// </summary>
        public event EventHandler RunProgramPreviewCommanded;
        /// <summary>
        /// Raised with null event args from the combo and parameter ValueChanged handlers, and only
        /// while m_initialized is true.
        /// </summary>
        public event EventHandler Changed;

        /// <summary>
        /// Gate for Changed. The constructor sets it to false at once and back to true at the end,
        /// and ReadActionData does the same around its own field assignments.
        /// </summary>
        private bool m_initialized = true;

        public ControlEventActionRunProgram()
        {
            // Cleared before InitializeComponent so that any ValueChanged fired while the designer
            // code builds and wires the controls does not raise Changed.
            m_initialized = false;

            InitializeComponent();
            InitializeStrings();

            // Builds a two-entry dialog filter in description|pattern form: executables and all
            // files. The editor-button handler replaces Filter before it shows the dialog for each
            // option.
            this.openFileDialogProgram.Filter = SR.GetString("ALL_EXECUTABLE_TYPES") + " (*.bat, *.exe, *.js, *.jse, *.lnk, *.msi, *.wsf)|*.bat;*.exe;*.js;*.jse;*.lnk;*.msi;*.wsf|" + SR.GetString("ALL_FILE_TYPES") + " (*.*)|*.*";

            m_initialized = true;

        }
        #region Initialize Strings

        /// <summary>
        /// Replaces the designer's English text with localized strings. If SR is not initialized,
        /// the designer text stays. Option items 0, 1 and 2 are the program, document and URL
        /// choices that the other handlers test by CheckedIndex.
        /// </summary>
        protected override void InitializeStrings()
        {
            if (SR.IsInitialized)
            {

                ultraGroupBoxRunProgram.Text = SR.GetString("OPEN_PROGRAM_FILE_OR_URL");
                ultraLabelProgram.Text = SR.GetString("EXECUTABLE_LABEL");
                ultraButtonActionPreview.Text = SR.GetString("RUN_NOW");
                ultraLabelParameters.Text = SR.GetString("PARAMETERS_LABEL");

                ultraOptionSet.Items[0].DisplayText = SR.GetString("RUN_A_PROGRAM");
                ultraOptionSet.Items[1].DisplayText = SR.GetString("OPEN_A_FILE_OR_DOCUMENT");
                ultraOptionSet.Items[2].DisplayText = SR.GetString("OPEN_A_WEB_PAGE_URL");

                this.openFileDialogProgram.Title = SR.GetString("SELECT_A_PROGRAM_TO_RUN_AT_EVENTS_STARTING_TIME");
            }
        }

        /// <summary>
        /// Extensions without the leading dot. ReadActionData uses them to decide that a command is
        /// a program, with case-insensitive matching, and the editor-button handler turns them into
        /// the Executables filter pattern.
        /// </summary>
        private static string[] EXE_TYPES = {"bat", "cgi", "cmd", "com", "csh", "esh", "exe", "hta", "inx", "jar", "js", "jse", "jsx", "lua", "msi", "pif", "py", "pyc", "pyo", "rgs", "scr", "script", "sct", "shb", "vb", "vbe", "vbs", "ws", "wsf"};

        /// <summary>
        /// Rebuilds the combo's item list from ProgramSettings.MRU_Programs in reverse order,
        /// because SaveRunProgramsMRU appends new entries at the end. For example, a stored list of
        /// a, b, c shows as c, b, a. A null or empty setting leaves the list empty. Errors are
        /// logged through StackError and then rethrown.
        /// </summary>
        private void LoadRunProgramsMRU()
        {
            try
            {

                System.Collections.Specialized.StringCollection collection = ProgramSettings.MRU_Programs;

                ultraComboEditorRunProgramName.Items.Clear();

                if (collection != null &&
                    collection.Count > 0)
                {
                    for (int i = collection.Count - 1; i >= 0; i--)
                    {
                        string s = collection[i];

                        this.ultraComboEditorRunProgramName.Items.Add(s);
                    }
                }
            }
            catch (Exception exception)
            {
                ErrorHandler.StackError(exception);
                throw;
            }
        }

        /// <summary>
        /// Records the combo text only when it is non-empty and the combo is enabled, and creates
        /// the collection on first use. Text already in the list, matched case-sensitively by
        /// StringCollection, is not added again or moved.
        /// </summary>
        private void SaveRunProgramsMRU()
        {
            try
            {
                if (this.ultraComboEditorRunProgramName.Text.Length > 0 &&
                    this.ultraComboEditorRunProgramName.Enabled)
                {
                    if (ProgramSettings.MRU_Programs == null)
                    {
                        ProgramSettings.MRU_Programs = new System.Collections.Specialized.StringCollection();
                    }

                    if (!ProgramSettings.MRU_Programs.Contains(this.ultraComboEditorRunProgramName.Text))
                    {
                        // The oldest entry at index 0 is removed only when the count is above 30
                        // before the add. A list of 30 therefore grows to 31, and a list of 31
                        // drops one entry and stays at 31.
                        if (ProgramSettings.MRU_Programs.Count > 30)
                        {
                            ProgramSettings.MRU_Programs.RemoveAt(0);
                        }
                        ProgramSettings.MRU_Programs.Add(this.ultraComboEditorRunProgramName.Text);
                    }
                }
            }
            catch (Exception exception)
            {
                ErrorHandler.StackError(exception);
                throw;
            }
        }

        #endregion

        #region Read Data / Write Data

        /// <summary>
        /// Loads the appointment's action into the fields. Both appointment and appointment.Action
        /// are dereferenced, so appointment must not be null. m_initialized is false here so that
        /// the assignments below do not raise Changed.
        /// </summary>
        public void ReadActionData(Infragistics.Win.UltraWinSchedule.Appointment appointment)
        {
            try
            {
                m_initialized = false;

                this.LoadRunProgramsMRU();

                if (appointment.Action != null &&
                    appointment.Action.Command.Length > 0)
                {
                    string s = appointment.Action.Command;

                    if (s.Contains("://") || s.Contains("www."))
                    {
                        ultraOptionSet.CheckedIndex = 2;
                    }
                    else
                    {
                        bool foundEXE = false;
                        foreach (string type in EXE_TYPES)
                        {
                            // The dot is prepended so that only a real extension matches. For
                            // example, "C:\Tools\run.CMD" matches "cmd" and selects option 0,
                            // while "report.docx" matches nothing and falls through to option 1.
                            if (s.EndsWith("." + type, StringComparison.OrdinalIgnoreCase))
                            {
                                ultraOptionSet.CheckedIndex = 0;
                                foundEXE = true;
                                break;
                            }
                        }

                        if (!foundEXE)
                        {
                            ultraOptionSet.CheckedIndex = 1;
                        }
                    }

                    this.ultraComboEditorRunProgramName.Text = appointment.Action.Command;

                    this.ultraTextEditorRunProgramParams.Text = appointment.Action.Parameters;
                }
                else
                {
                    // With no action or an empty command, both fields are cleared, but the option
                    // set keeps whatever index it already had.
                    this.ultraComboEditorRunProgramName.Text = string.Empty;
                    this.ultraTextEditorRunProgramParams.Text = string.Empty;
                }

                m_initialized = true;
            }
            catch (Exception exception)
            {
                ErrorHandler.StackError(exception);
                throw;
            }
        }


        /// <summary>
        /// A non-empty command enables the action and copies both fields. Parameters are copied
        /// even when the parameter editor is hidden for the document and URL options. An empty
        /// command disables the action and blanks both values. appointment.Action is dereferenced
        /// without a null check. The recent list is updated afterwards.
        /// </summary>
        public void WriteActionData(Infragistics.Win.UltraWinSchedule.Appointment appointment)
        {
            try
            {
                if (this.ultraComboEditorRunProgramName.Text.Length > 0)
                {
                    appointment.Action.Enabled = true;

                    appointment.Action.Command = this.ultraComboEditorRunProgramName.Text;

                    appointment.Action.Parameters = this.ultraTextEditorRunProgramParams.Text;
                }
                else
                {
                    appointment.Action.Enabled = false;

                    appointment.Action.Command = string.Empty;
                    appointment.Action.Parameters = string.Empty;
                }

                this.SaveRunProgramsMRU();
            }
            catch (Exception exception)
            {
                ErrorHandler.StackError(exception);
                throw;
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Keeps Run Now enabled only while the combo has text, updating on each keystroke.
        /// </summary>
        private void ultraComboEditorRunProgramName_TextChanged(object sender, EventArgs e)
        {
            this.ultraButtonActionPreview.Enabled = ultraComboEditorRunProgramName.Text.Length > 0;
        }

        /// <summary>
        /// Applies the same Run Now rule on a committed value change, and also reports the edit
        /// through Changed.
        /// </summary>
        private void ultraComboEditorRunProgramName_ValueChanged(object sender, EventArgs e)
        {
            this.ultraButtonActionPreview.Enabled = ultraComboEditorRunProgramName.Text.Length > 0;

            if (m_initialized)
            {
                if (Changed != null)
                {
                    Changed(this, null);
                }
            }
        }

        private void ultraButtonActionPreview_Click(object sender, EventArgs e)
        {
            if (RunProgramPreviewCommanded != null)
            {
                RunProgramPreviewCommanded(this, null);
            }
        }

        /// <summary>
        /// Sets up the shared file dialog for the checked option, so Title, Filter and
        /// InitialDirectory are reset on every click. Any error is shown to the user and not
        /// rethrown.
        /// </summary>
        private void ultraComboEditorRunProgramName_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            try
            {
                if (ultraOptionSet.CheckedIndex == 0)     // RUN A PROGRAM
                {
                    openFileDialogProgram.InitialDirectory = "ProgramFiles";
                    openFileDialogProgram.RestoreDirectory = true;
                    openFileDialogProgram.Title = SR.GetString("SELECT_A_PROGRAM_TO_RUN");
                    // Builds "Executables|*.bat;*.cgi;...;*.wsf;" from EXE_TYPES, ending with a
                    // trailing semicolon.
                    openFileDialogProgram.Filter = SR.GetString("EXECUTABLES") + "|";

                    foreach (string ext in EXE_TYPES)
                    {
                        openFileDialogProgram.Filter += "*." + ext + ";";
                    }

                    try
                    {
                        // FileInfo on the current text seeds the dialog with that file's folder
                        // and name. Empty text makes the FileInfo constructor throw, so the catch
                        // falls back to the Program Files folder.
                        System.IO.FileInfo fileInfo = new System.IO.FileInfo(ultraComboEditorRunProgramName.Text);

                        openFileDialogProgram.InitialDirectory = fileInfo.DirectoryName;

                        openFileDialogProgram.FileName = fileInfo.Name;
                    }
                    catch
                    {
                        openFileDialogProgram.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                    }

                    if (openFileDialogProgram.ShowDialog(this) == DialogResult.OK)
                    {
                        ultraComboEditorRunProgramName.Text = openFileDialogProgram.FileName;
                    }
                }
                else if (ultraOptionSet.CheckedIndex == 1)    // OPEN A DOCUMENT
                {
                    openFileDialogProgram.InitialDirectory = "MyDocuments";
                    openFileDialogProgram.RestoreDirectory = true;
                    openFileDialogProgram.Title = SR.GetString("SELECT_A_DOCUMENT_TO_OPEN");
                    openFileDialogProgram.Filter = SR.GetString("ALL_FILES") + " (*.*)|*.*";

                    try
                    {

                        // Same seeding as the program branch, but it falls back to the Personal
                        // (documents) folder.
                        System.IO.FileInfo fileInfo = new System.IO.FileInfo(ultraComboEditorRunProgramName.Text);

                        openFileDialogProgram.InitialDirectory = fileInfo.DirectoryName;

                        openFileDialogProgram.FileName = fileInfo.Name;
                    }
                    catch
                    {
                        openFileDialogProgram.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    }

                    if (openFileDialogProgram.ShowDialog(this) == DialogResult.OK)
                    {
                        this.ultraComboEditorRunProgramName.Text = openFileDialogProgram.FileName;
                    }
                }
                if (ultraOptionSet.CheckedIndex == 2)    // OPEN A WEB PAGE URL
                {
                    openFileDialogProgram.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Favorites);
                    openFileDialogProgram.RestoreDirectory = true;
                    openFileDialogProgram.Title = SR.GetString("SELECT_A_WEB_PAGE_TO_OPEN");
                    openFileDialogProgram.Filter = SR.GetString("INTERNET_SHORTCUT") + " (*.url)|*.url";

                    if (openFileDialogProgram.ShowDialog(this) == DialogResult.OK)
                    {
                        using (System.IO.TextReader tr = new System.IO.StreamReader(openFileDialogProgram.FileName))
                        {
                            string line = tr.ReadLine();

                            bool found = false;

                            while (line != null && !found)
                            {
                                if (line.Length >= 4 &&
                                     line.Substring(0, 4) == "URL=")
                                {
                                    try
                                    {
                                        ultraComboEditorRunProgramName.Text = line.Substring(4);
                                        found = true;
                                    }
                                    catch
                                    {
                                        try
                                        {
                                            ultraComboEditorRunProgramName.Text = line.Substring(line.IndexOf('=') + 1);
                                        }
                                        catch
                                        { }
                                    }
                                }

                                line = tr.ReadLine();
                            }

                            tr.Close();
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }

        /// <summary>
        /// Reports parameter edits through Changed, except while m_initialized is false.
        /// </summary>
        private void ultraTextEditorRunProgramParams_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_initialized)
                {
                    if (Changed != null)
                    {
                        Changed(this, null);
                    }
                }
            }
            catch (Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }

        private void ultraOptionSet_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                this.ultraComboEditorRunProgramName.Text = "";

                this.ultraTextEditorRunProgramParams.Text = "";

                if (ultraOptionSet.CheckedIndex == 0)     // RUN A PROGRAM
                {
                    this.ultraLabelProgram.Text = SR.GetString("EXECUTABLE_LABEL");
                    this.ultraLabelParameters.Visible = true;
                    this.ultraTextEditorRunProgramParams.Visible = true;
                    ultraButtonActionPreview.Text = SR.GetString("RUN_NOW");
                }
                else if (ultraOptionSet.CheckedIndex == 1)    // OPEN A DOCUMENT
                {
                    this.ultraLabelProgram.Text = SR.GetString("DOCUMENT_LABEL");
                    this.ultraLabelParameters.Visible = false;
                    this.ultraTextEditorRunProgramParams.Visible = false;
                    ultraButtonActionPreview.Text = SR.GetString("OPEN_NOW");
                }

                else if (ultraOptionSet.CheckedIndex == 2)    // OPEN A WEB PAGE URL
                {
                    this.ultraComboEditorRunProgramName.Text = "http://";
                    this.ultraLabelProgram.Text = SR.GetString("WEB_PAGE_URL_LABEL");
                    this.ultraLabelParameters.Visible = false;
                    this.ultraTextEditorRunProgramParams.Visible = false;
                    ultraButtonActionPreview.Text = SR.GetString("OPEN_NOW");
                }
            }
            catch (Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }

        #endregion

        #region Dispose Method

        /// <summary>
        /// Detaches the six designer-wired handlers, because removing a new delegate for the same
        /// method and target matches the subscribed one. Any error during removal is ignored, and
        /// the components and base class are then disposed as usual.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                this.ultraComboEditorRunProgramName.TextChanged -= new EventHandler(ultraComboEditorRunProgramName_TextChanged);
                this.ultraComboEditorRunProgramName.ValueChanged -= new EventHandler(ultraComboEditorRunProgramName_ValueChanged);
                this.ultraComboEditorRunProgramName.EditorButtonClick -= new EditorButtonEventHandler(ultraComboEditorRunProgramName_EditorButtonClick);
                this.ultraButtonActionPreview.Click -= new EventHandler(ultraButtonActionPreview_Click);
                this.ultraTextEditorRunProgramParams.ValueChanged -= new EventHandler(ultraTextEditorRunProgramParams_ValueChanged);
                this.ultraOptionSet.ValueChanged -= new EventHandler(ultraOptionSet_ValueChanged);
            }
            catch
            { }

            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
