namespace Pribedex.Applications.Selmezo {
    partial class ControlNoteList {
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            try {
                this.timerRefresh.Stop();
                this.ultraCalendarComboEndDateNotes.ValueChanged -= new System.EventHandler(ultraCalendarComboEndDateNotes_ValueChanged);
                this.ultraComboEditorShowRangeNotes.ValueChanged -= new System.EventHandler(this.ultraComboEditorShowRangeNotes_ValueChanged);
                this.ultraCalendarComboStartDateNotes.ValueChanged -= new System.EventHandler(ultraCalendarComboStartDateNotes_ValueChanged);
                this.ultraComboEditorTextSearchNotes.AfterCloseUp -= new System.EventHandler(ultraComboEditorTextSearchNotes_AfterCloseUp);
                this.ultraComboEditorTextSearchNotes.Leave -= new System.EventHandler(this.ultraComboEditorTextSearchNotes_Leave);
                this.ultraComboEditorTextSearchNotes.KeyDown -= new System.Windows.Forms.KeyEventHandler(ultraComboEditorTextSearchNotes_KeyDown);
                this.ultraComboEditorTextSearchNotes.EditorButtonClick -= new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(ultraComboEditorTextSearchNotes_EditorButtonClick);
                this.ultraGridNotes.MouseDown -= new System.Windows.Forms.MouseEventHandler(ultraGridNotes_MouseDown);
                this.ultraGridNotes.DoubleClickRow -= new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(ultraGridNotes_DoubleClickRow);
                this.ultraGridNotes.BeforeRowsDeleted -= new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(ultraGridNotes_BeforeRowsDeleted);
                this.ultraGridNotes.InitializeLayout -= new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(ultraGridNotes_InitializeLayout);
                this.ultraGridNotes.MouseLeaveElement -= new Infragistics.Win.UIElementEventHandler(ultraGridNotes_MouseLeaveElement);
                this.ultraGridNotes.AfterRowActivate -= new System.EventHandler(ultraGridNotes_AfterRowActivate);
                this.ultraGridNotes.MouseEnterElement -= new Infragistics.Win.UIElementEventHandler(ultraGridNotes_MouseEnterElement);
                this.ultraGridNotes.AfterSelectChange -= new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(ultraGridNotes_AfterSelectChange);
                this.ultraGridNotes.SelectionDrag -= new System.ComponentModel.CancelEventHandler(ultraGridNotes_SelectionDrag);
                this.ultraGridNotes.KeyDown -= new System.Windows.Forms.KeyEventHandler(ultraGridNotes_KeyDown);
                this.ultraGridNotes.AfterRowFilterChanged -= new Infragistics.Win.UltraWinGrid.AfterRowFilterChangedEventHandler(ultraGridNotes_AfterRowFilterChanged);
                this.ultraToolbarsManager.ToolClick -= new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(ultraToolbarsManager_ToolClick);
                this.Resize -= new System.EventHandler(this.ControlNoteList_Resize);
                this.Enter -= new System.EventHandler(ControlNoteList_Enter);
                this.timerRefresh.Tick -= new System.EventHandler(timerRefresh_Tick);
            } catch {
            }
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
