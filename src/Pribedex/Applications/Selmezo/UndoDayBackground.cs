/*
 * Saves a deep copy, made with protobuf-net, of the day background list as it stands when
 * constructed, and restores that copy on Undo. It therefore has to be created before the change it
 * undoes.
 */
using System;
using System.Text;
using System.Windows.Forms;

using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.AppStyling;

using Pribedex.Applications.Selmezo;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
  public class UndoDayBackground : UndoOperation
  {
    DayBackgroundDataList m_dayBackgroundList;
    public UndoDayBackground() : base(SR.GetString("SET_DAY_BACKGROUND"))
    {
      m_dayBackgroundList = ProtoBuf.Serializer.DeepClone( Utilities.MainForm.DayBackground.DayBackgroundList );
    }
    public override void Undo()
    {
      try
      {
        // Puts the saved copy back; failures are logged and rethrown.
        Utilities.MainForm.DayBackground.DayBackgroundList = m_dayBackgroundList;
      }
      catch (System.Exception e)
      {
        ErrorHandler.StackError(e);
        throw;
      }
    }
  }
}
