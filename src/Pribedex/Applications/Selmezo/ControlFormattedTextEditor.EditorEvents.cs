/*
 * Handles events for an HTML editor control: it fills in pasted HTML that arrives only as raw
 * clipboard text, keeps the spell-check dictionary in step with program settings, shapes the
 * context menu to the current selection, forwards menu clicks to editor commands, overrides some
 * keystrokes, flags plain-text edits and widens double-click selections to a whole word. Almost
 * every handler wraps its work in try/catch and reports failures through
 * ErrorHandler.DisplayError, so one failed command never escapes into the WinForms event loop. The
 * key handler is the exception: it swallows errors silently. The handlers share the fields
 * m_enableSpellCheckMessage and m_plainTextModified with the rest of the class. Dispose detaches
 * every handler before it disposes the timer and the designer components.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

using mshtml;

using SpiceLogic.HtmlEditorControl.Domain.BOs.EditorEventArgs;
using SpiceLogic.HtmlEditorControl.Domain.BOs;
using SpiceLogic.HtmlEditorControl.FrameworkExtensions.SpellCheck;

using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;

namespace Pribedex.Applications.Selmezo
{
    public partial class ControlFormattedTextEditor : LocalizableControl
    {
        /// <summary>
        /// Supplies PastingHtml from PastingRawHtml when only the raw clipboard text is filled in,
        /// by cutting out the part between the StartFragment and EndFragment comment markers.
        /// </summary>
        private void winFormHtmlEditor_Pasting(object sender, PastingHtmlEventArgs e)
        {
            try
            {
                // Sometimes e.PastingHtml is null, but PastingRawHtml is not.
                if (!string.IsNullOrEmpty(e.PastingRawHtml) && string.IsNullOrEmpty(e.PastingHtml))
                {
                    const string startFragment = "<!--StartFragment-->";
                    const string endFragment = "<!--EndFragment-->";

                    // The start marker is 20 characters long, so for raw text
                    // "AB<!--StartFragment--><b>x</b><!--EndFragment-->" the marker is at 2 and
                    // index is 22. The end marker is at 30, so count is 8 and the substring is
                    // "<b>x</b>".
                    int index = e.PastingRawHtml.IndexOf(startFragment) + startFragment.Length;
                    int count = e.PastingRawHtml.IndexOf(endFragment) - index;

                    e.PastingHtml = e.PastingRawHtml.Substring(index, count);
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }


        private void FormSpellChecker_DictionaryChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Copies the dictionary path from ProgramSettings into the editor's spell-check
                // options, so later checks use the newly chosen dictionary.
                winFormHtmlEditor.SpellCheckOptions.DictionaryFilePath = ProgramSettings.DictionaryFile;
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }


        private void winFormHtmlEditor_SpellCheckCompleted(object sender, SpellCheckCompletedEventArgs e)
        {
            try
            {
                // The completion message is shown only while m_enableSpellCheckMessage is true.
                // The flag is cleared before the box opens, so later completions stay silent until
                // the flag is set to true again.
                if (m_enableSpellCheckMessage)
                {
                    m_enableSpellCheckMessage = false;
                    FormMessageBox.Show(this, SR.GetString("SPELL_CHECK_COMPLETED"), SR.GetString("SPELL_CHECKER"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void winFormHtmlEditor_ContextMenuShowing(object sender, ContextMenuShowingEventArgs e)
        {
            try
            {
                //Set the various menu items enabled/disabled.
                contextMenuItem_delete.Enabled = winFormHtmlEditor.StateQuery.CanDelete();
                // Edit commands stay in the menu and are only enabled or disabled, while the
                // property items below are shown or hidden to match what lies under the selection.
                contextMenuItem_copy.Enabled = winFormHtmlEditor.StateQuery.CanCopy();
                contextMenuItem_cut.Enabled = winFormHtmlEditor.StateQuery.CanCut();
                contextMenuItem_paste.Enabled = winFormHtmlEditor.StateQuery.CanPaste();
                contextMenuItem_imageProperties.Visible = winFormHtmlEditor.StateQuery.IsImage();
                contextMenuItem_linkProperties.Visible = winFormHtmlEditor.StateQuery.IsHyperLink();
                // The separator appears for a table, a table cell or a hyperlink, the cases in
                // which the table or link property items follow it. A selected image alone does
                // not show it.
                toolStripSeparator1Context.Visible = winFormHtmlEditor.StateQuery.IsTable() || winFormHtmlEditor.StateQuery.IsTableCell() || winFormHtmlEditor.StateQuery.IsHyperLink();
                // Table properties appear inside a table or any of its cells, while cell
                // properties appear only inside a cell.
                contextMenuItem_tableProperties.Visible = winFormHtmlEditor.StateQuery.IsTable() || winFormHtmlEditor.StateQuery.IsTableCell();
                contextMenuItem_cellProperties.Visible = winFormHtmlEditor.StateQuery.IsTableCell();
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void contextMenuItem_delete_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Delete, paste, copy and cut each call straight into the editor's own command.
                // The menu's paste uses Editor.Paste, while Ctrl+V in the key handler goes through
                // this control's Paste method instead.
                winFormHtmlEditor.Editor.Delete();
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void contextMenuItem_paste_Click(object sender, System.EventArgs e)
        {
            try
            {
                winFormHtmlEditor.Editor.Paste();
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void contextMenuItem_copy_Click(object sender, System.EventArgs e)
        {
            try
            {
                winFormHtmlEditor.Editor.Copy();
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void contextMenuItem_cut_Click(object sender, System.EventArgs e)
        {
            try
            {
                winFormHtmlEditor.Editor.Cut();
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void contextMenuItem_imageProperties_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The dialog is set up first, and then the routine that the toolbar's image button
                // triggers runs with the same sender and arguments, so the menu item opens the
                // same image dialog.
                InitializeImageDialog();
                winFormHtmlEditor.ToolbarItemOverrider.OnImageButtonClicked(sender, e);
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void contextMenuItem_linkProperties_Click(object sender, System.EventArgs e)
        {
            try
            {
                // As with images, the hyperlink dialog is prepared before the toolbar's hyperlink
                // routine runs.
                InitializeHyperlinkDialog();
                winFormHtmlEditor.ToolbarItemOverrider.OnHyperLinkButtonClicked(sender, e);
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void contextMenuItem_cellProperties_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Cell properties and table properties both prepare the same table dialog, but
                // cell properties opens it through the cell-editing routine, not the table
                // routine.
                InitializeTableDialog();
                winFormHtmlEditor.ToolbarItemOverrider.OnTableCellEditingClicked(sender, e);
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void tablePropertiesToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                InitializeTableDialog();
                winFormHtmlEditor.ToolbarItemOverrider.OnTableButtonClicked(sender, e);
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void contextMenuItem_align_left_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The alignment handlers apply the editor's paragraph formatting to the current
                // selection. RemoveAlignment clears whichever alignment is set.
                winFormHtmlEditor.Formatting.AlignLeft();
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void contextMenuItem_align_center_Click(object sender, System.EventArgs e)
        {
            try
            {
                winFormHtmlEditor.Formatting.AlignCenter();
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void contextMenuItem_align_right_Click(object sender, System.EventArgs e)
        {
            try
            {
                winFormHtmlEditor.Formatting.AlignRight();
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void contextMenuItem_align_remove_Click(object sender, System.EventArgs e)
        {
            try
            {
                winFormHtmlEditor.Formatting.RemoveAlignment();
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void contextMenuItem_selectAll_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Selects the whole editor content.
                winFormHtmlEditor.Selection.SelectAll();
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void insertRowToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                // InsertPositions.Before puts the new row ahead of the row that holds the caret,
                // and the column handler below does the same for columns.
                winFormHtmlEditor.Content.TableAuthoringService.InsertRow(InsertPositions.Before);
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void deleteRowToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Deletes the row at the caret position. Deleting a column works the same way.
                winFormHtmlEditor.Content.TableAuthoringService.DeleteRow();
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void insertColumnToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                winFormHtmlEditor.Content.TableAuthoringService.InsertColumn(InsertPositions.Before);
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void deleteColumnToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                winFormHtmlEditor.Content.TableAuthoringService.DeleteColumn();
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void winFormHtmlEditor_KeyDown(object sender, EditorKeyEventArgs e)
        {
            try
            {
                // The key codes are Windows virtual-key values: 90 is Z, 86 is V and 9 is Tab. Any
                // other key passes through to the editor untouched.
                if (e.CtrlKey)
                {
                    if (e.KeyCode == 90)  // ^Z
                    {
                        // Cancelling Ctrl+Z stops the editor's built-in undo from running.
                        e.Cancel = true;
                    }
                    else if (e.KeyCode == 86) // ^V
                    {
                        // Ctrl+V goes through this control's Paste method, and the key is then
                        // cancelled so the editor does not paste a second time.
                        Paste();
                        e.Cancel = true;
                    }
                }
                else if (e.KeyCode == 9) // TAB
                {
                    // Tab inserts six spaces at the caret and is cancelled, so the default Tab
                    // handling does not run.
                    winFormHtmlEditor.Content.InsertText("      ");
                    winFormHtmlEditor.Caret.Show(false);    // Without this, the cursor may disappear.
                    e.Cancel = true;
                }
            }
            catch (System.Exception)
            {
                // An exception is squelched, since this might be called per key, so they could get an unreasonable amount of exceptions.
            }
        }

        private void ultraTextEditor_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Any change that leaves the text different from the editor's BodyHtml sets
                // m_plainTextModified. Nothing in this handler resets it to false, so once set it
                // stays set here.
                if (ultraTextEditor.Text != winFormHtmlEditor.BodyHtml)
                {
                    m_plainTextModified = true;
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        // Since a double-click appears to select from start of word to after next space, make it select just the word.
        private void winFormHtmlEditor_DoubleClick(object sender, EditorMouseEventArgs e)
        {
            try
            {
                // Takes the current MSHTML selection as a text range, grows it to whole-word units
                // with expand("word") and selects the result, which drops the trailing space the
                // default double-click includes.
                IHTMLTxtRange r = winFormHtmlEditor.GetMshtmlDoc2().selection.createRange() as IHTMLTxtRange;
                r.expand("word");
                r.select();
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        #region Dispose

        /// <summary>
        /// Every event subscription is removed before the timer is stopped and disposed, so no
        /// handler fires on a control that is being torn down. The unhooking runs whatever the
        /// value of disposing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Tick is detached before Stop and Dispose, so a pending tick cannot reach
                // timerRefreshToolbar_Tick once disposal has begun.
                timerRefreshToolbar.Tick -= new EventHandler(timerRefreshToolbar_Tick);
                winFormHtmlEditor.ContextMenuShowing -= winFormHtmlEditor_ContextMenuShowing;
                winFormHtmlEditor.HtmlChanged -= winFormHtmlEditor_HtmlChanged;
                winFormHtmlEditor.SelectionChanged -= winFormHtmlEditor_SelectionChanged;
                winFormHtmlEditor.SpellCheckCompleted -= winFormHtmlEditor_SpellCheckCompleted;
                winFormHtmlEditor.Pasting -= winFormHtmlEditor_Pasting;
                winFormHtmlEditor.DoubleClick -= winFormHtmlEditor_DoubleClick;

                contextMenuItem_imageProperties.Click -= contextMenuItem_imageProperties_Click;
                contextMenuItem_linkProperties.Click -= contextMenuItem_linkProperties_Click;
                contextMenuItem_cellProperties.Click -= contextMenuItem_cellProperties_Click;
                tablePropertiesToolStripMenuItem.Click -= tablePropertiesToolStripMenuItem_Click;
                insertRowToolStripMenuItem.Click -= insertRowToolStripMenuItem_Click;
                deleteRowToolStripMenuItem.Click -= deleteRowToolStripMenuItem_Click;
                insertColumnToolStripMenuItem.Click -= insertColumnToolStripMenuItem_Click;
                deleteColumnToolStripMenuItem.Click -= deleteColumnToolStripMenuItem_Click;
                contextMenuItem_align_left.Click -= contextMenuItem_align_left_Click;
                contextMenuItem_align_center.Click -= contextMenuItem_align_center_Click;
                contextMenuItem_align_right.Click -= contextMenuItem_align_right_Click;
                contextMenuItem_align_remove.Click -= contextMenuItem_align_remove_Click;
                contextMenuItem_cut.Click -= contextMenuItem_cut_Click;
                contextMenuItem_copy.Click -= contextMenuItem_copy_Click;
                contextMenuItem_paste.Click -= contextMenuItem_paste_Click;
                contextMenuItem_delete.Click -= contextMenuItem_delete_Click;
                contextMenuItem_selectAll.Click -= contextMenuItem_selectAll_Click;

                // FormSpellChecker is referenced through its type name, so its DictionaryChanged
                // subscription must be removed here, or the handler would keep this control
                // reachable after disposal.
                FormSpellChecker.DictionaryChanged -= FormSpellChecker_DictionaryChanged;
                ultraToolbarsManager.ToolClick -= ultraToolbarsManager_ToolClick;
                ultraToolbarsManager.ToolValueChanged -= ultraToolbarsManager_ToolValueChanged;

                timerRefreshToolbar.Stop();
                timerRefreshToolbar.Dispose();
            }
            catch { }

            // The designer components are disposed only on an explicit Dispose call, when
            // disposing is true, and base.Dispose runs last in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
