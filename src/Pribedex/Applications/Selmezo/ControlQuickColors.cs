/*
 * Shows eleven colour swatches as image check editors, each tagged with a fixed Color, and exposes
 * the chosen one as SelectedColor. The constructor tags the editors and lists them in
 * m_checkEditors, whose order drives every search in the getter and setter. When an editor becomes
 * checked, the CheckedChanged handler unchecks the rest and raises SelectedColorChanged. Any
 * change that reaches the BeforeCheckStateChanged handler is cancelled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace Pribedex.Applications.Selmezo
{
    public class ControlQuickColors : UserControl
    {
        /// <summary>
        /// Editors in the order SelectedColor searches them, editor1 first and editor11 last,
        /// independent of the order they were added to Controls. Each Tag must hold a Color, since
        /// the getter and setter cast it.
        /// </summary>
        List<Infragistics.Win.UltraWinEditors.UltraCheckEditor> m_checkEditors = new List<Infragistics.Win.UltraWinEditors.UltraCheckEditor>();
        /// <summary>
        /// Raised with null EventArgs, and only when an editor becomes checked, never when the
        /// selection is cleared.
        /// </summary>
        public event EventHandler SelectedColorChanged;

        public ControlQuickColors()
        {
            // Must run first, because the editors tagged and listed below are created here.
            InitializeComponent();

            ultraCheckEditor1.Tag = Color.FromArgb(84, 132, 237);
            ultraCheckEditor2.Tag = Color.FromArgb(164, 189, 252);
            ultraCheckEditor3.Tag = Color.FromArgb(70, 214, 219);
            ultraCheckEditor4.Tag = Color.FromArgb(122, 231, 191);
            ultraCheckEditor5.Tag = Color.FromArgb(81, 183, 73);
            ultraCheckEditor6.Tag = Color.FromArgb(251, 215, 91);
            ultraCheckEditor7.Tag = Color.FromArgb(255, 184, 120);
            ultraCheckEditor8.Tag = Color.FromArgb(255, 136, 124);
            ultraCheckEditor9.Tag = Color.FromArgb(220, 33, 39);
            ultraCheckEditor10.Tag = Color.FromArgb(219, 173, 255);
            ultraCheckEditor11.Tag = Color.FromArgb(225, 225, 225);


            m_checkEditors.Add(ultraCheckEditor1);
            m_checkEditors.Add(ultraCheckEditor2);
            m_checkEditors.Add(ultraCheckEditor3);
            m_checkEditors.Add(ultraCheckEditor4);
            m_checkEditors.Add(ultraCheckEditor5);
            m_checkEditors.Add(ultraCheckEditor6);
            m_checkEditors.Add(ultraCheckEditor7);
            m_checkEditors.Add(ultraCheckEditor8);
            m_checkEditors.Add(ultraCheckEditor9);
            m_checkEditors.Add(ultraCheckEditor10);
            m_checkEditors.Add(ultraCheckEditor11);
        }

        /// <summary>
        /// Keeps the group exclusive: every other editor is set to Unchecked before the event is
        /// raised, so subscribers reading SelectedColor get the sender's colour. An editor turning
        /// unchecked changes nothing else and raises nothing.
        /// </summary>
        private void ultraCheckEditor_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                var edit = (Infragistics.Win.UltraWinEditors.UltraCheckEditor)sender;

                if (edit.CheckState == CheckState.Checked)
                {
                    foreach (var ed in m_checkEditors)
                    {
                        if (ed != edit)
                        {
                            ed.CheckState = CheckState.Unchecked;
                        }
                    }

                    if (SelectedColorChanged != null) SelectedColorChanged(this, null);
                }
            }
            catch (Exception ex)
            {
                // Errors, including those thrown by event subscribers, are shown to the user
                // rather than propagated.
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Cancels every check change that reaches it. If the editor was unchecked, so that the
        /// change would check it, the upgrade form is shown first.
        /// </summary>
        private void ultraCheckEditor_BeforeCheckStateChanged(object sender, CancelEventArgs e)
        {
            try
            {
                if (((Infragistics.Win.UltraWinEditors.UltraCheckEditor)sender).Checked == false)
                {
                    Utilities.MainForm.ShowUpgradeToProForm(this);
                }

                e.Cancel = true;

            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Returns the Tag colour of the first checked editor in m_checkEditors order, or null when
        /// none is checked.
        /// </summary>
        public Color? SelectedColor
        {
            get
            {
                Color? color = null;
                foreach (var editor in m_checkEditors)
                {
                    if (editor.CheckState == CheckState.Checked)
                    {
                        color = (Color)editor.Tag;
                        break;
                    }
                }

                return color;
            }

            set
            {
                if (value == null)
                {
                    // Disable all
                    foreach (var editor in m_checkEditors)
                    {
                        editor.CheckState = CheckState.Unchecked;

                    }
                    return;
                }

                // Colours are compared by ToArgb, so alpha counts and a named colour equals an
                // ARGB colour with the same channels. Example: Color.FromArgb(81, 183, 73) matches
                // editor5, but the same channels with alpha 128 match nothing.
                bool bNoMatchFound = true;
                // Find if value is different
                foreach (var editor in m_checkEditors)
                {
                    if (editor.CheckState == CheckState.Checked)
                    {
                        var colorEdit = (Color)editor.Tag;
                        if (colorEdit.ToArgb() == value.Value.ToArgb())
                        {
                            // Match. Do nothing
                            bNoMatchFound = false;
                            break;
                        }
                    }
                }

                // Unchecking everything first leaves a single selection. If no tag matches,
                // nothing stays checked and SelectedColor then reads null.
                if (bNoMatchFound)
                {
                    // Make sure all are disabled
                    foreach (var editor in m_checkEditors)
                    {
                        editor.CheckState = CheckState.Unchecked;
                    }

                    // All eleven tags differ, so at most one editor can match here.
                    foreach (var editor in m_checkEditors)
                    {
                        var colorEdit = (Color)editor.Tag;
                        if (colorEdit.ToArgb() == value.Value.ToArgb())
                        {
                            // Match. 
                            editor.CheckState = CheckState.Checked;
                            return;
                        }
                    }

                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The empty catch keeps a failure while detaching from stopping the components and
            // base disposal below.
            try
            {
                ultraCheckEditor1.CheckedChanged -= ultraCheckEditor_CheckedChanged;
                ultraCheckEditor2.CheckedChanged -= ultraCheckEditor_CheckedChanged;
                ultraCheckEditor3.CheckedChanged -= ultraCheckEditor_CheckedChanged;
                ultraCheckEditor4.CheckedChanged -= ultraCheckEditor_CheckedChanged;
                ultraCheckEditor5.CheckedChanged -= ultraCheckEditor_CheckedChanged;
                ultraCheckEditor6.CheckedChanged -= ultraCheckEditor_CheckedChanged;
                ultraCheckEditor7.CheckedChanged -= ultraCheckEditor_CheckedChanged;
                ultraCheckEditor8.CheckedChanged -= ultraCheckEditor_CheckedChanged;
                ultraCheckEditor9.CheckedChanged -= ultraCheckEditor_CheckedChanged;
                ultraCheckEditor10.CheckedChanged -= ultraCheckEditor_CheckedChanged;
                ultraCheckEditor11.CheckedChanged -= ultraCheckEditor_CheckedChanged;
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

        #region Component Designer generated code

        /// <summary>
        /// Lays the editors out in one row at y 3, each 21 by 20 and 27 pixels apart. The x values
        /// run 3, 30 and so on up to 273, so the last editor ends at 294 inside the 299-wide
        /// control. Each editor's glyph bitmap comes from the resources, and both events are wired
        /// to the shared handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlQuickColors));
            this.ultraCheckEditor11 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor10 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor9 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor8 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor7 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor6 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor5 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor4 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor3 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor2 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraCheckEditor11
            // 
            this.ultraCheckEditor11.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditor11.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraCheckEditor11.GlyphInfo = new Infragistics.Win.CheckBoxImageGlyphInfo(((System.Drawing.Bitmap)(resources.GetObject("ultraCheckEditor11.GlyphInfo"))), "Custom checkbox glyphs");
            this.ultraCheckEditor11.Location = new System.Drawing.Point(273, 3);
            this.ultraCheckEditor11.Name = "ultraCheckEditor11";
            this.ultraCheckEditor11.Size = new System.Drawing.Size(21, 20);
            this.ultraCheckEditor11.TabIndex = 10;
            this.ultraCheckEditor11.UseAppStyling = false;
            this.ultraCheckEditor11.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraCheckEditor11.BeforeCheckStateChanged += new Infragistics.Win.CheckEditor.BeforeCheckStateChangedHandler(this.ultraCheckEditor_BeforeCheckStateChanged);
            this.ultraCheckEditor11.CheckedChanged += new System.EventHandler(this.ultraCheckEditor_CheckedChanged);
            // 
            // ultraCheckEditor10
            // 
            this.ultraCheckEditor10.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditor10.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraCheckEditor10.GlyphInfo = new Infragistics.Win.CheckBoxImageGlyphInfo(((System.Drawing.Bitmap)(resources.GetObject("ultraCheckEditor10.GlyphInfo"))), "Custom checkbox glyphs");
            this.ultraCheckEditor10.Location = new System.Drawing.Point(246, 3);
            this.ultraCheckEditor10.Name = "ultraCheckEditor10";
            this.ultraCheckEditor10.Size = new System.Drawing.Size(21, 20);
            this.ultraCheckEditor10.TabIndex = 9;
            this.ultraCheckEditor10.UseAppStyling = false;
            this.ultraCheckEditor10.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraCheckEditor10.BeforeCheckStateChanged += new Infragistics.Win.CheckEditor.BeforeCheckStateChangedHandler(this.ultraCheckEditor_BeforeCheckStateChanged);
            this.ultraCheckEditor10.CheckedChanged += new System.EventHandler(this.ultraCheckEditor_CheckedChanged);
            // 
            // ultraCheckEditor9
            // 
            this.ultraCheckEditor9.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditor9.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraCheckEditor9.GlyphInfo = new Infragistics.Win.CheckBoxImageGlyphInfo(((System.Drawing.Bitmap)(resources.GetObject("ultraCheckEditor9.GlyphInfo"))), "Custom checkbox glyphs");
            this.ultraCheckEditor9.Location = new System.Drawing.Point(219, 3);
            this.ultraCheckEditor9.Name = "ultraCheckEditor9";
            this.ultraCheckEditor9.Size = new System.Drawing.Size(21, 20);
            this.ultraCheckEditor9.TabIndex = 8;
            this.ultraCheckEditor9.UseAppStyling = false;
            this.ultraCheckEditor9.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraCheckEditor9.BeforeCheckStateChanged += new Infragistics.Win.CheckEditor.BeforeCheckStateChangedHandler(this.ultraCheckEditor_BeforeCheckStateChanged);
            this.ultraCheckEditor9.CheckedChanged += new System.EventHandler(this.ultraCheckEditor_CheckedChanged);
            // 
            // ultraCheckEditor8
            // 
            this.ultraCheckEditor8.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditor8.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraCheckEditor8.GlyphInfo = new Infragistics.Win.CheckBoxImageGlyphInfo(((System.Drawing.Bitmap)(resources.GetObject("ultraCheckEditor8.GlyphInfo"))), "Custom checkbox glyphs");
            this.ultraCheckEditor8.Location = new System.Drawing.Point(192, 3);
            this.ultraCheckEditor8.Name = "ultraCheckEditor8";
            this.ultraCheckEditor8.Size = new System.Drawing.Size(21, 20);
            this.ultraCheckEditor8.TabIndex = 7;
            this.ultraCheckEditor8.UseAppStyling = false;
            this.ultraCheckEditor8.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraCheckEditor8.BeforeCheckStateChanged += new Infragistics.Win.CheckEditor.BeforeCheckStateChangedHandler(this.ultraCheckEditor_BeforeCheckStateChanged);
            this.ultraCheckEditor8.CheckedChanged += new System.EventHandler(this.ultraCheckEditor_CheckedChanged);
            // 
            // ultraCheckEditor7
            // 
            this.ultraCheckEditor7.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditor7.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraCheckEditor7.GlyphInfo = new Infragistics.Win.CheckBoxImageGlyphInfo(((System.Drawing.Bitmap)(resources.GetObject("ultraCheckEditor7.GlyphInfo"))), "Custom checkbox glyphs");
            this.ultraCheckEditor7.Location = new System.Drawing.Point(165, 3);
            this.ultraCheckEditor7.Name = "ultraCheckEditor7";
            this.ultraCheckEditor7.Size = new System.Drawing.Size(21, 20);
            this.ultraCheckEditor7.TabIndex = 6;
            this.ultraCheckEditor7.UseAppStyling = false;
            this.ultraCheckEditor7.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraCheckEditor7.BeforeCheckStateChanged += new Infragistics.Win.CheckEditor.BeforeCheckStateChangedHandler(this.ultraCheckEditor_BeforeCheckStateChanged);
            this.ultraCheckEditor7.CheckedChanged += new System.EventHandler(this.ultraCheckEditor_CheckedChanged);
            // 
            // ultraCheckEditor6
            // 
            this.ultraCheckEditor6.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditor6.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraCheckEditor6.GlyphInfo = new Infragistics.Win.CheckBoxImageGlyphInfo(((System.Drawing.Bitmap)(resources.GetObject("ultraCheckEditor6.GlyphInfo"))), "Custom checkbox glyphs");
            this.ultraCheckEditor6.Location = new System.Drawing.Point(138, 3);
            this.ultraCheckEditor6.Name = "ultraCheckEditor6";
            this.ultraCheckEditor6.Size = new System.Drawing.Size(21, 20);
            this.ultraCheckEditor6.TabIndex = 5;
            this.ultraCheckEditor6.UseAppStyling = false;
            this.ultraCheckEditor6.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraCheckEditor6.BeforeCheckStateChanged += new Infragistics.Win.CheckEditor.BeforeCheckStateChangedHandler(this.ultraCheckEditor_BeforeCheckStateChanged);
            this.ultraCheckEditor6.CheckedChanged += new System.EventHandler(this.ultraCheckEditor_CheckedChanged);
            // 
            // ultraCheckEditor5
            // 
            this.ultraCheckEditor5.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditor5.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraCheckEditor5.GlyphInfo = new Infragistics.Win.CheckBoxImageGlyphInfo(((System.Drawing.Bitmap)(resources.GetObject("ultraCheckEditor5.GlyphInfo"))), "Custom checkbox glyphs");
            this.ultraCheckEditor5.Location = new System.Drawing.Point(111, 3);
            this.ultraCheckEditor5.Name = "ultraCheckEditor5";
            this.ultraCheckEditor5.Size = new System.Drawing.Size(21, 20);
            this.ultraCheckEditor5.TabIndex = 4;
            this.ultraCheckEditor5.UseAppStyling = false;
            this.ultraCheckEditor5.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraCheckEditor5.BeforeCheckStateChanged += new Infragistics.Win.CheckEditor.BeforeCheckStateChangedHandler(this.ultraCheckEditor_BeforeCheckStateChanged);
            this.ultraCheckEditor5.CheckedChanged += new System.EventHandler(this.ultraCheckEditor_CheckedChanged);
            // 
            // ultraCheckEditor4
            // 
            this.ultraCheckEditor4.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditor4.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraCheckEditor4.GlyphInfo = new Infragistics.Win.CheckBoxImageGlyphInfo(((System.Drawing.Bitmap)(resources.GetObject("ultraCheckEditor4.GlyphInfo"))), "Custom checkbox glyphs");
            this.ultraCheckEditor4.Location = new System.Drawing.Point(84, 3);
            this.ultraCheckEditor4.Name = "ultraCheckEditor4";
            this.ultraCheckEditor4.Size = new System.Drawing.Size(21, 20);
            this.ultraCheckEditor4.TabIndex = 3;
            this.ultraCheckEditor4.UseAppStyling = false;
            this.ultraCheckEditor4.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraCheckEditor4.BeforeCheckStateChanged += new Infragistics.Win.CheckEditor.BeforeCheckStateChangedHandler(this.ultraCheckEditor_BeforeCheckStateChanged);
            this.ultraCheckEditor4.CheckedChanged += new System.EventHandler(this.ultraCheckEditor_CheckedChanged);
            // 
            // ultraCheckEditor3
            // 
            this.ultraCheckEditor3.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditor3.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraCheckEditor3.GlyphInfo = new Infragistics.Win.CheckBoxImageGlyphInfo(((System.Drawing.Bitmap)(resources.GetObject("ultraCheckEditor3.GlyphInfo"))), "Custom checkbox glyphs");
            this.ultraCheckEditor3.Location = new System.Drawing.Point(57, 3);
            this.ultraCheckEditor3.Name = "ultraCheckEditor3";
            this.ultraCheckEditor3.Size = new System.Drawing.Size(21, 20);
            this.ultraCheckEditor3.TabIndex = 2;
            this.ultraCheckEditor3.UseAppStyling = false;
            this.ultraCheckEditor3.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraCheckEditor3.BeforeCheckStateChanged += new Infragistics.Win.CheckEditor.BeforeCheckStateChangedHandler(this.ultraCheckEditor_BeforeCheckStateChanged);
            this.ultraCheckEditor3.CheckedChanged += new System.EventHandler(this.ultraCheckEditor_CheckedChanged);
            // 
            // ultraCheckEditor2
            // 
            this.ultraCheckEditor2.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditor2.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraCheckEditor2.GlyphInfo = new Infragistics.Win.CheckBoxImageGlyphInfo(((System.Drawing.Bitmap)(resources.GetObject("ultraCheckEditor2.GlyphInfo"))), "Custom checkbox glyphs");
            this.ultraCheckEditor2.Location = new System.Drawing.Point(30, 3);
            this.ultraCheckEditor2.Name = "ultraCheckEditor2";
            this.ultraCheckEditor2.Size = new System.Drawing.Size(21, 20);
            this.ultraCheckEditor2.TabIndex = 1;
            this.ultraCheckEditor2.UseAppStyling = false;
            this.ultraCheckEditor2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraCheckEditor2.BeforeCheckStateChanged += new Infragistics.Win.CheckEditor.BeforeCheckStateChangedHandler(this.ultraCheckEditor_BeforeCheckStateChanged);
            this.ultraCheckEditor2.CheckedChanged += new System.EventHandler(this.ultraCheckEditor_CheckedChanged);
            // 
            // ultraCheckEditor1
            // 
            this.ultraCheckEditor1.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditor1.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraCheckEditor1.GlyphInfo = new Infragistics.Win.CheckBoxImageGlyphInfo(((System.Drawing.Bitmap)(resources.GetObject("ultraCheckEditor1.GlyphInfo"))), "Custom checkbox glyphs");
            this.ultraCheckEditor1.Location = new System.Drawing.Point(3, 3);
            this.ultraCheckEditor1.Name = "ultraCheckEditor1";
            this.ultraCheckEditor1.Size = new System.Drawing.Size(21, 20);
            this.ultraCheckEditor1.TabIndex = 0;
            this.ultraCheckEditor1.UseAppStyling = false;
            this.ultraCheckEditor1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraCheckEditor1.BeforeCheckStateChanged += new Infragistics.Win.CheckEditor.BeforeCheckStateChangedHandler(this.ultraCheckEditor_BeforeCheckStateChanged);
            this.ultraCheckEditor1.CheckedChanged += new System.EventHandler(this.ultraCheckEditor_CheckedChanged);
            // 
            // ControlQuickColors
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ultraCheckEditor11);
            this.Controls.Add(this.ultraCheckEditor10);
            this.Controls.Add(this.ultraCheckEditor4);
            this.Controls.Add(this.ultraCheckEditor9);
            this.Controls.Add(this.ultraCheckEditor1);
            this.Controls.Add(this.ultraCheckEditor8);
            this.Controls.Add(this.ultraCheckEditor2);
            this.Controls.Add(this.ultraCheckEditor7);
            this.Controls.Add(this.ultraCheckEditor3);
            this.Controls.Add(this.ultraCheckEditor6);
            this.Controls.Add(this.ultraCheckEditor5);
            this.Name = "ControlQuickColors";
            this.Size = new System.Drawing.Size(299, 26);
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Stays null unless something creates it, and Dispose only disposes it when it is set.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor11;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor10;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor9;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor8;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor7;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor6;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor5;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor4;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor3;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor1;
    }
}
