/*
 * Wraps a text editor as a time-of-day picker. A spin button and the Up/Down keys step the typed
 * time by five minutes, and a drop-down button shows a ControlTimePickerValues grid of
 * quarter-hour slots. Before the grid opens it is filled and scrolled to the current text; picking
 * a cell closes it, copies the cell text into the editor and raises AfterCloseUp. Value parses the
 * editor text on each read. The editor's own ValueChanged is forwarded only after the Value setter
 * has assigned a real time, and not while that setter is writing the text.
 */
using System;
using System.Windows.Forms;

using Infragistics.Win.UltraWinEditors;

namespace Pribedex.Applications.Selmezo
{
   public partial class ControlTimePickerDropDown : UserControl
   {
      private bool                          m_processEvents   = true;
      /// <summary>
      /// False until the Value setter first assigns a time other than MinValue, and false again
      /// while it writes the text, so those programmatic edits raise no ValueChanged.
      /// </summary>
      private bool                          m_initialized;
      private ControlTimePickerValues       m_dropDownValues  = new ControlTimePickerValues();
      private Infragistics.Win.UltraWinEditors.DropDownEditorButton m_dropDownButton;
      /// <summary>
      /// Last time that parsed or was assigned; unlike Value it never holds a sentinel, and it
      /// starts at midnight.
      /// </summary>
      private TimeSpan                      m_validValue      = new TimeSpan(0, 0, 0);

      public event EventHandler             ValueChanged;
      public event EventHandler             ValueSpun;
      public event EventHandler             AfterExitEditMode;
      public event EventHandler             AfterCloseUp;

      public ControlTimePickerDropDown()
      {
         InitializeComponent();

         // The designer adds the spin button first and the drop-down button second, so index 1 is
         // the drop-down.
         m_dropDownButton             = (Infragistics.Win.UltraWinEditors.DropDownEditorButton)this.ultraTextEditor.ButtonsRight[1];
         m_dropDownButton.Control     = m_dropDownValues;

         m_dropDownValues.ValueChanged += new ControlTimePickerValues.ValueChangedEventHandler(dropDownValues_ValueChanged);
      }

      void dropDownValues_ValueChanged(object sender, ValueChangedEventArgs e)
      {
         try
         {
            // Runs when a grid cell is picked; the list is closed and the new text is in place
            // before AfterCloseUp is raised.
            m_dropDownButton.CloseUp();

            this.ultraTextEditor.Text = e.Value;

            if (AfterCloseUp != null)
            {
               AfterCloseUp(this, null);
            }
         }
         catch (Exception errorException)
         {
            ErrorHandler.DisplayError(errorException);
         }
      }

      public override string Text
      {
         get { return this.ultraTextEditor.Text; } 
      }

      public TimeSpan ValidValue
      {
         get { return m_validValue; }
      }

      public TimeSpan Value
      {
         get
         {
            // Empty text yields TimeSpan.MinValue, and unparsable text yields 24:00:01, which no
            // time of day reaches; a successful parse also refreshes m_validValue.
            TimeSpan value = TimeSpan.MinValue;

            if (this.ultraTextEditor.Text.Length > 0)
            {
               if (!Utilities.StringToTimeOfDay(this.ultraTextEditor.Text, ref value, false))
               {
                  value = new TimeSpan(24, 0, 1);
               }
               else
               {
                  m_validValue = value;
               }
            }

            return value;
         }
         set
         {
            if (value != TimeSpan.MinValue)
            {
               m_initialized = false;

               // Adding to today's date folds values of a day or more: 25:30 gives tomorrow at
               // 1:30, so m_validValue becomes 1:30.
               DateTime d           = DateTime.Today + value;
               string   dateString  = Utilities.GetShortTimeString(d);

               this.ultraTextEditor.Text  = dateString;

               m_validValue         = d.TimeOfDay;

               m_initialized = true;
            }
            else
            {
               this.ultraTextEditor.Text  = "";
            }
         }
      }


      public bool ReadOnly
      {
         get{return this.ultraTextEditor.ReadOnly;} 
         set
         {
            this.ultraTextEditor.ReadOnly = value;
            // Disable the button as well if indicated
            foreach(EditorButtonBase button in this.ultraTextEditor.ButtonsRight)
            {
               button.Enabled = !value;
            }
         }
      }

      private void ultraTextEditor_ValueChanged(object sender, EventArgs e)
      {
         try
         {
            if (m_initialized && m_processEvents && ValueChanged != null)
            {
               ValueChanged(this, null);
            }
         }
         catch (Exception errorException)
         {
            ErrorHandler.DisplayError(errorException);
         }
      }

      /// <summary>
      /// Moves the text five minutes later, or earlier when down is set; read-only or unparsable
      /// text changes nothing and raises no ValueSpun.
      /// </summary>
      private void Spin(bool down)
      {
         if(this.ultraTextEditor.ReadOnly)
         {
            return;
         }

         TimeSpan ts = new TimeSpan();
         if (Utilities.StringToTimeOfDay(this.ultraTextEditor.Text, ref ts, false))
         {
            if (down)
            {
               ts = ts.Add(new TimeSpan(0, -5, 0));
            }
            else
            {
               ts = ts.Add(new TimeSpan(0, 5, 0));
            }

            // Wraps around the day: 0:00 stepped down is -0:05, below zero, so it becomes 23:59;
            // 23:59 stepped up is 24:04, past 24 hours, so it becomes 0:00. Exactly 24:00 (23:55
            // stepped up) is not past 24 and is formatted from tomorrow's midnight.
            if (ts.TotalHours > 24)
            {
               ts = new TimeSpan(0, 0, 0);
            }
            else if (ts.TotalHours < 0)
            {
               ts = new TimeSpan(23, 59, 0);
            }

            this.ultraTextEditor.Text = Utilities.GetShortTimeString(DateTime.Today + ts);

            if (ValueSpun != null)
            {
               ValueSpun(this, null);
            }
         }
      }
      
      private void ultraTextEditor_EditorSpinButtonClick(object sender, SpinButtonClickEventArgs e)
      {
         try
         {
            // NextItem counts as stepping earlier, the opposite sense from the Up arrow key, which
            // steps later.
            bool down = (e.ButtonType == SpinButtonItem.NextItem);

            Spin(down);
         }
         catch (Exception errorException)
         {
            ErrorHandler.DisplayError(errorException);
         }
      }


      private void ultraTextEditor_BeforeEditorButtonDropDown(object sender, BeforeEditorButtonDropDownEventArgs e)
      {
         try
         {
            // Fills the grid on first use, then scrolls to and highlights the slot matching the
            // current text before the list is shown.
            m_dropDownValues.Initialize(this.ultraTextEditor.Text);
         }
         catch (Exception errorException)
         {
            ErrorHandler.DisplayError(errorException);
         }
      }

      private void ultraTextEditor_AfterExitEditMode(object sender, EventArgs e)
      {
         try
         {
            if (AfterExitEditMode != null)
            {
               AfterExitEditMode(this, null);
            }
         }
         catch (Exception errorException)
         {
            ErrorHandler.DisplayError(errorException);
         }
      }

      private void ControlTimePickerDropDown_KeyDown(object sender, KeyEventArgs e)
      {
      }

      private void ControlTimePickerDropDown_KeyPress(object sender, KeyPressEventArgs e)
      {
      }

      private void ultraTextEditor_KeyDown(object sender, KeyEventArgs e)
      {
         try
         {
            if(e.KeyCode == Keys.Up)
            {
               Spin(false);
            }
            else if(e.KeyCode == Keys.Down)
            {
               Spin(true);
            }
         }
         catch (Exception errorException)
         {
            ErrorHandler.DisplayError(errorException);
         }
      }

      /// <summary>
      /// Unhooks the editor and grid handlers and disposes the grid; the empty catch lets
      /// components and the base class be disposed even if that fails.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         try
         {
            this.ultraTextEditor.ValueChanged                       -= new EventHandler(ultraTextEditor_ValueChanged);
            this.ultraTextEditor.EditorSpinButtonClick              -= new SpinButtonClickEventHandler(ultraTextEditor_EditorSpinButtonClick);
            this.ultraTextEditor.BeforeEditorButtonDropDown         -= new BeforeEditorButtonDropDownEventHandler(ultraTextEditor_BeforeEditorButtonDropDown);
            m_dropDownValues.ValueChanged                           -= new ControlTimePickerValues.ValueChangedEventHandler(dropDownValues_ValueChanged);
            m_dropDownValues.Dispose();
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
   }
}
