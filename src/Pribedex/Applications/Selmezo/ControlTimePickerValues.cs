/*
 * Supplies the drop-down list for the time picker: a four-column grid with one row per hour and
 * one cell per quarter hour. Initialize builds the rows on its first call. On every call it
 * scrolls to the cell whose text equals the given string and highlights it, or clears the
 * selection when none matches. Event forwarding is off while it runs, so only a cell the user
 * activates raises ValueChanged with that cell's text.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;


namespace Pribedex.Applications.Selmezo
{
   public partial class ControlTimePickerValues : UserControl
   {
      private bool                  m_initialized;
      private bool                  m_processEvents   = true;

      public delegate void ValueChangedEventHandler(object sender, ValueChangedEventArgs e);

      public event ValueChangedEventHandler ValueChanged;

      public ControlTimePickerValues()
      {
         InitializeComponent();
   }

      public void Initialize(string currentValue)
      {
         if (!m_initialized)
         {
            // Starting at midnight and adding 15 minutes per cell until the date rolls over gives
            // 96 times in 24 rows, so a row's index is its hour: row 9 holds 9:00, 9:15, 9:30 and
            // 9:45.
            DateTime dt    = DateTime.Today;
            DateTime runDT = dt;
            TimeSpan tsInc = new TimeSpan(0, 15, 0);

            while (runDT.Date == dt)
            {
               UltraDataRow row = ultraDataSource.Rows.Add();

               for (int ii = 0; ii < 4; ii++)
               {
                  row.SetCellValue(ii,Utilities.GetShortTimeString(runDT));

                  runDT = runDT.Add(tsInc);
               }
            }

            m_initialized = true;
         }
         try
         {
            // Activating the matching cell below would otherwise raise ValueChanged, which makes
            // the picker close its list and rewrite its text.
            m_processEvents = false;

            bool bFound          = false;
            int  adjusty         = 0;
            // runTS starts one tick past midnight and grows an hour per row, so adjusty counts the
            // hours h where h:00 plus a tick is before the current time: 9:20 gives 10, and 9:00
            // exactly gives 9.
            TimeSpan runTS       = new TimeSpan(1);
            TimeSpan currentTS   = new TimeSpan(0);

            Utilities.StringToTimeOfDay(currentValue, ref currentTS, false);

            foreach (UltraGridRow row in this.ultraGrid.Rows)
            {
               foreach (UltraGridCell cell in row.Cells)
               {
                  // Only an exact text match counts; break leaves just this row's cell loop, so
                  // adjusty is still counted for every row.
                  if(cell.Text == currentValue)
                  {
                     // Early rows scroll to two rows above, middle rows to six above, and later
                     // rows to the end: row 9 gives position 7, row 14 gives 8, and row 20 scrolls
                     // to the last row.
                     if(row.Index < 10)
                     {
                        ultraGrid.ActiveRowScrollRegion.ScrollPosition = row.Index - 2;
                     }
                     else if(row.Index < 17)
                     {
                        ultraGrid.ActiveRowScrollRegion.ScrollPosition = row.Index - 6;
                     }
                     else
                     {
                        ultraGrid.ActiveRowScrollRegion.Scroll(RowScrollAction.LastRow);
                     }

                     cell.Activate();
                     cell.Selected = true;

                     bFound = true;
                     break;
                  }
               }

               if (runTS < currentTS)
               {
                  adjusty++;
               }
               runTS = runTS.Add(new TimeSpan(1, 0, 0));
            }

            // No cell matched, so scrolling uses adjusty in the same bands, and nothing is left
            // active or selected.
            if (!bFound)
            {
               if (adjusty < 10)
               {
                  ultraGrid.ActiveRowScrollRegion.ScrollPosition = adjusty - 2;
               }
               else if (adjusty < 17)
               {
                  ultraGrid.ActiveRowScrollRegion.ScrollPosition = adjusty - 6;
               }
               else
               {
                  ultraGrid.ActiveRowScrollRegion.Scroll(RowScrollAction.LastRow);
               }

               this.ultraGrid.ActiveCell = null;
               this.ultraGrid.ActiveRow = null;
               this.ultraGrid.Selected.Cells.Clear();
               this.ultraGrid.Selected.Rows.Clear();
            }

         }
         finally
         {
            m_processEvents = true;
         }
      }

      private void ultraGrid_AfterCellActivate(object sender, EventArgs e)
      {
         try
         {
            // Skipped while Initialize runs or when no cell is active; otherwise the activated
            // cell's text is passed out.
            if(ValueChanged != null && m_processEvents && this.ultraGrid.ActiveCell != null)
            {
               this.ultraGrid.ActiveCell.Selected = true;
      
               string value = this.ultraGrid.ActiveCell.Text;

               ValueChanged(this, new ValueChangedEventArgs(value));
            }
         }
         catch (Exception errorException)
         {
            ErrorHandler.DisplayError(errorException);
         }
      }

      protected override void Dispose(bool disposing)
      {
         this.ultraGrid.AfterCellActivate -= new EventHandler(ultraGrid_AfterCellActivate);
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }
   }

   public class ValueChangedEventArgs : EventArgs
   {
      public string Value
      {
         get { return m_value; }
      }
      private string m_value = "";

      public ValueChangedEventArgs(string value)
      {
         m_value = value;
      }
   }
}
