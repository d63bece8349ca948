namespace Pribedex.Applications.Selmezo
{
   partial class ControlTimePickerDropDown
   {
      private System.ComponentModel.IContainer components = null;

      #region Component Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         Infragistics.Win.UltraWinEditors.SpinEditorButton spinEditorButton1 = new Infragistics.Win.UltraWinEditors.SpinEditorButton();
         Infragistics.Win.UltraWinEditors.DropDownEditorButton dropDownEditorButton1 = new Infragistics.Win.UltraWinEditors.DropDownEditorButton();
         this.ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
         ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor)).BeginInit();
         this.SuspendLayout();
         //
         // ultraTextEditor
         //
         dropDownEditorButton1.RightAlignDropDown = Infragistics.Win.DefaultableBoolean.False;
         this.ultraTextEditor.ButtonsRight.Add(spinEditorButton1);
         this.ultraTextEditor.ButtonsRight.Add(dropDownEditorButton1);
         this.ultraTextEditor.Dock = System.Windows.Forms.DockStyle.Fill;
         this.ultraTextEditor.Location = new System.Drawing.Point(0, 0);
         this.ultraTextEditor.Name = "ultraTextEditor";
         this.ultraTextEditor.Size = new System.Drawing.Size(89, 21);
         this.ultraTextEditor.TabIndex = 0;
         this.ultraTextEditor.Text = "8:00 AM";
         this.ultraTextEditor.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
         this.ultraTextEditor.ValueChanged += new System.EventHandler(this.ultraTextEditor_ValueChanged);
         this.ultraTextEditor.AfterExitEditMode += new System.EventHandler(this.ultraTextEditor_AfterExitEditMode);
         this.ultraTextEditor.EditorSpinButtonClick += new Infragistics.Win.UltraWinEditors.SpinButtonClickEventHandler(this.ultraTextEditor_EditorSpinButtonClick);
         this.ultraTextEditor.BeforeEditorButtonDropDown += new Infragistics.Win.UltraWinEditors.BeforeEditorButtonDropDownEventHandler(this.ultraTextEditor_BeforeEditorButtonDropDown);
         this.ultraTextEditor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraTextEditor_KeyDown);
         //
         // ControlTimePickerDropDown
         //
         this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
         this.Controls.Add(this.ultraTextEditor);
         this.Name = "ControlTimePickerDropDown";
         this.Size = new System.Drawing.Size(89, 21);
         this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ControlTimePickerDropDown_KeyDown);
         this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ControlTimePickerDropDown_KeyPress);
         ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion

      private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor;
   }
}
