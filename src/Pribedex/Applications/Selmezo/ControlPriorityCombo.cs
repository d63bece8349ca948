/*
 * A WinForms user control that wraps a combo editor for picking a Priority from a list shared by
 * every instance through the static Priorities setter. The constructor fills the list, the
 * right-hand editor button opens a priorities dialog and then rebuilds the list and applies the
 * dialog's pick, and item colors are refreshed from each priority's appearance just before the
 * list drops down. The m_initialized flag controls whether a change of the editor's value raises
 * Changed, so programmatic updates are not reported. Priorities must be assigned before a control
 * is constructed, or that control starts with an empty list.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace Pribedex.Applications.Selmezo
{
    public class ControlPriorityCombo : UserControl
    {
        public event EventHandler Changed;

        /// <summary>
        /// True when a change of the editor's value should raise Changed; it is cleared around
        /// programmatic assignments and list rebuilds.
        /// </summary>
        bool m_initialized = true;

        /// <summary>
        /// Static, so one assignment serves all instances; an existing control only picks up a new
        /// list when its editor button triggers a rebuild.
        /// </summary>
        private static Priorities m_priorities;

        public static Priorities Priorities { set { m_priorities = value; } }

        public bool ReadOnly
        {
            get
            {
                return ultraComboEditorPriorities.ReadOnly;
            }
            set
            {
                ultraComboEditorPriorities.ReadOnly = value;
                // The first right-hand button is the one that opens the dialog, so read-only mode
                // also blocks changing the value through it.
                ultraComboEditorPriorities.ButtonsRight[0].Enabled = !value;
            }
        }

        public Priority SelectedPriority
        {
            // The as cast yields null when the editor holds no value or a non-Priority value.
            get { return (ultraComboEditorPriorities.Value as Priority); }
            set
            {
                // Suppresses Changed for this assignment, so callers setting the value in code do
                // not hear their own change.
                m_initialized = false;
                ultraComboEditorPriorities.Value = value;
                m_initialized = true;
            }
        }


        public ControlPriorityCombo()
        {
            m_initialized = false;
            InitializeComponent();
            UpdatePriorityList();
            m_initialized = true;
        }

        private void UpdatePriorityList()
        {
            try
            {
                if (m_priorities != null)
                {
                    // The current selection is captured before Clear, then restored below only if
                    // the same instance is still in the list.
                    Priority priority = this.SelectedPriority;
                    ultraComboEditorPriorities.Items.Clear();
                    foreach (Priority p in m_priorities.PriorityValues)
                    {
                        ValueListItem item = new ValueListItem(p);
                        item.DisplayText = p.Name;
                        ultraComboEditorPriorities.Items.Add(item);
                        // Casting both sides to object forces a reference comparison, so a
                        // priority that is equal but not the same instance is not reselected.
                        if ((object)priority == (object)p) { ultraComboEditorPriorities.Value = p; }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                // After logging, the exception is rethrown, so a failure during construction
                // reaches whoever creates the control.
                throw;
            }
        }

        private void ultraComboEditorPriorities_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            try
            {
                FormPriorities formPriorities = new FormPriorities(m_priorities, (Priority)ultraComboEditorPriorities.Value, false, true);
                formPriorities.ShowDialog();
                // Rebuild before applying the dialog's choice, so that a priority added in the
                // dialog is already an item.
                // The rebuild is programmatic, so it must not be reported as a user change.
                m_initialized = false;
                try { UpdatePriorityList(); }
                finally { m_initialized = true; }

                if (formPriorities.SelectedPriority != null)
                {
                    // Set while m_initialized is true, so a choice made in the dialog raises
                    // Changed.
                    ultraComboEditorPriorities.Value = formPriorities.SelectedPriority;
                }
                formPriorities.Dispose();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraComboEditorPriorities_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Subscribers receive null instead of an EventArgs instance.
                if (m_initialized && Changed != null) { Changed.Invoke(this, null); }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraComboEditorPriorities_BeforeDropDown(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Colors are reapplied on every drop-down, so appearance changes made in the
                // dialog show without recreating the items.
                foreach (ValueListItem item in ultraComboEditorPriorities.Items)
                {
                    Priority priority = item.DataValue as Priority;

                    if (priority != null)
                    {
                        // A temporary appearance is built from the priority's settings and
                        // disposed once its five properties are copied onto the item.
                        using (AppearanceBase appearance = Utilities.AppearanceFromAppearanceSettings(priority.Appearance))
                        {
                            item.Appearance.BackColor = appearance.BackColor;
                            item.Appearance.BackColor2 = appearance.BackColor2;
                            item.Appearance.ForeColor = appearance.ForeColor;
                            item.Appearance.BackGradientStyle = appearance.BackGradientStyle;
                            item.Appearance.TextHAlign = appearance.TextHAlign;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Any exception while detaching is swallowed, so the rest of the disposal still
                // runs.
                ultraComboEditorPriorities.ValueChanged -= new EventHandler(ultraComboEditorPriorities_ValueChanged);
                ultraComboEditorPriorities.EditorButtonClick -= new EditorButtonEventHandler(ultraComboEditorPriorities_EditorButtonClick);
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            EditorButton editorButton1 = new EditorButton();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.ultraComboEditorPriorities = new Pribedex.Applications.Selmezo.ControlComboEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorPriorities)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraComboEditorPriorities
            // 
            this.ultraComboEditorPriorities.AutoDropDown = true;
            appearance1.TextHAlignAsString = "Center";
            editorButton1.Appearance = appearance1;
            editorButton1.Text = "•••";
            this.ultraComboEditorPriorities.ButtonsRight.Add(editorButton1);
            this.ultraComboEditorPriorities.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraComboEditorPriorities.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ultraComboEditorPriorities.Location = new System.Drawing.Point(0, 0);
            this.ultraComboEditorPriorities.MaxDropDownItems = 20;
            this.ultraComboEditorPriorities.Name = "ultraComboEditorPriorities";
            this.ultraComboEditorPriorities.Nullable = false;
            this.ultraComboEditorPriorities.Size = new System.Drawing.Size(162, 21);
            this.ultraComboEditorPriorities.TabIndex = 0;
            this.ultraComboEditorPriorities.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraComboEditorPriorities.BeforeDropDown += new System.ComponentModel.CancelEventHandler(this.ultraComboEditorPriorities_BeforeDropDown);
            this.ultraComboEditorPriorities.ValueChanged += new System.EventHandler(this.ultraComboEditorPriorities_ValueChanged);
            this.ultraComboEditorPriorities.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ultraComboEditorPriorities_EditorButtonClick);
            // 
            // ControlPriorityCombo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ultraComboEditorPriorities);
            this.Name = "ControlPriorityCombo";
            this.Size = new System.Drawing.Size(162, 21);
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorPriorities)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The wrapped editor, whose value, items and events drive all of this control's behavior.
        /// </summary>
        private ControlComboEditor ultraComboEditorPriorities;
    }
}
