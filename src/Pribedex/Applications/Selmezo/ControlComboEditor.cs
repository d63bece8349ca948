/*
 * Combo editor that colours each drop-down item from its data value just before the list opens and
 * limits the visible rows to 16. It also opens the list on any key press while AutoDropDown is
 * true, which is the default. Category and EventLocation items take colours and gradient from
 * their stored ARGB values. Owner items copy the owner's header appearance. Dispose releases the
 * per-item appearances that the colouring created.
 */
namespace Pribedex.Applications.Selmezo
{
    using Infragistics.Shared;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinSchedule;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Pribedex.Applications.Selmezo.Data;

    public class ControlComboEditor : UltraComboEditor
    {
        public bool AutoDropDown
        {
            get
            {
                return this.m_autoDropDown;
            }
            set
            {
                this.m_autoDropDown = value;
            }
        }

        /// <summary>
        /// Defaults to true, so typing opens the list unless a caller turns it off.
        /// </summary>
        private bool m_autoDropDown = true;

        public ControlComboEditor()
        {
            base.DrawFilter = new ComboEditorDrawFilter();
            base.BeforeDropDown += new CancelEventHandler(this.ControlComboEditor_BeforeDropDown);
            base.TextRenderingMode = TextRenderingMode.GDIPlus;
        }

        private void ControlComboEditor_BeforeDropDown(object sender, CancelEventArgs e)
        {
            try
            {
                // Items are restyled on every drop-down, so changes to a category's or location's
                // colours appear the next time the list opens.
                foreach (ValueListItem item in base.Items)
                {
                    if (item.DataValue is Category)
                    {
                        Category dataValue = (Category)item.DataValue;
                        // Colours are stored as packed ARGB integers and unpacked with
                        // Color.FromArgb. The gradient style is an integer cast to the
                        // Infragistics enum.
                        item.Appearance.BackColor = Color.FromArgb(dataValue.Appearance.BackColorArgb1);
                          item.Appearance.BackColor2 = Color.FromArgb(dataValue.Appearance.BackColorArgb2);
                          item.Appearance.BackGradientStyle = (GradientStyle)dataValue.Appearance.BackGradientStyle;                            
                         item.Appearance.ForeColor = Color.FromArgb(dataValue.Appearance.FontColorArgb);
                        item.Appearance.TextHAlign = Infragistics.Win.HAlign.Left;
                    }
                    else if (item.DataValue is EventLocation)
                    {
                        EventLocation local = (EventLocation)item.DataValue;
                        item.Appearance.BackColor = Color.FromArgb(local.Appearance.BackColorArgb1);
                        item.Appearance.BackColor2 = Color.FromArgb(local.Appearance.BackColorArgb2);
                        item.Appearance.BackGradientStyle = (Infragistics.Win.GradientStyle)local.Appearance.BackGradientStyle;
                        item.Appearance.ForeColor = Color.FromArgb(local.Appearance.FontColorArgb);
                        item.Appearance.TextHAlign = Infragistics.Win.HAlign.Left;
                    }
                    else if (item.DataValue is Infragistics.Win.UltraWinSchedule.Owner)
                    {
                        AppearanceBase headerAppearance = ((Infragistics.Win.UltraWinSchedule.Owner)item.DataValue).HeaderAppearance;
                        item.Appearance.BackColor = headerAppearance.BackColor;
                        item.Appearance.BackColor2 = headerAppearance.BackColor2;
                        item.Appearance.BackGradientStyle = headerAppearance.BackGradientStyle;
                        item.Appearance.ForeColor = headerAppearance.ForeColor;
                        item.Appearance.TextHAlign = Infragistics.Win.HAlign.Left;
                    }
                    else if (item.DataValue is ContactData)
                    {
                        // The first ContactData item ends the loop early. Items before it have
                        // already been coloured, and those after it are left unstyled; only the
                        // row limit is set.
                        if (base.Items.Count > 0x10)
                        {
                            base.MaxDropDownItems = 0x10;
                        }
                        else
                        {
                            base.MaxDropDownItems = base.Items.Count;
                        }
                        return;
                    }
                }
                // 0x10 is 16 rows. For example, 5 items show 5 rows, while 40 items show 16 and
                // scroll.
                if (base.Items.Count > 0x10)
                {
                    base.MaxDropDownItems = 0x10;
                }
                else
                {
                    base.MaxDropDownItems = base.Items.Count;
                }
            }
            catch (Exception exception)
            {
                ErrorHandler.DisplayError(exception);
            }
        }

        protected override void Dispose(bool disposing)
        {
            foreach (ValueListItem item in this.Items)
            {
                // Checking HasAppearance first limits the loop to items that already carry an
                // appearance object.
                if (item.HasAppearance)
                {
                    item.Appearance.Dispose();
                    item.Appearance = null;
                }
            }
            base.BeforeDropDown -= new CancelEventHandler(this.ControlComboEditor_BeforeDropDown);
            base.Dispose(disposing);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                // The list is opened before the base handler sees the key, so the key is processed
                // with the list already dropped down.
                if (this.m_autoDropDown && !base.DroppedDown)
                {
                    base.DropDown();
                }
                base.OnKeyDown(e);
            }
            catch (Exception exception)
            {
                ErrorHandler.DisplayError(exception);
            }
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // ControlComboEditor
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
