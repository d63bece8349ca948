/*
 * Tears down the options form by detaching the event handlers listed here from its editors,
 * buttons, grid, list view, time pickers and the form itself, then disposing the designer
 * component container and handing off to the base class. Handler removal runs first, inside a
 * catch-all block, so an exception there cannot stop the container and base disposal from running.
 * It runs on both the explicit and the finalizer path, because the removals are not gated on the
 * disposing flag.
 */
namespace Pribedex.Applications.Selmezo {
    using System;
    using System.Resources;
    using System.Security.Permissions;
    using Microsoft.Win32;
    using System.ServiceProcess;
    using Infragistics.Win;
    using Pribedex.Applications.Selmezo;
    using Pribedex.Applications.Selmezo.Data;
    using System.Windows.Forms;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinDataSource;
    using System.Drawing.Text;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinListView;
    using Infragistics.Win.UltraWinEditors;
    
    
    public partial class FormOptions : LocalizableForm {
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // An exception from any single removal ends the rest of the removal sequence, but it
            // is swallowed here, so execution still continues to the component and base disposal
            // below.
            try {
                // Removing with a freshly constructed delegate works because delegate equality
                // compares the target instance and method, not the delegate object, so this
                // matches the subscription made when the form was set up.
                this.ultraTextEditorLocalDataLocation.EditorButtonClick -= new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ultraTextEditorDataLocation_EditorButtonClick);
                this.ultraCheckEditorRunAtStartup.CheckedChanged -= new System.EventHandler(this.ultraCheckEditorRunAtStartup_CheckedChanged);
                this.ultraCheckEditorAutoCheck.CheckedChanged -= new System.EventHandler(this.ultraCheckEditorAutoCheck_CheckedChanged);
                this.ultraCheckEditorAdditionalTimeZone.CheckedChanged -= new System.EventHandler(this.ultraCheckEditorAdditionalTimeZone_CheckedChanged);
                this.ultraCheckEditorShowTooltips.CheckedChanged -= new System.EventHandler(this.ultraCheckEditorShowTooltips_CheckedChanged);
                this.ultraCheckEditorUseCurrentDateColor.CheckedChanged -= new System.EventHandler(this.ultraCheckEditorUseCurrentDateColor_CheckedChanged);
                this.ultraCheckEditorUseDateSelectionColor.CheckedChanged -= new System.EventHandler(this.ultraCheckEditorUseDateSelectionColor_CheckedChanged);
                this.ultraButtonDateColorsAdvanced.Click -= new System.EventHandler(this.ultraButtonDateColorsAdvanced_Click);
                this.ultraOptionSetDateColors.ValueChanged -= new System.EventHandler(this.ultraOptionSetDateColors_ValueChanged);
                this.ultraButtonCustomizeTheme.Click -= new System.EventHandler(this.ultraButtonCustomizeTheme_Click);
                this.ultraButtonDefaultTheme.Click -= new System.EventHandler(this.ultraButtonDefaultTheme_Click);
                this.ultraButtonPreviewTheme.Click -= new System.EventHandler(this.ultraButtonPreviewTheme_Click);
                this.ultraTextEditorThemeFolder.ValueChanged -= new System.EventHandler(this.ultraTextEditorThemeFolder_ValueChanged);
                this.ultraTextEditorThemeFolder.EditorButtonClick -= new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ultraTextEditorThemeFolder_EditorButtonClick);
                this.ultraListViewThemeList.ItemSelectionChanged -= new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.ultraListViewThemeList_ItemSelectionChanged);
                this.ultraButtonHelp.Click -= new System.EventHandler(this.ultraButtonHelp_Click);
                this.ultraButtonCancel.Click -= new System.EventHandler(this.ultraButtonCancel_Click);
                this.ultraButtonOK.Click -= new System.EventHandler(this.ultraButtonOK_Click);
                // The work-days grid has three handlers (before update, change, after update), and
                // each has to be removed separately because each is a distinct event.
                this.ultraGridWorkDays.AfterCellUpdate -= new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGridWorkDays_AfterCellUpdate);
                this.ultraGridWorkDays.CellChange -= new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGridWorkDays_CellChange);
                this.ultraGridWorkDays.BeforeCellUpdate -= new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.ultraGridWorkDays_BeforeCellUpdate);
                this.controlTextMessagingSettings.TestMessageCommanded -= new System.EventHandler(this.controlTextMessagingSettings_TestMessageCommanded);
                // This detaches the handler from the form's own KeyDown event, not a child
                // control's, so the form stops routing key presses to it during teardown.
                this.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.FormOptions_KeyDown);
                this.controlTimePickerDropDownStartTime.ValueChanged -= new System.EventHandler(this.controlTimePickerDropDownStartTime_ValueChanged);
                this.controlTimePickerDropDownEndTime.ValueChanged -= new System.EventHandler(this.controlTimePickerDropDownEndTime_ValueChanged);
                this.ultraCheckEditorTaskTrayBalloon.CheckedChanged -= new System.EventHandler(this.ultraCheckEditorTaskTrayBalloon_CheckedChanged);
                // Both password fields share one handler method, so each field needs its own
                // removal; removing it from one leaves the other subscribed.
                this.ultraTextEditorDataPassword1.BeforeEnterEditMode -= new System.ComponentModel.CancelEventHandler(this.ultraTextEditorDataPassword_BeforeEnterEditMode);
                this.ultraTextEditorDataPassword2.BeforeEnterEditMode -= new System.ComponentModel.CancelEventHandler(this.ultraTextEditorDataPassword_BeforeEnterEditMode);
                this.ultraButtonDetailsPaneCustomize.Click -= new System.EventHandler(this.ultraButtonDetailsPaneCustomize_Click);
            }
            catch {
            }
            // When disposing is false, the call comes from the finalizer, and managed objects such
            // as the container must not be touched. The null check covers a form whose designer
            // never created a component container.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // The base call runs last and is unconditional, so base-class cleanup happens on both
            // the explicit and the finalizer path, and only after this form's own handlers and
            // components are released.
            base.Dispose(disposing);
        }
    }
}
