// Stand-in for the missing rest of the control library: the namespace Infragistics.Win.UltraWinSchedule.Printing, which the program imports (FormPrint.cs) and takes no type from.
namespace Infragistics.Win.UltraWinSchedule.Printing
{
}
